using UnityEngine;

/// <summary>
/// Flier controller for the mini boss, with a faster run speed and movement held on the z = 0
/// plane.
/// </summary>
public class EnemyMiniBossController : EnemyFlierController
{
	EnemyMiniBossAnimationAudioParticles EMBAAP;
	
	float speedMultiplier = 1.667f;		// Bring the speed up to cover the distance
	
	public override void Start()
	{
		targetsParent = transform.Find("EnemyTargets").transform;
		rightTarget = targetsParent.Find("TargetRight").transform;
		leftTarget = targetsParent.Find("TargetLeft").transform;
		enemyObj = transform.Find("EnemyObject");
		CC = GetComponent<CharacterController> ();		// reference to charColli in this object
		EMBAAP = enemyObj.Find("enemy mini boss").GetComponent<EnemyMiniBossAnimationAudioParticles>();
		
		// With the 1.667 multiplier a flight speed of 3 becomes about 5.
		runSpeed = nFlightSpeed * speedMultiplier;
	}
	
	public override void enemyMovement()
	{	
		if (CC.enabled == true)
        {
			moveDir = new Vector3(newDir, 0, 0);		  // generate movSpeed
			moveDir = transform.TransformDirection (moveDir); // its direction based on what it's currently facing
			moveDir *= runSpeed;       					  // finalized speed after multiply by set speed value
			CC.Move (moveDir * Time.deltaTime);			  // set the actual input to the character control
		}
		
		// Forcing z to 0 after the move keeps the boss in the 2D play plane even if the
		// CharacterController drifts in depth.
		transform.position = new Vector3(transform.position.x, transform.position.y, 0);
	}
	
	public override void inputModifier()
	{
		// newDir eases toward moveHor by moveDampener per second; when the input is 0 and newDir
		// is within 0.01 it snaps to 0 so it doesn't jitter around zero.
		if (moveHor == 0 && (newDir > -0.01f && newDir < 0.01f))
		{
			newDir = 0;
		}
		else if (newDir < moveHor)
		{
			newDir += moveDampener * Time.deltaTime;
		}
		else if (newDir > moveHor)
		{
			newDir -= moveDampener * Time.deltaTime;
		}
		
		// Keep the direction value from going above 1 or below -1
        if (newDir > 1)
        {
			newDir = 1f;
        }
        if (newDir < -1)
        {
			newDir = -1f;
        }
	}
}
