/*
 * Drives an enemy's high-level behaviour each frame from a state enum, writing movement and jump
 * requests into the EnemyController on the same object instead of moving it directly. Start must
 * find the body, armature and components before Update uses them. Patrol sets a horizontal
 * direction, and jump requests are one-shot flags that are cleared once handed to the controller.
 * On KO the visible body parts become short-lived physics debris, an explosion plays from a
 * separate object and the enemy is destroyed. FixedUpdate casts a ray in the facing direction and
 * draws it as a debug line.
 */
using UnityEngine;
using System.Linq;

public class EnemyAI : MonoBehaviour {



	public enum EnemyType {
		Charger,
		Kamikaze,
		Flier,
		FlierBomber,
		Turret,
		Trapster
	}

	public EnemyType myType;


	public enum EnemyState {
		Idle,
		Patrol,
		Jump,
		Pursuit,
		Combat,
		KO
	}
	
	public EnemyState myState = EnemyState.Patrol;


	
	public enum EnemyEquip {
		None,
		LongSpike,
		Cannon,
		Armour
	}

	public EnemyEquip myEquip;



	protected Transform enemyBody;
	protected Transform armature;

	private EnemyController EC;
	protected EnemyAnimationAudioParticles EAAP;
	protected CharacterController CC;



	public bool moveLeft;
	public bool moveRight = true;


	public bool jumpNow;
	public bool highJumpNow;


	protected float bodyPartDestroyDelay = 4f;

	protected int _layerNoPlayerCol = 16;	// Player Hitboxes must not be able to collide with enemy body part(rigidbody gameobjects), so we set the enemy body parts to layer 16.

	protected float enemyDetectRange = 5f;



	public virtual void Start() {
		enemyBody = transform.Find ("EnemyObject/enemy");
		armature = enemyBody.Find ("Armature");

		EC = GetComponent<EnemyController>();
		EAAP = transform.Find("EnemyObject/enemy").GetComponent<EnemyAnimationAudioParticles>();

		CC = GetComponent<CharacterController>();
	}



	void Update() {
		enemyState();
		
		// KO destroys the object only at the end of the frame, so this check keeps a pending jump
		// from reaching the controller in that frame.
		if(myState != EnemyState.KO) {
			jump();
		}
	}


	void enemyState() {
		switch(myState) {
		case EnemyState.Idle:

			break;
			
			
		case EnemyState.Patrol:
			patrol();
			
			break;
			
			
		case EnemyState.Pursuit:
			break;
			
			
		case EnemyState.Combat:
			break;
			
			
		case EnemyState.KO:
			KO();
			break;
		}
	}


	/// <summary>
	/// If both flags are set, the left check runs second and wins with -1. If neither is set,
	/// moveHor keeps its last value.
	/// </summary>
	public virtual void patrol() {
		if(moveRight) {
			EC.moveHor = 1f;
		}

		if(moveLeft) {
			EC.moveHor = -1f;
		}
	}


	/// <summary>
	/// jumpNow is checked first, so if both flags are set the high jump stays pending and is
	/// forwarded on the next frame.
	/// </summary>
	void jump() {
		if(jumpNow) {
			EC.jump = true;
			
			jumpNow = false;
		}
		else if(highJumpNow) {
			EC.highJump = true;
			
			highJumpNow = false;
		}
	}




	public virtual void KO() {

		// The children are copied to an array first, because setting a part's parent to null
		// removes it from enemyBody while the loop runs.
		foreach(Transform part in enemyBody.Cast<Transform>().ToArray()) {

			// The armature and its bones stay attached and are destroyed along with the enemy
			// object.
			if(part != armature && !part.IsChildOf(armature)) {
				part.parent = null;
				part.gameObject.AddComponent<SphereCollider>();
				Rigidbody BodyPart = part.gameObject.AddComponent<Rigidbody>();
				BodyPart.drag = 1f;
				part.gameObject.layer = _layerNoPlayerCol;
				Destroy(part.gameObject, bodyPartDestroyDelay);
			}

		}

		// The sound plays from its own object so it keeps playing after Destroy(gameObject) below.
		// That object is removed after 2 s.
		GameObject sfxObj = new GameObject("EnemyExplosionSound");
		sfxObj.transform.position = transform.position;
		AudioSource sfx = sfxObj.AddComponent<AudioSource>();
		// Multiplying by 1f forces float division. For example, volSFX 9 gives volume 1 and volSFX
		// 3 gives about 0.33.
		sfx.audio.volume = (1f * GlobalGameVariables.volSFX) / 9;
		sfx.audio.clip = EAAP.explosionKO;
		sfx.audio.Play();
		Destroy(sfxObj, 2f);
		Destroy (gameObject);
	}



	public virtual void FixedUpdate() {
		
		RaycastHit hit;
		// Physics.Raycast without a distance argument has no length limit, so enemyDetectRange
		// only sets the direction and the length of the drawn debug line.
		Vector3 vectorFromEnemyToRight = new Vector3(enemyDetectRange, 0, 0);
		Vector3 vectorFromEnemyToLeft = new Vector3(-enemyDetectRange, 0, 0);
		
		if(EC.isFacingRight) {
			if(Physics.Raycast(transform.position, vectorFromEnemyToRight, out hit)) {				
				Debug.DrawRay(transform.position, vectorFromEnemyToRight);
			}
		}
		else if(EC.isFacingLeft) {
			if(Physics.Raycast(transform.position, vectorFromEnemyToLeft, out hit)) {				
				Debug.DrawRay(transform.position, vectorFromEnemyToLeft);
			}	
		}
		
		
	}
	
	
	
}
