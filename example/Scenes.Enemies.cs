using UnityEngine;

/// <summary>
/// What a level may hold besides its floor and players: enemies, hazards and pickups, each with the children, clips
/// and values its scripts look up.
/// </summary>
public static partial class Scenes
{
	static GameObject Root(string name, Vector3 position)
	{
		GameObject g = new GameObject(name);
		g.transform.position = position;
		return g;
	}

	/// <summary>A blank one-second clip whose events send the named messages, spread evenly over it.</summary>
	static void Events(GameObject g, string clip, params string[] functions)
	{
		AnimationClip c = new AnimationClip();
		c.name = clip;
		for (int i = 0; i < functions.Length; i++)
			c.AddEvent(new AnimationEvent { time = (i + 1f) / (functions.Length + 1), functionName = functions[i] });
		Build.Anim(g).AddClip(c, clip);
	}

	/// <summary>
	/// What every enemy holds: tag Enemy, a CharacterController, the hit sphere, the targets its model turns to, the
	/// model with a face and a loose body part (debris at KO), and a touch that knocks out players.
	/// </summary>
	static GameObject EnemyBody(string name, string model, Vector3 position, out GameObject body)
	{
		GameObject g = Root(name, position);
		g.tag = "Enemy";
		g.AddComponent<CharacterController>();
		g.AddComponent<SphereCollider>().isTrigger = true;
		Child(g, "EnemyTargets/TargetRight").transform.localPosition = new Vector3(1, 0, 0);
		Child(g, "EnemyTargets/TargetLeft").transform.localPosition = new Vector3(-1, 0, 0);
		body = Child(g, "EnemyObject/" + model);
		foreach (string f in new[] { "brow_L", "brow_R", "eye_L", "eye_R" }) Child(body, "Armature/root/face/" + f);
		Child(body, "body").AddComponent<MeshRenderer>();
		body.AddComponent<AudioSource>();
		BoxCollider touch = Child(g, "Touch").AddComponent<BoxCollider>();
		touch.isTrigger = true;
		touch.size = new Vector3(1.4f, 1.8f, 1);
		touch.gameObject.AddComponent<EnemyContact>();
		return g;
	}

	/// <summary>A walking enemy (its legs, run and jump clips), patrolling right unless the scene sets otherwise.</summary>
	public static EnemyAI Enemy(Vector3 position)
	{
		GameObject body;
		GameObject g = EnemyBody("Enemy", "enemy", position, out body);
		Child(body, "Armature/root/hip_L/leg_L/foot_L");
		Child(body, "Armature/root/hip_R/leg_R/foot_R");
		Build.Anim(body, "idle", "runEdit", "jump", "fall");
		EnemyAnimationAudioParticles eaap = body.AddComponent<EnemyAnimationAudioParticles>();
		eaap.footstepGrass = Build.Clip("enemy footstep");
		eaap.footstepJumpGrass = Build.Clip("enemy jump");
		eaap.explosionKO = Build.Clip("enemy explosion");
		g.AddComponent<EnemyController>();
		return g.AddComponent<EnemyAI>();
	}

	/// <summary>A flier with its rotor bell, carrying a walker under Spawn Objects for the nodes that drop one.</summary>
	public static EnemyFlierAI Flier(Vector3 position)
	{
		GameObject body;
		GameObject g = EnemyBody("Enemy Flier", "enemy flier", position, out body);
		Child(body, "Armature/root/spine/bell/bladeA_0");
		Child(body, "Armature/root/spine/bell/bladeB_0");
		Build.Anim(body, "Fly");
		EnemyFlierAnimationAudioParticles efaap = body.AddComponent<EnemyFlierAnimationAudioParticles>();
		efaap.sfxFlier = Build.Clip("flier rotor");
		efaap.sfxSpawn = Build.Clip("flier spawn");
		efaap.explosionKO = Build.Clip("enemy explosion");
		Transform walker = Enemy(position).transform;
		walker.parent = Child(g, "Spawn Objects").transform;
		walker.localPosition = Vector3.zero;
		g.AddComponent<EnemyFlierController>();
		return g.AddComponent<EnemyFlierAI>();
	}

	/// <summary>
	/// The mini boss: three barrels on its spine, the homing rocket it clones, and a MiniBossFireEdit clip whose
	/// events fire the barrels in turn.
	/// </summary>
	public static EnemyMiniBossAI MiniBoss(Vector3 position)
	{
		GameObject body;
		GameObject g = EnemyBody("Enemy Mini Boss", "enemy mini boss", position, out body);
		Child(body, "Armature/root/spine/bell");
		for (int i = 1; i <= 3; i++) Child(body, "Armature/root/spine/spine_00" + (2 * i - 1) + "/Barrel" + i + "/Nozzle");
		GameObject rocket = Child(body, "Missile");
		rocket.AddComponent<MeshRenderer>();
		Child(rocket, "particle explosion").AddComponent<AudioSource>();
		Child(rocket, "particles fire");
		Child(rocket, "particles puff");
		Build.Anim(body, "Fly");
		Events(body, "MiniBossFireEdit", "missileSpawnAtBarrel1", "missileSpawnAtBarrel2", "missileSpawnAtBarrel3");
		EnemyMiniBossAnimationAudioParticles embaap = body.AddComponent<EnemyMiniBossAnimationAudioParticles>();
		embaap.sfxFlier = Build.Clip("boss rotor");
		embaap.sfxSpawn = Build.Clip("boss spawn");
		embaap.sfxRocket = Build.Clip("rocket");
		embaap.sfxExplosion = Build.Clip("boss explosion");
		embaap.explosionKO = Build.Clip("enemy explosion");
		g.AddComponent<EnemyMiniBossController>();
		return g.AddComponent<EnemyMiniBossAI>();
	}

	/// <summary>A turret turned to fire right (yaw 90) or left (yaw 270): its missile and three barrels, fired by FireEdit's events.</summary>
	public static EnemyTurret Turret(Vector3 position, bool right)
	{
		GameObject g = Root("Enemy Turret", position);
		g.transform.eulerAngles = new Vector3(0, right ? 90 : 270, 0);
		Child(g, "missile").AddComponent<MeshRenderer>();
		for (int i = 1; i <= 3; i++) Child(g, "Armature/barrel" + i).AddComponent<AudioSource>();
		Events(g, "FireEdit", "fire1", "fire2", "fire3");
		EnemyTurret t = g.AddComponent<EnemyTurret>();
		t.sfxFire = Build.Clip("turret fire");
		t.sfxBoom = Build.Clip("missile boom");
		return t;
	}

	/// <summary>A trigger box of the given size holding a script.</summary>
	public static T Box<T>(string name, Vector3 position, Vector3 size) where T : Component
	{
		GameObject g = Root(name, position);
		BoxCollider b = g.AddComponent<BoxCollider>();
		b.isTrigger = true;
		b.size = size;
		return g.AddComponent<T>();
	}

	/// <summary>A weapon, star or shield pickup: every model (its type shows one), the pickup clip and its sound.</summary>
	public static ItemPickups Pickup(Vector3 position, ItemPickups.PickupType type)
	{
		GameObject g = Root("Pickup", position);
		g.AddComponent<BoxCollider>().isTrigger = true;
		g.AddComponent<AudioSource>();
		foreach (string m in new[] { "box", "boomerang", "hammer", "star", "shield" }) Child(g, m).AddComponent<MeshRenderer>();
		Child(g, "PickupAnims/Bone");
		ItemPickups p = g.AddComponent<ItemPickups>();
		p.myType = type;
		p.audioBadgePickup = Build.Clip("pickup");
		return p;
	}

	/// <summary>A spike (with the KO box that hurts) stabbing up by stabDist after offset seconds, then each second.</summary>
	public static SpikeStab Spike(Vector3 position, float stabDist, float offset)
	{
		KOBox ko = Box<KOBox>("Spike", position, new Vector3(0.4f, 1, 0.4f));
		ko.gameObject.AddComponent<AudioSource>();
		SpikeStab s = ko.gameObject.AddComponent<SpikeStab>();
		s.stabDist = stabDist;
		s.stabTimeOffset = offset;
		s.sfxStab = Build.Clip("stab");
		return s;
	}

	/// <summary>A falling bomb: the spinning "enemy bomb" model, removed once it drops below the threshold.</summary>
	public static BombController Bomb(Vector3 position, float moveY, float threshold)
	{
		BombController b = Box<BombController>("Eenmy Bomb", position, new Vector3(0.6f, 0.6f, 0.6f));
		Child(b.gameObject, "enemy bomb").AddComponent<MeshRenderer>();
		b.moveY = moveY;
		b.YDestructionThreshold = threshold;
		return b;
	}
}
