/*
 * Tests the level's combat pieces one at a time. Most tests start Act1_Puzzle1 through Level,
 * which places enemies, weapons, pickups or hazards built by Scenes. They then run frames, hold or
 * tap player keys, and wait with Until for the state each piece should reach. P finds the players
 * by name, All finds spawned copies, and Pulsing checks the GUI pulse; every test closes by
 * asserting that Engine.errors is empty.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Weapons, pickups, enemies and hazards in a level with its two players.</summary>
public class EnemyWeaponTests
{
	const PlayerController.PlayerState KO = PlayerController.PlayerState.KO;

	/// <summary>A fresh game started in the level, with the given objects placed in it as the host's add command does.</summary>
	static void Level(Action objects, string scene = "Act1_Puzzle1")
	{
		Fresh.Start(scene);
		Engine.Place(objects);
		UnityEngine.Random.InitState(1);
	}

	static PlayerController P(int n) { return GameObject.Find("Player" + n + "ControllerObject").GetComponent<PlayerController>(); }

	/// <summary>
	/// Rounds to whole frames: 0.3 s is 18 frames and 4.5 s is 270.
	/// </summary>
	static void Run(float seconds) { Host.Frames((int)Math.Round(seconds / Time.frameStep)); }

	/// <summary>Runs frames until the condition holds (at most the given seconds); true if it did.</summary>
	static bool Until(Func<bool> done, float seconds = 5)
	{
		for (int i = 0; i < seconds / Time.frameStep; i++)
		{
			if (done()) return true;
			Host.Frames(1);
		}
		return done();
	}

	static GameObject Find(string name) { return GameObject.Find(name); }

	/// <summary>The active untagged objects of that name (copies made at the scene root, such as missiles and effects).</summary>
	static GameObject[] All(string name) { return GameObject.FindGameObjectsWithTag("Untagged").Where(g => g.name == name).ToArray(); }

	/// <summary>Holds a key until the condition holds (at most the given seconds), then lets it go.</summary>
	static bool Hold(KeyCode key, Func<bool> done, float seconds = 3)
	{
		// The key is released whether or not the condition came true, so the next step starts with
		// it up.
		Input.SetKey(key, true);
		bool ok = Until(done, seconds);
		Input.SetKey(key, false);
		return ok;
	}

	static bool Pulsing(int player, string sprite)
	{
		return Find("Main Camera/GUI Camera/InGameGUI/Player" + player + "/" + sprite).animation.IsPlaying("Scale Up Then Down");
	}

	// ---- ground enemies

	[Fact]
	public void EnemyTouchingAPlayerKnocksItOut()
	{
		EnemyAI e = null;
		// The enemy is turned to walk left from x 3 toward player 1. When player 1 is knocked out,
		// the enemy must be past x 2.5 and still grounded, and player 2 must be untouched.
		Level(() => { e = Scenes.Enemy(new Vector3(3, 1, 0)); e.moveRight = false; e.moveLeft = true; });
		Assert.True(Until(() => P(1).myState == KO, 3));
		Assert.True(e.transform.position.x < 2.5f);
		Assert.True(e.GetComponent<CharacterController>().isGrounded);
		Assert.NotEqual(KO, P(2).myState);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void NodeFlagsTurnAndJumpAWalker()
	{
		EnemyAI e = null;
		Level(() =>
		{
			// The walker starts at x 7 heading right. The node at x 10 flags it to turn left, and
			// it must pass x 8 first. The node at x 4 flags a jump, so on the way back it rises
			// above y 1.5 before reaching x 5.5.
			e = Scenes.Enemy(new Vector3(7, 1, 0));
			Scenes.Node(new Vector3(10, 1, 0), "left");
			Scenes.Node(new Vector3(4, 1, 0), "jump");
		});
		Assert.True(Until(() => e.moveLeft, 4));
		Assert.False(e.moveRight);
		Assert.True(e.transform.position.x > 8);
		Assert.True(e.transform.Find("EnemyObject/enemy").animation.IsPlaying("runEdit"));
		// Walking back it meets the jump node and leaves the ground.
		Assert.True(Until(() => e.transform.position.y > 1.5f, 4));
		Assert.True(e.transform.position.x < 5.5f);
		Assert.Empty(Engine.errors);
	}

	[Theory]
	[InlineData("enemy")]
	[InlineData("flier")]
	[InlineData("boss")]
	public void KnockedOutEnemyDropsEveryLoosePart(string kind)
	{
		EnemyAI e = null;
		Transform[] parts = null;
		Level(() =>
		{
			Vector3 at = new Vector3(6, 1.5f, 0);
			e = kind == "enemy" ? Scenes.Enemy(at) : kind == "flier" ? Scenes.Flier(at) : (EnemyAI)Scenes.MiniBoss(at);
			// The body is the single child of EnemyObject; Single throws if there is not exactly
			// one.
			Transform body = e.transform.Find("EnemyObject").Cast<Transform>().Single();
			new GameObject("arm").transform.parent = body;
			// Every child of the body except Armature is checked, including the added arm. It must
			// end up detached, still alive and with a Rigidbody. parts.Length > 1 ensures at least
			// one built-in part is checked besides the arm.
			parts = body.Cast<Transform>().Where(t => t.name != "Armature").ToArray();
			// The Trap KOBox is placed on the enemy itself, so the knockout comes at once.
			Scenes.Box<KOBox>("Trap", at, Vector3.one);
		});
		Assert.True(Until(() => e == null, 1));
		Assert.True(parts.Length > 1);
		Assert.All(parts, t => Assert.True(t != null && t.parent == null && t.GetComponent<Rigidbody>() != null));
		Assert.Empty(Engine.errors);
	}

	// ---- weapons

	[Fact]
	public void BoomerangKnocksOutAnEnemyAndComesBack()
	{
		EnemyAI e = null;
		// Idle keeps the enemy standing at x 3 so the boomerang meets it.
		Level(() => { e = Scenes.Enemy(new Vector3(3, 1, 0)); e.myState = EnemyAI.EnemyState.Idle; });
		Host.Frames(1);
		// With one boomerang, a tap of throw sends it right. The count is 0 while it flies and
		// back to 1 once it has returned and been destroyed.
		P(1).numOfBoomerangs = 1;
		Fresh.Tap(KeyCode.LeftControl);
		Assert.True(P(1).throwBoomerang);
		Assert.True(Until(() => Find("boomerangObject(Clone)") != null, 2));
		Assert.Equal(0, P(1).numOfBoomerangs);
		BoomerangController b = Find("boomerangObject(Clone)").GetComponent<BoomerangController>();
		Assert.True(b.thrownRight);
		Assert.True(Until(() => e == null, 2));
		Assert.True(b.thrownLeft);
		// The knocked-out body falls apart: its loose part is debris for a while, and the explosion sounds.
		GameObject part = Find("body");
		Assert.NotNull(part.GetComponent<Rigidbody>());
		Assert.Equal(16, part.layer);
		Assert.True(Find("EnemyExplosionSound").audio.isPlaying);
		Assert.True(Until(() => b == null, 3));
		Assert.Equal(1, P(1).numOfBoomerangs);
		// Four seconds later the loose part is gone.
		Run(4);
		Assert.True(part == null);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void BoomerangDownsAMissileAndTurnsBack()
	{
		// This turret's missiles face left, toward player 1. The boomerang must down one within a
		// second and turn back, all before 2 s of game time.
		Level(() => Scenes.Turret(new Vector3(9, 1.2f, 0), false));
		Host.Frames(1);
		P(1).numOfBoomerangs = 1;
		Fresh.Tap(KeyCode.LeftControl);
		Assert.True(Until(() => Find("boomerangObject(Clone)") != null, 2));
		BoomerangController b = Find("boomerangObject(Clone)").GetComponent<BoomerangController>();
		MissileController m = Find("missile(Clone)").GetComponent<MissileController>();
		Assert.True(Until(() => m == null, 1));
		Assert.True(b.thrownLeft);
		Assert.True(Time.time < 2);
		Assert.NotNull(Find("Particles Sparks(Clone)"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void HammerArcsBreaksWhatItHitsAndBounces()
	{
		GameObject crate = null, block = null;
		Level(() =>
		{
			// Scenes.Crate returns a piece whose parent is the whole crate, and that parent is
			// what must be destroyed. The block is stretched to 6 units tall so it stands in the
			// hammer's path.
			crate = Scenes.Crate(new Vector3(2, 2, 0)).transform.parent.gameObject;
			block = Scenes.Block(new Vector3(3.5f, 3, 0)).gameObject;
			block.GetComponent<BoxCollider>().size = new Vector3(1, 6, 1);
		});
		Host.Frames(1);
		P(1).numOfHammers = 1;
		Fresh.Tap(KeyCode.LeftControl);
		Assert.True(Until(() => Find("hammerObject(Clone)") != null, 2));
		HammerController h = Find("hammerObject(Clone)").GetComponent<HammerController>();
		// y0 is the launch height. The hammer must be more than 0.5 above it when the crate
		// breaks, which shows an arc. It then bounces back left off the block, which turns off its
		// collider and shows its fragments.
		float y0 = h.transform.position.y;
		Assert.True(Until(() => crate == null, 1));
		Assert.True(h.transform.position.y > y0 + 0.5f);
		Assert.True(Until(() => h.thrownLeft, 1));
		Assert.False(block.collider.enabled);
		Assert.True(block.transform.Find("Fragments").gameObject.activeSelf);
		Assert.Equal(0, P(1).numOfHammers);
		Assert.Empty(Engine.errors);
	}

	// ---- pickups

	[Fact]
	public void PickupAddsItsItemAndClearsTheExclusiveOnes()
	{
		ItemPickups boomerang = null, shield = null;
		Level(() =>
		{
			// The boomerang pickup at x 1.5 is nearer to player 1 than the shield at x 3, so
			// walking right takes the boomerang first.
			boomerang = Scenes.Pickup(new Vector3(1.5f, 1, 0), ItemPickups.PickupType.Boomerang);
			shield = Scenes.Pickup(new Vector3(3, 1, 0), ItemPickups.PickupType.Shield);
		});
		Host.Frames(1);
		Assert.True(boomerang.transform.Find("boomerang").gameObject.activeSelf);
		Assert.False(boomerang.transform.Find("shield").gameObject.activeSelf);
		Assert.True(shield.transform.Find("shield").gameObject.activeSelf);
		// The two hammers show that taking a boomerang clears them. Taking the shield later clears
		// the boomerang, while the total counters keep counting.
		P(1).numOfHammers = 2;
		Assert.True(Hold(KeyCode.D, () => P(1).numOfBoomerangs == 1));
		Assert.Equal(0, P(1).numOfHammers);
		Assert.Equal(1, P(1).totalNumOfBoomerangs);
		Assert.True(Pulsing(1, "NumberOfProjectiles"));
		Assert.True(boomerang.audio.isPlaying);
		// A frame after the pickup, its children and its collider are gone, and within a second
		// the object itself is gone.
		Host.Frames(1);
		Assert.Empty(boomerang.transform.Cast<Transform>());
		Assert.Null(boomerang.GetComponent<BoxCollider>());
		Assert.NotNull(Find("Particles Pickup(Clone)"));
		Assert.True(Hold(KeyCode.D, () => P(1).numOfShields == 1));
		Assert.Equal(0, P(1).numOfBoomerangs);
		Assert.Equal(1, P(1).totalNumOfShields);
		Run(1);
		Assert.True(boomerang == null);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void StarBadgeSpinsAndCounts()
	{
		ItemPickups star = null;
		// Player 2 reaches the star at x -3 by walking left. Within 0.1 s it has spun past 10
		// degrees.
		Level(() => star = Scenes.Pickup(new Vector3(-3, 1, 0), ItemPickups.PickupType.Star));
		Run(0.1f);
		Assert.Equal("PickupBadge", star.tag);
		Assert.True(star.transform.eulerAngles.y > 10);
		Assert.True(Hold(KeyCode.LeftArrow, () => P(2).numOfBadges == 1));
		Assert.Equal(1, P(2).totalNumOfBadges);
		Assert.Equal(0, P(1).numOfBadges);
		Assert.True(Pulsing(2, "NumberOfBadgesScaler/NumberOfBadges"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void JetPackIsThereOnlyOnceTheGameIsCompleted()
	{
		// Without the GameHasBeenCompleted preference, the level has no jet-pack pickup at all.
		// The second start writes that preference between Fresh.Game and Host.Start so the level
		// sees it.
		Fresh.Start("Act1_Puzzle1");
		Host.Frames(1);
		Assert.Null(Find("JetPackPickup"));
		Fresh.Game();
		PlayerPrefs.SetInt("GameHasBeenCompleted", 1);
		Host.Start("Act1_Puzzle1");
		Assert.True(Hold(KeyCode.LeftArrow, () => P(2).myState == PlayerController.PlayerState.JetPack));
		Host.Frames(1);
		Assert.Null(Find("JetPackPickup/JetPack"));
		Assert.True(Find("Player2ControllerObject/PlayerObject/Player/Armature/hips/spine/JetPack").activeSelf);
		// With the jet pack worn, holding Up lifts player 2 above y 3 within 2 s. After another
		// 1.1 s the pickup object is gone.
		Assert.True(Hold(KeyCode.UpArrow, () => P(2).transform.position.y > 3, 2));
		Run(1.1f);
		Assert.Null(Find("JetPackPickup"));
		Assert.Empty(Engine.errors);
	}

	// ---- fliers, mini boss, turret

	[Fact]
	public void FlierNodeDropsAWalkerAndTurnsIt()
	{
		EnemyFlierAI f = null;
		Level(() =>
		{
			// The flier at height 4 meets the spawn node at x 10, drops a walker named Enemy and
			// turns left, as goLeft asks. It keeps its height to three decimals.
			f = Scenes.Flier(new Vector3(8, 4, 0));
			Scenes.Node(new Vector3(10, 4, 0), "spawn").goLeft = true;
		});
		Host.Frames(1);
		Assert.False(f.transform.Find("Spawn Objects").gameObject.activeSelf);
		Assert.True(f.transform.Find("EnemyObject/enemy flier").animation.IsPlaying("Fly"));
		Assert.True(Until(() => f.moveLeft, 3));
		Assert.Equal(4, f.transform.position.y, 3);
		// The dropped walker sits unparented at the scene root and falls until it is grounded.
		GameObject walker = Find("Enemy");
		Assert.Null(walker.transform.parent);
		Assert.True(Until(() => walker.GetComponent<CharacterController>().isGrounded, 3));
		Assert.True(Until(() => f.transform.position.x < 8, 3));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void BossFallStartsTheTally()
	{
		EnemyMiniBossAI boss = null;
		// The mini boss is idle and a boomerang knocks it out. That sets the static turnOffKOBoxes
		// and stops the camera music. On the next frame both players have completed the level, and
		// player 2 is in Victory.
		Level(() => { boss = Scenes.MiniBoss(new Vector3(3, 1.5f, 0)); boss.myState = EnemyAI.EnemyState.Idle; });
		Host.Frames(1);
		P(1).numOfBoomerangs = 1;
		Fresh.Tap(KeyCode.LeftControl);
		Assert.True(Until(() => boss == null, 3));
		Assert.True(EnemyMiniBossAI.turnOffKOBoxes);
		Assert.False(Find("Main Camera").audio.isPlaying);
		Host.Frames(1);
		Assert.True(P(1).playerCompletedLevel);
		Assert.True(P(2).playerCompletedLevel);
		Assert.Equal(PlayerController.PlayerState.Victory, P(2).myState);
		Assert.NotNull(Find("PostGameDelay"));
		// The post-game panel stays hidden through 4.5 s and is shown by 5.1 s, with
		// highestLevelReachedIndex at 2. After another 2.1 s, InGameGUI starts its post-game.
		Run(4.5f);
		Assert.False(LevelEnd.trPostGame.gameObject.activeSelf);
		Run(0.6f);
		Assert.True(LevelEnd.trPostGame.gameObject.activeSelf);
		Assert.Equal(2, GlobalGameVariables.highestLevelReachedIndex);
		Run(2.1f);
		Assert.True(Find("GameControllerObject").GetComponent<InGameGUI>().startPostGame);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void TurretFireEventLaunchesAMissile()
	{
		// The turrets at heights 6 and 8 fire left and right. Each missile is told apart by its
		// starting y, which it still has at 0.3 s.
		Level(() => { Scenes.Turret(new Vector3(3, 6, 0), false); Scenes.Turret(new Vector3(-3, 8, 0), true); });
		Run(0.3f);
		MissileController left = All("missile(Clone)").First(g => g.transform.position.y == 6).GetComponent<MissileController>();
		Assert.False(left.facingRight);
		Assert.True(All("missile(Clone)").Single(g => g.transform.position.y == 8).GetComponent<MissileController>().facingRight);
		Assert.Equal(0.3f, left.transform.localScale.x, 3);
		Assert.True(left.collider.isTrigger);
		// By 0.9 s there are six missiles in the scene, and the left one has flown from x 3 to
		// past x 2.
		Run(0.6f);
		Assert.Equal(6, All("missile(Clone)").Length);
		Assert.True(left.transform.position.x < 2);
		// Each missile bursts into sparks at the end of its life; the next volley follows the loop delay.
		Assert.True(Until(() => left == null, 2.5f));
		Assert.NotNull(Find("Particles Sparks(Clone)"));
		Assert.True(Until(() => All("missile(Clone)").Any(g => g.transform.position.x > 2.5f), 1));
		Assert.Empty(Engine.errors);
	}

	// ---- enemy weapons and hazards

	[Fact]
	public void MissileTakesAShieldBeforeItKnocksOut()
	{
		// The turret at x 3 fires at player 1. The first hit costs the one shield, plays the
		// shatter clip and spawns shield-break particles. A later missile, within a second, knocks
		// player 1 out.
		Level(() => Scenes.Turret(new Vector3(3, 1, 0), false));
		Host.Frames(1);
		P(1).numOfShields = 1;
		Assert.True(Until(() => P(1).numOfShields == 0, 1));
		Assert.NotEqual(KO, P(1).myState);
		PlayerAnimationAudioParticles paap = Find("Player1ControllerObject/PlayerObject/Player").GetComponent<PlayerAnimationAudioParticles>();
		Assert.Same(paap.shatter, paap.audio.clip);
		Assert.NotNull(Find("Particles Shield Break(Clone)"));
		Assert.True(Until(() => P(1).myState == KO, 1));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void BossRocketHomesInAndSpendsAShieldFirst()
	{
		// The mini boss at x -6 fires at player 2, whose shield is spent first. A spent rocket is
		// picked out by its hidden renderer, with its collider off and its explosion child
		// showing. Player 1 is never knocked out.
		Level(() => { Scenes.MiniBoss(new Vector3(-6, 2.2f, 0)).myState = EnemyAI.EnemyState.Idle; });
		Host.Frames(1);
		P(2).numOfShields = 1;
		Assert.True(Until(() => P(2).numOfShields == 0, 1));
		Assert.NotEqual(KO, P(2).myState);
		GameObject rocket = All("Missile(Clone)").First(r => !r.renderer.enabled);
		Assert.False(rocket.collider.enabled);
		Assert.True(rocket.transform.Find("particle explosion").gameObject.activeSelf);
		Assert.True(Until(() => P(2).myState == KO, 1));
		Assert.NotEqual(KO, P(1).myState);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void KOBoxKnocksOutPlayersAndEnemiesButNotAWinner()
	{
		KOBox pit = null, trap = null;
		EnemyAI e = null;
		Level(() =>
		{
			// The walker coming left from x 9 reaches the trap at x 7 first, so only the trap
			// reports a knockout. Player 1 then walks right into the pit at x 2.5.
			pit = Scenes.Box<KOBox>("Pit", new Vector3(2.5f, 1, 0), new Vector3(1, 2, 1));
			trap = Scenes.Box<KOBox>("Trap", new Vector3(7, 1, 0), new Vector3(1, 2, 1));
			e = Scenes.Enemy(new Vector3(9, 1, 0));
			e.moveRight = false;
			e.moveLeft = true;
		});
		Assert.True(Until(() => e == null, 3));
		Assert.True(trap.somethingIsKOed);
		Assert.False(pit.somethingIsKOed);
		Assert.True(Hold(KeyCode.D, () => P(1).myState == KO, 2));
		Assert.True(P(1).transform.position.x > 1);
		// A player marked as having completed the level is not knocked out, even with the trap
		// moved onto it.
		P(2).playerCompletedLevel = true;
		trap.transform.position = P(2).transform.position;
		Run(0.2f);
		Assert.NotEqual(KO, P(2).myState);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void SpikeStabsOnItsBeatAndKnocksOut()
	{
		SpikeStab s = null;
		// The spike rests at y -0.6 and rises one unit to 0.4. Player 1 is not knocked out at 0.4
		// s but goes down within the next half second, as the stab plays its sound.
		Level(() => s = Scenes.Spike(new Vector3(0.3f, -0.6f, 0), 1, 0.5f));
		Run(0.4f);
		Assert.Equal(-0.6f, s.transform.position.y, 3);
		Assert.NotEqual(KO, P(1).myState);
		Assert.True(Until(() => P(1).myState == KO, 0.5f));
		Assert.True(s.audio.isPlaying);
		Assert.True(Until(() => Math.Abs(s.transform.position.y - 0.4f) < 1e-4f, 0.5f));
		// It draws back at a tenth of its speed, then waits a second before the next stab.
		Run(1);
		// One second of drawing back takes it from 0.4 to -0.1, half a unit, so the stab itself
		// runs at 5 units a second. After the return it stays at -0.6 for 0.9 s and is moving
		// again by 1.1 s.
		Assert.Equal(-0.1f, s.transform.position.y, 1);
		Assert.True(Until(() => Math.Abs(s.transform.position.y + 0.6f) < 1e-4f, 1.5f));
		Run(0.9f);
		Assert.Equal(-0.6f, s.transform.position.y, 3);
		Run(0.2f);
		Assert.True(s.transform.position.y > -0.6f);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void BombsAndMinesKnockOutOrTakeAShield()
	{
		BombController first = null, second = null;
		MineController mine = null;
		Level(() =>
		{
			// Both bombs start above player 2 at x -1.5 with the same two settings, the second
			// three units higher. The first takes player 2's shield and is destroyed.
			first = Scenes.Bomb(new Vector3(-1.5f, 3, 0), -4, -5);
			second = Scenes.Bomb(new Vector3(-1.5f, 6, 0), -4, -5);
			mine = Scenes.Mine(new Vector3(1.8f, 1, 0));
		});
		Host.Frames(1);
		P(2).numOfShields = 1;
		Assert.True(Until(() => first == null, 1));
		Assert.Equal(0, P(2).numOfShields);
		Assert.NotEqual(KO, P(2).myState);
		Assert.True(Until(() => P(2).myState == KO, 1));
		// A bomb that knocks out falls on, until it passes its threshold.
		Assert.True(second != null);
		Assert.True(Until(() => second == null, 3));
		// The mine stays at x 1.8 until player 1 walks right into it, and it is gone a frame after
		// the knockout.
		Assert.Equal(1.8f, mine.transform.position.x, 3);
		Assert.True(Hold(KeyCode.D, () => P(1).myState == KO, 2));
		Host.Frames(1);
		Assert.True(mine == null);
		Assert.Empty(Engine.errors);
	}
}
