/*
 * Fires missiles from a three-barrel turret on a repeating animation. Awake hides the template
 * missile and caches each barrel with its audio source. Update counts down a delay and replays the
 * fire clip. fire1 to fire3 each clone the missile from one barrel, give it a MissileController
 * with lifetime, direction, sounds, a trigger collider and a smaller scale, then play the fire
 * sound.
 */
using UnityEngine;

public class EnemyTurret : MonoBehaviour
{	
	Transform missile;
	
	Transform nozzle1;
	Transform nozzle2;
	Transform nozzle3;

	public AudioClip sfxFire;
	public AudioClip sfxBoom;
	AudioSource AS_Barrel1;
	AudioSource AS_Barrel2;
	AudioSource AS_Barrel3;
	
	float currDelayTime;
	public float shootLoopDelayTime = 3;
	
	float missileLife = 2.7f;
	float missileScale = 0.3f;
	float missileColRadius = 0.8f;
	
	void Awake()
	{
		missile = transform.Find("missile");
		missile.gameObject.SetActive(false);
		
		nozzle1 = transform.Find("Armature/barrel1");
		nozzle2 = transform.Find("Armature/barrel2");
		nozzle3 = transform.Find("Armature/barrel3");
		
		AS_Barrel1 = nozzle1.GetComponent<AudioSource>();
		AS_Barrel2 = nozzle2.GetComponent<AudioSource>();
		AS_Barrel3 = nozzle3.GetComponent<AudioSource>();
	}
	
	void Start()
	{
		// The first timed shot waits a full delay after the opening fire clip.
		currDelayTime = shootLoopDelayTime;
		
		animation["FireEdit"].wrapMode = WrapMode.Once;
		animation.Play("FireEdit", PlayMode.StopAll);
	}
	
	void Update()
	{
		shootAnim();
	}
	
	void shootAnim()
	{
		if (currDelayTime > 0)
		{
			currDelayTime -= Time.deltaTime;
		}
		else
		{
			animation.Play("FireEdit");
			// Adds jitter of up to 0.1 s either way, so a delay of 3 becomes 2.9 to 3.1 and
			// turrets with equal delays drift apart.
			currDelayTime = shootLoopDelayTime + UnityEngine.Random.Range(-0.1f, 0.1f);
		}
	}
	
	void createMissile(Transform nozzle)
	{
		// Rotate the missle so it is facing the x axis
		Vector3 missileRot = nozzle.eulerAngles;
		// This extra 270 degrees of yaw is applied to the clone after spawning.
		missileRot.y += 270;
		
		
		GameObject newMissile = (GameObject)Instantiate(missile.gameObject, nozzle.position, nozzle.rotation);
		MissileController MC = newMissile.AddComponent<MissileController>();
		MC.lifeSpan = missileLife;
		// Direction comes from the root's yaw: strictly between 180 and 360 fires left, strictly
		// between 0 and 180 fires right. Exactly 0 or 180 logs an error and leaves facingRight at
		// false.
		if (transform.root.transform.eulerAngles.y > 180 && transform.root.transform.eulerAngles.y < 360)
		{
			MC.facingRight = false;
		}
		else if (transform.root.transform.eulerAngles.y > 0 && transform.root.transform.eulerAngles.y < 180)
		{
			MC.facingRight = true;
		}
		else
		{
			Debug.LogError("Turret is facing invalid direction.");
		}
		
		MC.sfxFire = sfxFire;
		MC.sfxBoom = sfxBoom;
		
		SphereCollider sc = newMissile.AddComponent<SphereCollider>();
		sc.isTrigger = true;
		// Shrinks the collider's default radius to 80 percent.
		sc.radius *= missileColRadius;
		
		newMissile.transform.eulerAngles = missileRot;
		newMissile.transform.localScale *= missileScale;
		// The clone is inactive until here, so MissileController's Awake, which starts the
		// lifetime timer, runs only after lifeSpan and the sounds are set.
		newMissile.SetActive(true);
	}
	
	public void fire1()
	{
		createMissile(nozzle1);
		
		// SFX
		nozzle1.GetComponent<AudioSource>().volume = 1f * GlobalGameVariables.volSFX / 9;
		AS_Barrel1.PlayOneShot(sfxFire);
	}
	
	public void fire2()
	{
		createMissile(nozzle2);
		
		// SFX
		nozzle2.GetComponent<AudioSource>().volume = 1f * GlobalGameVariables.volSFX / 9;
		AS_Barrel2.PlayOneShot(sfxFire);
	}
	
	public void fire3()
	{
		createMissile(nozzle3);
		
		// SFX
		nozzle3.GetComponent<AudioSource>().volume = 1f * GlobalGameVariables.volSFX / 9;
		AS_Barrel3.PlayOneShot(sfxFire);
	}
}
