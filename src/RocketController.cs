using UnityEngine;
using System.Collections;

/// <summary>
/// Homing rocket that turns toward a player, blows up via its KOBox and is removed after
/// missileLifeTime seconds.
/// </summary>
public class RocketController : MonoBehaviour
{
	Transform trParticlePoint;
	Transform trExplosion;
	
	ParticleSystem puff;
	ParticleSystem explosionWave;
	ParticleSystem sparks;
	
	KOBox koBox;
	
	Transform P1;
	Transform P2;
	PlayerController P1C;
	PlayerController P2C;

	bool exploded;
	Vector3 targetPos;
	/// <summary>
	/// Static, so successive rockets alternate between the two players across all instances.
	/// </summary>
	static bool toggleTarget; 
	bool targetDalia;
	bool targetJane;
	bool noTargets;
	float missileLifeTime = 5;
	float speed = 10;
	float turnDampening = 0.8f;
	
	void Awake()
	{
		trExplosion = transform.Find("particle explosion");
		trExplosion.gameObject.SetActive(false);
		
		// The particle point is the same child as the explosion.
		trParticlePoint = transform.Find("particle explosion");
		puff = GameObject.Find("Particles/Particles Big Puff").particleSystem;
		sparks = GameObject.Find("Particles/Particles Sparks").particleSystem;
		
		P1 = GameObject.Find("Player1ControllerObject").transform;
		P2 = GameObject.Find("Player2ControllerObject").transform;
		P1C = P1.GetComponent<PlayerController>();
		P2C = P2.GetComponent<PlayerController>();

		if (toggleTarget)
		{
			targetDalia = true;
			toggleTarget = !toggleTarget;
		}
		else
		{
			targetJane = true;
			toggleTarget = !toggleTarget;
		}
	}
	
	void Start()
	{
		CapsuleCollider cc = gameObject.AddComponent<CapsuleCollider>();
		cc.isTrigger = true;
		cc.radius = 0.5f;
		cc.height = 2.8f;
		cc.direction = 2; // z
		
		koBox = gameObject.AddComponent<KOBox>();
		koBox.bOnlyKOPlayer = true;
		
		// Unity's Y is up/down and Z is foward/back - however I want the rocket
		// to fly on the X axis
		transform.eulerAngles += new Vector3(90, 0, 90);
		
		StartCoroutine(destroyRocket());
	}
	
	void Update()
	{		
		// Move the rocket in the direction it's currently facing (and if it's not hitting anything)
		transform.Translate(speed * Vector3.forward * Time.deltaTime);
		
		// so the rocket can continue to fly if everything is KO'ed
		if (!noTargets)
		{
			// Targets are re-read each frame so the rocket switches when a player is knocked out;
			// once both are, it stops turning for good.
			targetting();
			// Make the rocket follow the player
			smoothLookAt();	
		}
		
		// To keep the rocket from going on the Z axis
		transform.position = new Vector3(transform.position.x, transform.position.y, 0);
		
		// exploded keeps explodeRocket from running more than once while somethingIsKOed stays
		// true.
		if (!exploded)
		{
			explode();	
		}
	}
	
	void explode()
	{
		if (koBox.somethingIsKOed)
		{
			explodeRocket();
		}
	}
	
	public void explodeRocket()
	{
		// this so the rocket doesn't actually trigger the attack
		collider.enabled = false;
		// this so the rocket model disappears
		transform.renderer.enabled = false;
		// this so the engine sound turns off
		audio.enabled = false;
		// this so rocket stops flying once it's blown up
		speed = 0;
		transform.Find("particles fire").gameObject.SetActive(false);
		transform.Find("particles puff").gameObject.SetActive(false);
		
		trExplosion.gameObject.SetActive(true);
		
		// SFX
		trExplosion.audio.volume = 1f * GlobalGameVariables.volSFX / 9;
		trExplosion.audio.Play();
		
		// Particles
		GameObject tempPuff = (GameObject)Instantiate(puff.gameObject, trParticlePoint.position, Quaternion.identity);
		tempPuff.AddComponent<DestroyDelay>().lifeSpan = 2;
		
		GameObject tempSparks = (GameObject)Instantiate(sparks.gameObject, trParticlePoint.position, Quaternion.identity);
		tempSparks.AddComponent<DestroyDelay>().lifeSpan = 2;
		
		exploded = true;
	}

	IEnumerator destroyRocket()
	{
		yield return new WaitForSeconds(missileLifeTime);
		
		GameObject particlesGO
			= (GameObject)Instantiate(GameObject.Find("Particles/Particles Big Puff"),
			transform.position, Quaternion.identity);
		particlesGO.AddComponent<DestroyDelay>().lifeSpan = 2;
		
		Destroy(gameObject);
	}
	
	void smoothLookAt()
	{
		Quaternion rotation = Quaternion.LookRotation(targetPos - transform.position);
		// Slerp with deltaTime * 0.8 covers about 1.3 percent of the remaining angle per frame at
		// 60 fps, so the rocket turns gradually.
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * turnDampening);
	}
	
	void targetting()
	{
		if (P1C.myState == PlayerController.PlayerState.KO &&
			P2C.myState == PlayerController.PlayerState.KO)
		{
			noTargets = true;
		}
		else if (GlobalGameVariables.b2PlayerGame)
		{
			// If one player is KO'ed, always target the other player
			if (P1C.myState == PlayerController.PlayerState.KO)
			{
				targetPos = P2.position + (Vector3.up);
			}
			else if (P2C.myState == PlayerController.PlayerState.KO)
			{
				targetPos = P1.position + (Vector3.up);
			}
			// If both players are active, toggle how the rockets target
			else if (targetDalia)
			{
				targetPos = P1.position + (Vector3.up);
			}
			else if (targetJane)
			{
				targetPos = P2.position + (Vector3.up);
			}
		}
		else // 1 Player Game
		{   // Target the top of the character
			if (GlobalGameVariables.bPlayAsDalia)
			{
				targetPos = P1.position + (Vector3.up);
			}
			else
			{
				targetPos = P2.position + (Vector3.up);
			}
		}
	}
}
