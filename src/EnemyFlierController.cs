/*
 * Flier version of the controller with no gravity, jumps or landing detection; it moves only
 * horizontally. Start replaces the base Start: it copies the flight speed of 3 into runSpeed and
 * leaves the sphere collider radius unchanged.
 */
using UnityEngine;

public class EnemyFlierController : EnemyController {

	private EnemyFlierAnimationAudioParticles EFAAP;

	protected float nFlightSpeed = 3;

	public override void Start () {
		targetsParent = transform.Find ("EnemyTargets").transform;
		rightTarget = targetsParent.Find("TargetRight").transform;
		leftTarget = targetsParent.Find("TargetLeft").transform;
		
		enemyObj = transform.Find("EnemyObject");
		
		
		CC = GetComponent<CharacterController>();
		
		EFAAP = enemyObj.Find ("enemy flier").GetComponent<EnemyFlierAnimationAudioParticles>();

		runSpeed = nFlightSpeed;
	}





	/// <summary>
	/// Unlike the base version, this is not gated on isGrounded. Direction is applied every frame
	/// and y stays 0, so the flier holds its height.
	/// </summary>
	public override void enemyMovement() {
		if(CC.enabled) {

				moveDir = new Vector3(newDir, 0, 0);
				moveDir = transform.TransformDirection(moveDir);
				moveDir *= runSpeed;
			

			
			CC.Move (moveDir * Time.deltaTime);
		}


		transform.position = new Vector3(transform.position.x, transform.position.y, 0);
	}


	public override void inputModifier() {
		if(moveHor == 0 && newDir > -0.01f && newDir < 0.01f) {
			newDir = 0;
		}
		else if(newDir < moveHor) {
			newDir += moveDampener * Time.deltaTime;
		}
		else if(newDir > moveHor) {
			newDir -= moveDampener * Time.deltaTime;
		}
		
		if(newDir > 1) {
			newDir = 1;
		}
		if(newDir < -1) {
			newDir = -1;
		}
		
		
		
	}
}
