/*
 * Drives the mini boss's animation, sound and missile fire. Start caches the bones, barrels,
 * nozzles and shared particle templates by scene path, hides the template missile, and limits the
 * fire clip to three spine bones so it layers over the looping fly clip. Update replays the fire
 * clip on a timer. The missileSpawnAtBarrel methods each clone the hidden missile at one barrel
 * and give it a RocketController and a looping engine sound. KO_particlesAndSfx spawns a temporary
 * explosion at the bell.
 */
using UnityEngine;

public class EnemyMiniBossAnimationAudioParticles : EnemyFlierAnimationAudioParticles
{
	public AudioClip sfxRocket;
	public AudioClip sfxExplosion;
	
	Transform trMissile;
	Transform trBarrel1;
	Transform trBarrel2;
	Transform trBarrel3;
	Transform trNozzle1;
	Transform trNozzle2;
	Transform trNozzle3;
	[HideInInspector]
	public Transform trBell;  // For the boss KO sequence
	
	[HideInInspector]
	public ParticleSystem psPuff;		// Used for the KO sequence
	[HideInInspector]
	public ParticleSystem psSparks;
	
	EnemyMiniBossController EMBC;
	EnemyMiniBossAI EMBAI;

	float currFireDelayTime;
	float animFireDelayTime = 2.5f;
	float destroyParticleDelay = 2;
	
	public override void Start ()
	{
		enemy = transform.root;
		trMissile = enemy.Find("EnemyObject/enemy mini boss/Missile");
		psSpawn = GameObject.Find("Particles/Particles Landing").GetComponent<ParticleSystem>();
		psPuff = GameObject.Find("Particles/Particles Bigger Puff").particleSystem;
		psSparks = GameObject.Find("Particles/Particles Sparks").particleSystem;
		// The missile under the boss is only a template; hidden, it never flies itself, and each
		// clone is reactivated after Instantiate.
		trMissile.gameObject.SetActive(false);
		CC = transform.root.GetComponent<CharacterController>();
		EMBC = transform.root.GetComponent<EnemyMiniBossController>();
		EMBAI = transform.root.GetComponent<EnemyMiniBossAI>();
		face = transform.Find ("Armature/root/face");
		browL = face.Find ("brow_L");
		browR = face.Find ("brow_R");
		eyeL = face.Find ("eye_L");
		eyeR = face.Find ("eye_R");
		
		Transform spine = transform.Find("Armature/root/spine");
		trBell = spine.Find("bell");
		
		Transform spineA = spine.Find("spine_001");
		Transform spineB = spine.Find("spine_003");
		Transform spineC = spine.Find("spine_005");
		trBarrel1 = spineA.Find("Barrel1");
		trBarrel2 = spineB.Find("Barrel2");
		trBarrel3 = spineC.Find("Barrel3");
		trNozzle1 = trBarrel1.Find("Nozzle");
		trNozzle2 = trBarrel2.Find("Nozzle");
		trNozzle3 = trBarrel3.Find("Nozzle");
		
		// Mixing transforms restrict the fire clip to these spine bones and their children, so the
		// rest of the body keeps playing Fly.
		animation["MiniBossFireEdit"].AddMixingTransform(spineA);
		animation["MiniBossFireEdit"].AddMixingTransform(spineB);
		animation["MiniBossFireEdit"].AddMixingTransform(spineC);
		
		animationController ();
		
		// volSFX is divided by 9, so 9 gives full volume and 3 about 0.33; the 1f keeps the
		// division in floating point.
		audio.volume = 1f * GlobalGameVariables.volSFX / 9;
		audio.loop = true;
		audio.clip = sfxFlier;
		audio.Play();
	}
	
	public virtual void Update()
	{
		repeatFireAnimation();
	}
	
	public void KO_particlesAndSfx()
	{
		// Copies are made instead of playing the shared scene particles, so each explosion has its
		// own position and lifetime. The audio source rides on the puff copy, and both copies go
		// after 5 seconds.
		GameObject tempPuff = (GameObject)Instantiate(psPuff.gameObject, trBell.position, Quaternion.identity);
		GameObject tempSparks = (GameObject)Instantiate(psSparks.gameObject, trBell.position, Quaternion.identity);
		AudioSource tempAS = tempPuff.AddComponent<AudioSource>();
		
		// SFX
		tempAS.volume = 1f * GlobalGameVariables.volSFX / 9;
		tempAS.loop = false;
		tempAS.clip = sfxExplosion;
		tempAS.Play();
		
		Object.Destroy(tempPuff, 5);
		Object.Destroy(tempSparks, 5);
	}
	
	public override void animationController()
	{
		animation["Fly"].wrapMode = WrapMode.Loop;
		animation["MiniBossFireEdit"].wrapMode = WrapMode.Once;
		
		// Fire sits on a higher layer than Fly, so while it plays it overrides Fly on the mixed
		// spine bones.
		animation["Fly"].layer = 1;
		animation["MiniBossFireEdit"].layer = 2;

		// A speed of -1 plays the Fly loop backwards.
		animation["Fly"].speed = -1;
		animation["MiniBossFireEdit"].speed = 1;
		
		animation.Play("Fly");
		animation.Play("MiniBossFireEdit");
	}
	
	void repeatFireAnimation()
	{
		// currFireDelayTime starts at 0, so the first fire comes on the first Update. After that
		// the clip crossfades in over 0.1 s and the timer resets to 2.5 s.
		if (currFireDelayTime > 0)
		{
			currFireDelayTime -= Time.deltaTime;
		}
		else
		{
			animation.CrossFade("MiniBossFireEdit", 0.1f);
			currFireDelayTime = animFireDelayTime;
		}
	}
	
	Vector3 missileRot(Vector3 Angle)
	{
		Angle.y = 90;
		Angle.z = 0;
		
		return Angle;
	}
	
	public void missileSpawnAtBarrel1()
	{
		// The launch puff at the nozzle is removed after 2 seconds.
		GameObject tempSpawn = (GameObject)Instantiate(psSpawn.gameObject, trNozzle1.position, trBarrel1.rotation);
		Destroy(tempSpawn, destroyParticleDelay);
		
		// The clone starts inactive like its template, so it is activated before RocketController
		// is added. The engine sound loops on the missile itself, while the spawn sound plays once
		// from the boss.
		GameObject EnMissile = (GameObject)Instantiate(trMissile.gameObject, trBarrel1.position, trBarrel1.rotation);
		EnMissile.SetActive(true);
		EnMissile.AddComponent<RocketController>();
		AudioSource AS = EnMissile.AddComponent<AudioSource>();
		AS.playOnAwake = false;
		AS.volume = 1f * GlobalGameVariables.volSFX / 9;
		AS.clip = sfxRocket;
		AS.loop = true;
		AS.Play();
		
		audio.PlayOneShot(sfxSpawn);
	}
	
	public void missileSpawnAtBarrel2()
	{
		GameObject tempSpawn = (GameObject)Instantiate(psSpawn.gameObject, trNozzle2.position, trBarrel1.rotation);
		Destroy(tempSpawn, destroyParticleDelay);
		
		GameObject EnMissile = (GameObject)Instantiate(trMissile.gameObject, trBarrel2.position, trBarrel2.rotation);
		EnMissile.SetActive(true);
		EnMissile.AddComponent<RocketController>();
		AudioSource AS = EnMissile.AddComponent<AudioSource>();
		AS.playOnAwake = false;
		AS.volume = 1f * GlobalGameVariables.volSFX / 9;
		AS.clip = sfxRocket;
		AS.loop = true;
		AS.Play();
		
		audio.PlayOneShot(sfxSpawn);
	}
	
	public void missileSpawnAtBarrel3()
	{
		GameObject tempSpawn = (GameObject)Instantiate(psSpawn.gameObject, trNozzle3.position, trBarrel1.rotation);
		Destroy(tempSpawn, destroyParticleDelay);
		
		GameObject EnMissile = (GameObject)Instantiate(trMissile.gameObject, trBarrel3.position, trBarrel3.rotation);
		EnMissile.SetActive(true);
		EnMissile.AddComponent<RocketController>();
		AudioSource AS = EnMissile.AddComponent<AudioSource>();
		AS.playOnAwake = false;
		AS.volume = 1f * GlobalGameVariables.volSFX / 9;
		AS.clip = sfxRocket;
		AS.loop = true;
		AS.Play();
		
		audio.PlayOneShot(sfxSpawn);
	}
}
