/*
 * Plays the enemy model's animations, footstep and landing sounds, and dust particles. It sits on
 * the model child and reaches the root for the CharacterController, EnemyController and EnemyAI.
 * Start caches bones, takes template particle systems from the scene's "Particles" object, sets up
 * four looping clips on one layer and picks a footstep surface from the loaded level name. Each
 * Update moves the particle spawn point and, unless the enemy is knocked out, cross-fades clips
 * according to grounded state and vertical velocity. EnemyController calls enemyFootstepJumpGrass
 * on take-off. Each effect clones a template and destroys the clone after a fixed lifetime.
 */
using UnityEngine;

public class EnemyAnimationAudioParticles : MonoBehaviour {

	private ParticleSystem particleRun;
	private ParticleSystem particleLanding;
	private ParticleSystem particleJumpTrail;
	
	protected Transform legL;
	protected Transform legR;
	protected Transform footL;
	protected Transform footR;
	protected Transform face;
	protected Transform eyeL;
	protected Transform eyeR;
	protected Transform browL;
	protected Transform browR;
	protected Transform enemy;

	protected CharacterController CC;
	private EnemyController EC;
	protected EnemyAI EAI;
	
	private Vector3 trBase;
	
	public AudioClip footstepGrass;
	public AudioClip footstepMetal;
	public AudioClip footstepSound;
	public AudioClip footstepCarpet;
	public AudioClip footstepJumpGrass;
	public AudioClip caught;
	public bool isCaught;
	public AudioClip explosionKO;
	
	
	private float aniBlendSpeed = .1f;
	private float aniBlendSpeedFall = .3f;
	
	
	
	
	private float particleLife = 1f;
	private float particleJumpTrailParticleLife = 2f;
	
	public virtual void Start()
	{
		// transform.root is the top enemy object that holds the controller components. The jump
		// trail is also parented to it.
		enemy = transform.root;
		
		CC = transform.root.GetComponent<CharacterController>();
		EC = transform.root.GetComponent<EnemyController>();
		EAI = transform.root.GetComponent<EnemyAI>();
		// These scene objects serve only as templates. Every effect below works on a clone, so the
		// templates themselves are never moved or destroyed.
		particleRun = GameObject.Find("Particles/Particles Run").transform.particleSystem;
		particleLanding = GameObject.Find("Particles/Particles Landing").transform.particleSystem;
		particleJumpTrail = GameObject.Find("Particles/Particles Jump Trail").transform.particleSystem;
		
		face = transform.Find("Armature/root/face");
		browL = face.Find("brow_L");
		browR = face.Find("brow_R");
		eyeL = face.Find("eye_L");
		eyeR = face.Find("eye_R");
		
		legL = transform.Find("Armature/root/hip_L/leg_L");
		legR = transform.Find("Armature/root/hip_R/leg_R");
		footL = legL.transform.Find("foot_L");
		footR = legR.transform.Find("foot_R");
		
		// All four clips share layer 1, so each CrossFade in animationController fades out the
		// other clips on that layer instead of stacking them.
		animation["idle"].wrapMode = WrapMode.Loop;
		animation["idle"].layer = 1;
		
		animation["runEdit"].wrapMode = WrapMode.Loop;
		animation["runEdit"].layer = 1;
		// The run cycle plays at 2.5 times its authored speed.
		animation["runEdit"].speed = 2.5f;
		
		animation["jump"].wrapMode = WrapMode.Loop;
		animation["jump"].layer = 1;
		
		animation["fall"].wrapMode = WrapMode.Loop;
		animation["fall"].layer = 1;
		
		
		animation.Play("idle", PlayMode.StopAll);
		
		particlePositions();
		
		footstepAudioSwitch();
		
		audio.volume = (1f * GlobalGameVariables.volSFX) / 9;
	}
	
	
	public virtual void Update() {
		particlePositions();

		// Once knocked out, the model stops switching clips and keeps whatever is playing.
		if(EAI.myState != EnemyAI.EnemyState.KO) {
			animationController();
		}
	}
	
	
	
	
	void particlePositions()
	{		
		// The spawn point is recomputed every frame so effects appear 0.35 units below the model's
		// current position.
		trBase = transform.position;
		trBase.y -= .35f;
	}
	
	
	
	
	
	public virtual void animationController()
	{		
		// The grounded check comes first. On the ground, a speed above 0.5 runs; for example, a
		// speed of 0.3 shows idle. In the air, rising plays jump and falling plays fall with the
		// slower 0.3 blend. A vertical velocity of exactly 0 in the air leaves the current clip
		// playing.
		if(CC.isGrounded)
		{
			if(CC.velocity.magnitude > .5f)
			{			
				animation.CrossFade("runEdit", aniBlendSpeed);
			}
			else
			{
				animation.CrossFade("idle", aniBlendSpeed);		
			}
		}
		else if(CC.velocity.y > 0)
		{						
			animation.CrossFade("jump", aniBlendSpeed);
		}
		else if(CC.velocity.y < 0)
		{		
			animation.CrossFade("fall", aniBlendSpeedFall);		
		}		
	}
	
	
	
	void footstepAudioSwitch() {
		// footstepGrass is overwritten with the metal clip in the listed levels and with the
		// carpet clip in the other two, so every later "Grass" sound plays the surface clip. Level
		// names must match exactly; any other level keeps the grass clip.
		if(Application.loadedLevelName == "Act2_Puzzle1" || Application.loadedLevelName == "Act2_Puzzle2" || Application.loadedLevelName == "Act2_Puzzle3" || Application.loadedLevelName == "Act4_Puzzle1" || Application.loadedLevelName == "Act4_Puzzle2" || Application.loadedLevelName == "Act4_Puzzle3" || Application.loadedLevelName == "Act4_Puzzle4") {
			footstepGrass = footstepMetal;
		}
		
		if(Application.loadedLevelName == "Act3_Puzzle1" || Application.loadedLevelName == "Act3_Puzzle2") {
			footstepGrass = footstepCarpet;
		}
	}
	
	
	
	#region Audio and Particles
	
	
	public void playRightFootstepGrass()
	{	
		audio.PlayOneShot(footstepGrass);
		audio.PlayOneShot(footstepSound);
		
		// The clone is rotated 180 degrees about X and activated explicitly. It is destroyed after
		// particleLife, which is 1 s.
		ParticleSystem particle = (ParticleSystem)Instantiate(particleRun, trBase, Quaternion.Euler(180, 0, 0));
		particle.gameObject.SetActive(true);
		Destroy(particle.gameObject, particleLife);
	}
	
	public void playLeftFootstepGrass() 
	{
		audio.PlayOneShot(footstepGrass);
		audio.PlayOneShot(footstepSound);
		
		ParticleSystem particle = (ParticleSystem)Instantiate(particleRun, trBase, Quaternion.Euler(180, 0, 0));
		particle.gameObject.SetActive(true);
		Destroy(particle.gameObject, particleLife);
	}
	
	
	
	public void enemyFootstepJumpGrass() 
	{
		audio.PlayOneShot(footstepJumpGrass);
		
		ParticleSystem particle = (ParticleSystem)Instantiate(particleLanding, trBase, Quaternion.Euler(180, 0, 0));
		particle.gameObject.SetActive(true);
		Destroy(particle.gameObject, particleLife);
		
		
		ParticleSystem particle2 = (ParticleSystem)Instantiate(particleJumpTrail, trBase, Quaternion.Euler(180, 0, 0));
		particle2.gameObject.SetActive(true);		
		// Parenting the trail to the enemy root makes it follow the body. It lasts 2 s, longer
		// than the other effects.
		particle2.transform.parent = enemy;
		Destroy(particle2.gameObject, particleJumpTrailParticleLife);
	}
	
	
	void enemyLanding()
	{
		// EnemyController.jumpAndLanding sets at most one of these flags per frame and clears both
		// at the start of its next Update. A soft landing gives two run puffs; a hard landing adds
		// a landing burst.
		if(EC.landingSoft)
		{
			audio.PlayOneShot(footstepGrass);
			
			ParticleSystem particle = (ParticleSystem)Instantiate(particleRun, trBase, Quaternion.Euler(180, 0, 0));
			particle.gameObject.SetActive(true);
			Destroy(particle.gameObject, particleLife);
			
			ParticleSystem particle2 = (ParticleSystem)Instantiate(particleRun, trBase, Quaternion.Euler(180, 0, 0));
			particle2.gameObject.SetActive(true);
			Destroy(particle2.gameObject, particleLife);
		}
		
		if(EC.landingHard)
		{
			audio.PlayOneShot(footstepGrass);
			
			ParticleSystem particle1 = (ParticleSystem)Instantiate(particleRun, trBase, Quaternion.Euler(180, 0, 0));
			particle1.gameObject.SetActive(true);
			Destroy(particle1.gameObject, particleLife);
			
			ParticleSystem particle2 = (ParticleSystem)Instantiate(particleRun, trBase, Quaternion.Euler(180, 0, 0));
			particle2.gameObject.SetActive(true);
			Destroy(particle2.gameObject, particleLife);
			
			ParticleSystem particle3 = (ParticleSystem)Instantiate(particleLanding, trBase, Quaternion.Euler(180, 0, 0));
			particle3.gameObject.SetActive(true);
			Destroy(particle3.gameObject, particleLife);
		}		
	}
	
	
	void enemyCatch()
	{
		// The flag is cleared after playing, so each time isCaught is set it produces one sound.
		if(isCaught)
		{			
			audio.PlayOneShot(caught);
			isCaught = false;
		}
	}
	
	
	public void playExplosionSound()
	{			
		audio.PlayOneShot(explosionKO);
	}
	#endregion
	
}
