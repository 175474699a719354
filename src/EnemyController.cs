/*
 * Moves an enemy with a CharacterController from requests written by EnemyAI: moveHor is the
 * wanted direction, and jump and highJump are one-shot flags. Each Update first ramps a smoothed
 * direction toward the request, then updates facing and turns the model. It then clears last
 * frame's landing flags, applies run speed, jumps and gravity, and pins z to 0. Landing flags are
 * set from vertical velocity while grounded and last until the next Update, so
 * EnemyAnimationAudioParticles can read them in between.
 */
using UnityEngine;

public class EnemyController : MonoBehaviour {

	public enum EnemyStatus {
		Normal,
		LowGravity
	}

	public EnemyStatus myStatus = EnemyStatus.Normal;
	
	
	
	public float runSpeed = 6;
	public float jumpSpeed = 8;
	public float highJumpSpeed = 15;
	public float gravity = 20;
	
	
	
	protected Vector3 moveDir = Vector3.zero;
	
	
	
	public bool canChangeFacingDir = true;
	public bool isFacingRight = true;
	
	
	public float moveHor;
	protected float moveDampener = 2f;
	protected float newDir;
	
	public bool isFacingLeft;
	
	protected Transform targetsParent;
	protected Transform rightTarget;
	protected Transform leftTarget;
	Transform target;
	protected Transform enemyObj;
	private float enemyRotDamping = 5f;
	
	
	
	public bool jump;
	public bool jumpSmall;
	public bool jumpBig;
	public bool highJump;
	
	public bool landingSoft;
	public bool landingHard;
	
	
	protected CharacterController CC;
	
	
	
	private EnemyAnimationAudioParticles EAAP;
	
	
	
	private bool forceDown;
	

	public virtual void Start () {
		targetsParent = transform.Find ("EnemyTargets").transform;
		rightTarget = targetsParent.Find("TargetRight").transform;
		leftTarget = targetsParent.Find("TargetLeft").transform;
		
		enemyObj = transform.Find("EnemyObject");
		
		
		CC = GetComponent<CharacterController>();
		
		EAAP = enemyObj.Find ("enemy").GetComponent<EnemyAnimationAudioParticles>();

		// The trigger radius is fixed at 0.8 on start, whatever was set on the component.
		GetComponent<SphereCollider>().radius = .8f;
	}
	
	
	
	
	
	
	
	void Update() {
		
		inputModifier();
		facingDir();
		
		
		
		if(jumpSmall) {
			jumpSmall = false;
		}
		if(jumpBig) {
			jumpBig = false;
		}
		
	
		// The flags are cleared before enemyMovement can set them again, so each landing flag
		// stays true for about one frame.
		if(landingSoft) {
			landingSoft = false;
		}
		if(landingHard) {
			landingHard = false;
		}
		
		
		
		enemyMovement();


		// Leaving the ground detaches the enemy from any parent, so it stops being carried by
		// whatever it stood on.
		if(!CC.isGrounded) {
			transform.parent = null;
		}
	}
	
	
	public virtual void enemyMovement() {
		if(CC.enabled) {
			if(CC.isGrounded) {
				// Horizontal velocity is rebuilt only on the ground. In the air, moveDir keeps its
				// take-off x value and only y changes. For example, newDir 0.5 times runSpeed 6
				// gives 3 units/s.
				moveDir = new Vector3(newDir, 0, 0);
				moveDir = transform.TransformDirection(moveDir);
				moveDir *= runSpeed;
				
				
				if(jump) {
					moveDir.y = jumpSpeed;
					
					EAAP.enemyFootstepJumpGrass();
					
					jump = false;
				}
				
				else if(highJump) {
					moveDir.y = highJumpSpeed;
					
					EAAP.enemyFootstepJumpGrass();
					
					highJump = false;			
				}
				
				
				// CC.velocity here comes from the previous Move, so it reflects the fall that just
				// ended, not the jump set above.
				jumpAndLanding(runSpeed, jumpSpeed, highJumpSpeed);
			}
			
			// Gravity is applied even on the ground. Because y is reset to 0 each grounded frame,
			// this only presses the controller down by gravity times deltaTime.
			moveDir.y -= gravity * Time.deltaTime;
			CC.Move (moveDir * Time.deltaTime);
		}


		// Forcing z to 0 keeps the enemy in the 2D play plane.
		transform.position = new Vector3(transform.position.x, transform.position.y, 0);
	}
	
	
	
	
	
	
	public virtual void inputModifier() {
		// newDir moves toward moveHor at 2 per second, so going from 0 to 1 takes about 0.5 s. It
		// snaps to 0 once the request is 0 and the value is within 0.01, and it is then clamped to
		// the range -1 to 1.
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
	
	
	
	void facingDir() {
		if(canChangeFacingDir) {
			// A moveHor of 0 leaves the facing unchanged.
			if(moveHor > 0) {
				isFacingLeft = false;
				isFacingRight = true;
			}
			else if(moveHor < 0) {
				isFacingRight = false;
				isFacingLeft = true;
			}
		}
		
		rotateEnemy();
	}
	
	
	void rotateEnemy() {
		if(isFacingRight) {
			target = rightTarget;
		}
		else if(isFacingLeft) {
			target = leftTarget;
		}
		
		// The model turns toward the chosen target, covering a fraction of 5 times deltaTime per
		// frame. Its X angle is then forced to 270.
		Quaternion enemyRotation = Quaternion.LookRotation(target.position - enemyObj.position);
    	enemyObj.rotation = Quaternion.Slerp(enemyObj.rotation, enemyRotation, enemyRotDamping * Time.deltaTime);
		
		
		enemyObj.eulerAngles = new Vector3(270, enemyObj.eulerAngles.y, enemyObj.eulerAngles.z);
	}
	
	
	
	
	
	
	
	protected void jumpAndLanding(float MoveSpeed, float JumpSpeed, float HighJumpSpeed) {
		// A fall faster than 5 counts as hard. A fall between 0.5 and 5 counts as soft; for
		// example, -3 is soft and -0.2 sets neither flag.
		if(CC.velocity.y < -5) {
			landingHard = true;
		}
		else if(CC.velocity.y >= -5) {
			if(CC.velocity.y < -.5f) {
				landingSoft = true;
			}
		}
	}
}
