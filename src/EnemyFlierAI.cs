/*
 * Flier variant of EnemyAI that binds to the "enemy flier" model and to EnemyFlierController and
 * EnemyFlierAnimationAudioParticles. Its patrol, FixedUpdate and KO overrides mirror the base
 * versions but read and write these flier components. The state switch and jump forwarding are
 * inherited from the base Update.
 */
using UnityEngine;
using System.Linq;

public class EnemyFlierAI : EnemyAI {

	private EnemyFlierController EFC;
	private EnemyFlierAnimationAudioParticles EFAAP;


	/// <summary>
	/// base.Start is not called, so the base EC and EAAP fields stay unassigned. The overrides
	/// below use EFC and EFAAP instead.
	/// </summary>
	public override void Start() {
		enemyBody = transform.Find ("EnemyObject/enemy flier");
		armature = enemyBody.Find ("Armature");

		EFC = GetComponent<EnemyFlierController>();
		EFAAP = transform.Find("EnemyObject/enemy flier").GetComponent<EnemyFlierAnimationAudioParticles>();
		CC = GetComponent<CharacterController>();


	}

	public override void patrol() {
		if(moveRight) {
			EFC.moveHor = 1f;
		}

		if(moveLeft) {
			EFC.moveHor = -1f;
		}
	}
	
	
	public override void FixedUpdate() {
		
		RaycastHit hit;
		Vector3 vectorFromEnemyToRight = new Vector3(enemyDetectRange, 0, 0);
		Vector3 vectorFromEnemyToLeft = new Vector3(-enemyDetectRange, 0, 0);
		
		if(EFC.isFacingRight) {
			if(Physics.Raycast(transform.position, vectorFromEnemyToRight, out hit)) {				
				Debug.DrawRay(transform.position, vectorFromEnemyToRight);
			}
		}
		else if(EFC.isFacingLeft) {
			if(Physics.Raycast(transform.position, vectorFromEnemyToLeft, out hit)) {				
				Debug.DrawRay(transform.position, vectorFromEnemyToLeft);
			}	
		}
		
		
	}


	public override void KO() {
		
		// The same debris breakup as the base KO, applied to the flier model.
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
		
		GameObject sfxObj = new GameObject("EnemyExplosionSound");
		sfxObj.transform.position = transform.position;
		AudioSource sfx = sfxObj.AddComponent<AudioSource>();
		sfx.audio.volume = (1f * GlobalGameVariables.volSFX) / 9;
		// The explosion clip comes from the flier's own animation component.
		sfx.audio.clip = EFAAP.explosionKO;
		sfx.audio.Play();
		Destroy(sfxObj, 2f);
		Destroy (gameObject);
	}

}
