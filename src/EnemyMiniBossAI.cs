/*
 * Mini boss variant of the flier AI. Start also caches the main camera's AudioSource and both
 * player controllers, looked up by scene object name. KO first sets a static flag and marks every
 * player who is not knocked out as having completed the level. It then breaks the body into debris
 * and leaves a separate "PostGameDelay" object holding BossWinDelay and the boss's explosion
 * effects. Finally it stops the camera's audio, plays the KO effects and destroys the boss.
 */
using UnityEngine;
using System.Linq;

public class EnemyMiniBossAI : EnemyFlierAI {

	private AudioSource camAS;

	private EnemyMiniBossController EMBC;
	private EnemyMiniBossAnimationAudioParticles EMBAAP;

	private PlayerController P1C;
	private PlayerController P2C;

	/// <summary>
	/// This flag is static, so it is shared by every instance and stays true after the boss is
	/// destroyed. Nothing here resets it.
	/// </summary>
	public static bool turnOffKOBoxes;
	
	
	public override void Start() {
		enemyBody = transform.Find ("EnemyObject/enemy mini boss");
		armature = enemyBody.Find ("Armature");

		camAS = GameObject.Find("Main Camera").GetComponent<AudioSource>();

		EMBC = GetComponent<EnemyMiniBossController>();
		EMBAAP = transform.Find("EnemyObject/enemy mini boss").GetComponent<EnemyMiniBossAnimationAudioParticles>();
		CC = GetComponent<CharacterController>();

		P1C = GameObject.Find("Player1ControllerObject").GetComponent<PlayerController>();
		P2C = GameObject.Find("Player2ControllerObject").GetComponent<PlayerController>();
	}

	public override void patrol() {
		if(moveRight) {
			EMBC.moveHor = 1f;
		}
		
		if(moveLeft) {
			EMBC.moveHor = -1f;
		}
	}
	
	
	public override void FixedUpdate() {
		
		RaycastHit hit;
		Vector3 vectorFromEnemyToRight = new Vector3(enemyDetectRange, 0, 0);
		Vector3 vectorFromEnemyToLeft = new Vector3(-enemyDetectRange, 0, 0);
		
		if(EMBC.isFacingRight) {
			if(Physics.Raycast(transform.position, vectorFromEnemyToRight, out hit)) {				
				Debug.DrawRay(transform.position, vectorFromEnemyToRight);
			}
		}
		else if(EMBC.isFacingLeft) {
			if(Physics.Raycast(transform.position, vectorFromEnemyToLeft, out hit)) {				
				Debug.DrawRay(transform.position, vectorFromEnemyToLeft);
			}	
		}
		
		
	}


	public override void KO() {
		
		turnOffKOBoxes = true;

		// Only players who are still standing when the boss falls are marked as having completed
		// the level.
		if(P1C.myState != PlayerController.PlayerState.KO) {
			P1C.playerCompletedLevel = true;
		}

		if(P2C.myState != PlayerController.PlayerState.KO) {
			P2C.playerCompletedLevel = true;
		}

		foreach(Transform part in enemyBody.Cast<Transform>().ToArray()) {
			
			if(part != armature && !part.IsChildOf(armature)) {
				part.parent = null;
				part.gameObject.AddComponent<SphereCollider>();
				Rigidbody BodyPart = part.gameObject.AddComponent<Rigidbody>();
				BodyPart.drag = 1f;
				part.gameObject.layer = _layerNoPlayerCol;
				Destroy(part.gameObject, bodyPartDestroyDelay);
			}
			
		}




		// This object is not parented to the boss, so it survives Destroy(gameObject) below. It is
		// placed at the bell and given the boss's explosion, spark and puff effects.
		GameObject PostGameDelayObj = new GameObject();
		PostGameDelayObj.transform.position = EMBAAP.trBell.position;
		BossWinDelay BWD = PostGameDelayObj.AddComponent<BossWinDelay>();
		BWD.sfxExplosion = EMBAAP.sfxExplosion;
		BWD.psSparks = EMBAAP.psSparks;
		BWD.psBiggerPuff = EMBAAP.psPuff;
		PostGameDelayObj.AddComponent<AudioSource>();
		PostGameDelayObj.name = "PostGameDelay";


		// Stopping the camera's AudioSource silences whatever it was playing as the boss explodes.
		camAS.Stop();

		EMBAAP.KO_particlesAndSfx();


		GameObject sfxObj = new GameObject("EnemyExplosionSound");
		sfxObj.transform.position = transform.position;
		AudioSource sfx = sfxObj.AddComponent<AudioSource>();
		sfx.audio.volume = (1f * GlobalGameVariables.volSFX) / 9;
		sfx.audio.clip = EMBAAP.explosionKO;
		sfx.audio.Play();
		Destroy(sfxObj, 2f);
		Destroy (gameObject);
	}

}
