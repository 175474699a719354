/*
 * Handles the flier model's looping rotor sound and Fly animation, and spawns enemies from a
 * hidden template. Its Start replaces the base Start: it caches the face and bell bones, hides the
 * "Spawn Objects" child and starts the looping audio. spawnEnemy clones the template under the
 * bell and plays a spawn sound and puff.
 */
using UnityEngine;

public class EnemyFlierAnimationAudioParticles : EnemyAnimationAudioParticles {

	public AudioClip sfxFlier;

	protected ParticleSystem psSpawn;

	private Transform bladeB;
	private Transform bladeA;
	private Transform bell;
	private Transform trSpawnObjects;
	private Transform trEnemy;

	private EnemyFlierController EFC;
	private EnemyFlierAI EFAI;

	public AudioClip sfxSpawn;

	private Vector3 spawnPos;



	public override void Start()
	{
		enemy = transform.root;
		
		trSpawnObjects = enemy.Find("Spawn Objects");
		trEnemy = trSpawnObjects.Find("Enemy");
		
		psSpawn = GameObject.Find("Particles/Particles Landing").GetComponent<ParticleSystem>();
		
		
		// Hiding the parent keeps the "Enemy" template out of play while it serves as the source
		// for spawnEnemy.
		trSpawnObjects.gameObject.SetActive(false);
		
		
		CC = transform.root.GetComponent<CharacterController>();

		EFC = transform.root.GetComponent<EnemyFlierController>();
		EFAI = transform.root.GetComponent<EnemyFlierAI>();
		
		face = transform.Find("Armature/root/face");
		browL = face.Find("brow_L");
		browR = face.Find("brow_R");
		eyeL = face.Find("eye_L");
		eyeR = face.Find("eye_R");
	
		bell = transform.Find ("Armature/root/spine/bell");
		bladeA = bell.Find("bladeA_0");
		bladeB = bell.Find("bladeB_0");
		
		animationController();

		audio.volume = (1f * GlobalGameVariables.volSFX) / 9;
		audio.loop = true;
		audio.clip = sfxFlier;
		audio.Play();
	}
	
	
	public virtual void Update()
	{
		
	}
	
	
	
	
	
	public override void animationController()
	{					
		animation["Fly"].wrapMode = WrapMode.Loop;
		animation["Fly"].layer = 1;
		// A speed of -1 plays the Fly clip backwards.
		animation["Fly"].speed = -1;
		
		animation.Play("Fly");

	}
	





	public GameObject spawnEnemy() {
		// spawnPos is set here before spawnAudioParticles, because createSpawnParticle places the
		// puff at the same point, one unit below the bell.
		spawnPos = bell.position;
		spawnPos.y -= 1;

		GameObject enemyInstant = Instantiate(trEnemy.gameObject, spawnPos, trEnemy.rotation) as GameObject;
		enemyInstant.name = "Enemy";
		spawnAudioParticles();

		return enemyInstant;
	}

	public void spawnAudioParticles() {
		audio.PlayOneShot(sfxSpawn);
		createSpawnParticle();
	}


	private void createSpawnParticle() {
		// The puff is a clone of the scene's landing particle template and is removed after 2 s.
		GameObject pSpawn = Instantiate(psSpawn.gameObject, spawnPos, psSpawn.transform.rotation) as GameObject;
		Destroy(pSpawn, 2f);
	}

}
