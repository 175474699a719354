/*
 * Moves a missile along local x at a fixed speed and ends it after lifeSpan seconds or on contact.
 * When it reaches the player, it knocks them out with an explosion if they have no shield, or else
 * breaks one shield. endLife and endLifeNow both leave sparks and a boom sound at the spot. Sounds
 * play from short-lived separate objects, so they outlast the destroyed missile.
 */
using UnityEngine;
using System.Collections;

public class MissileController : MonoBehaviour
{
	[HideInInspector]
	public float lifeSpan;
	public bool facingRight;
	
	ParticleSystem explosion;
	ParticleSystem explosionWave;
	ParticleSystem sparks;
	ParticleSystem puff;
	
	public AudioClip sfxFire;
	public AudioClip sfxBoom;
	
	/// <summary>
	/// Protected so subclasses can change it; the default is 5 units per second.
	/// </summary>
	protected float moveSpeed = 5;
	
	float particleLife = 2;
	
	void Awake()
	{
		explosion = GameObject.Find("Particles/Particles Landing").particleSystem;
		explosionWave = GameObject.Find("Particles/Particles Shockwave").particleSystem;
		sparks = GameObject.Find("Particles/Particles Sparks").particleSystem;

		gameObject.AddComponent<AudioSource>();
		
		// lifeSpan is read as soon as the coroutine starts here, so it must already be set when
		// Awake runs, for example by adding this component to an inactive object.
		StartCoroutine(endLife());
	}
	
	IEnumerator endLife()
	{
		yield return new WaitForSeconds(lifeSpan);
		GameObject toDelete1 = (GameObject)Instantiate(sparks.gameObject, transform.position, sparks.transform.rotation);
		DestroyDelay delayScript = toDelete1.AddComponent<DestroyDelay>();
		// The sparks copy lives as long as the missile's own lifespan.
		delayScript.lifeSpan = lifeSpan;
		createSound(sfxBoom);
		Destroy(gameObject);
	}
	
	// Used when the missiles are destroyed by the player
	public void endLifeNow()
	{
		GameObject toDelete1 = (GameObject)Instantiate(sparks.gameObject, transform.position, sparks.transform.rotation);
		DestroyDelay delayScript = toDelete1.AddComponent<DestroyDelay>();
		delayScript.lifeSpan = lifeSpan;
		createSound(sfxBoom);
		Destroy(gameObject);
	}
	
	void Update()
	{
		// localPosition moves in the parent's space; for example, 5 units per second over 0.02 s
		// moves 0.1 units.
		Vector3 pos = transform.localPosition;
		
		// Move the rocket in the direction it's currently facing (and if it's not hitting anything)
		if (facingRight)
		{
			pos.x += moveSpeed * Time.deltaTime;
		}
		else
		{
			pos.x -= moveSpeed * Time.deltaTime;
		}
		
		transform.localPosition = pos;		
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			// Any trigger tagged Player destroys the missile, but only objects whose name contains
			// Player take damage.
			if (other.name.Contains("Player"))
			{
				PlayerController PC = other.GetComponent<PlayerController>();
				if (PC.numOfShields == 0) // If the character is hit with no armor
				{
					GameObject tempExplosion, tempWave, tempSparks;
					tempExplosion = (GameObject)Instantiate(explosion.gameObject, transform.position, explosion.transform.rotation);
					tempSparks = (GameObject)Instantiate(sparks.gameObject, transform.position, explosion.transform.rotation);
					tempWave = (GameObject)Instantiate(explosionWave.gameObject, transform.position, explosion.transform.rotation);
					
					createSound(sfxBoom);
					
					Destroy(tempExplosion, particleLife);
					Destroy(tempWave, particleLife);
					Destroy(tempSparks, particleLife);						
					
					PC.myState = PlayerController.PlayerState.KO;
				}
				else // If the character is hit with armor
				{					
					// Armor Break Sound & Sparks
					PlayerAnimationAudioParticles PAAP = other.transform.Find("PlayerObject/Player").GetComponent<PlayerAnimationAudioParticles>();
					PAAP.audio.clip = PAAP.shatter;
					PAAP.audio.Play();
					Instantiate(PAAP.particleShieldBreak.gameObject, other.transform.position + (Vector3.up), PAAP.particleShieldBreak.transform.rotation);
					
					PC.numOfShields--;
				}
			}
			
			Destroy(gameObject);
		}
	}
	
	void createSound(AudioClip PlaySound)
	{
		// A bare object holds the sound so it keeps playing after the missile is gone. It is
		// removed after 2 s, which cuts off longer clips.
		GameObject tempSoundObj = new GameObject();
		tempSoundObj.transform.position = transform.position;
		AudioSource tempAS = tempSoundObj.AddComponent<AudioSource>();
		
		// SFX
		tempAS.audio.volume = 1f * GlobalGameVariables.volSFX / 9;
		tempAS.clip = PlaySound;
		tempAS.loop = false;
		tempAS.Play();
		
		Destroy(tempSoundObj.gameObject, particleLife);
	}
}
