/*
 * Builds an Act level around the two players: the game controller with its input, settings and
 * GUI, a floor, the Level End trigger, a jetpack pickup, named particle templates, and the Main
 * Camera with its music, player camera and in-game HUD. Player and PlayerModel are internal, so
 * other scene builders can reuse them. Child makes a path of bones or parts under any object,
 * creating each missing step at local zero, and the enemy builders rely on it as well. The HUD and
 * menus are made of digit and label quads, and InGameGUIAssets gives InGameGUI arrays of fixed
 * sizes instead of sizing them through BlankArt.
 */
using UnityEngine;

/// <summary>
/// The Act levels: a floor, two players, the Level End a short walk to their right, a jetpack pickup to their left,
/// the game controller, the particle templates, and the Main Camera carrying the in-game GUI.
/// </summary>
public static partial class Scenes
{
	static partial void Level()
	{
		// First, so that its InputController loads the saved game before the other scripts awake.
		GameObject gc = Build.Obj("GameControllerObject");
		gc.AddComponent<InputController>();
		gc.AddComponent<GameSettings>();
		gc.AddComponent<ComponentController>();
		Build.Quad("Fog/FogPlane");
		InGameGUIAssets(gc.AddComponent<InGameGUI>());

		// The floor spans x from -20 to 40, and its top surface lies at y = 0.
		Build.Obj("Floor", new Vector3(10, -0.5f, 0)).AddComponent<BoxCollider>().size = new Vector3(60, 1, 4);
		// Both players start one unit above the floor top; player 2 stands 1.5 to the left of
		// player 1.
		Player(1).transform.position = new Vector3(0, 1, 0);
		Player(2).transform.position = new Vector3(-1.5f, 1, 0);
		// The box covers x from 3.5 to 5.5 and y from -1 to 5.
		BoxCollider end = Build.Obj("Level End", new Vector3(4.5f, 2, 0)).AddComponent<BoxCollider>();
		end.size = new Vector3(2, 6, 4);
		end.gameObject.AddComponent<LevelEnd>();

		// The jetpack sits at x = -5, behind both players.
		GameObject jet = Build.Obj("JetPackPickup", new Vector3(-5, 1, 0));
		jet.AddComponent<BoxCollider>().isTrigger = true;
		jet.AddComponent<AudioSource>();
		jet.AddComponent<JetPackPickup>().audioBadgePickup = Build.Clip("jetpack pickup");
		Build.Quad("JetPackPickup/JetPack");

		// Each name becomes a child of Particles called "Particles " plus the name; the two wheel
		// particles below carry no prefix.
		foreach (string p in new[] { "Run", "Landing", "Jump Trail", "Player KO", "Shield Break", "Hit Player", "Pickup", "Pickup Glow",
			"Shockwave", "Sparks", "Big Puff", "Bigger Puff" })
			Build.Obj("Particles/Particles " + p).AddComponent<ParticleSystem>();
		Build.Obj("Particles/BikeWheelParticle").AddComponent<ParticleSystem>();
		Build.Obj("Particles/TrainWheelParticle").AddComponent<ParticleSystem>();

		GameObject cam = Build.Obj("Main Camera", new Vector3(0, 2, -10));
		cam.AddComponent<Camera>();
		AudioSource music = cam.AddComponent<AudioSource>();
		GameMusic gm = cam.AddComponent<GameMusic>();
		// The chained assignment puts the same clip into GameMusic and into the looping source.
		gm.bgmGamePlay = music.clip = Build.Clip("bgm gameplay");
		music.loop = true;
		gm.bgmComplete = Build.Clip("bgm complete");
		gm.bgmGameOver = Build.Clip("bgm game over");
		cam.AddComponent<PlayerCamera>();
		// The GUI Camera is a child of Main Camera, and Hud hangs everything under it.
		Build.Obj("Main Camera/GUI Camera").AddComponent<Camera>();
		Hud("Main Camera/GUI Camera/InGameGUI/");
	}

	/// <summary>Player 1 or 2: the controller object (tag Player, CharacterController, PlayerController) and its model.</summary>
	internal static GameObject Player(int number)
	{
		// The name comes from the number: Player1ControllerObject or Player2ControllerObject.
		GameObject g = Build.Obj("Player" + number + "ControllerObject");
		g.tag = "Player";
		g.AddComponent<CharacterController>();
		g.AddComponent<PlayerController>();
		PlayerModel(g);
		return g;
	}

	/// <summary>
	/// PlayerObject/Player under a controller object: the armature, the held boomerang and hammer, shield and jetpack,
	/// the clips and sounds that PlayerAnimationAudioParticles looks up (runEdit steps with footstep events).
	/// </summary>
	internal static GameObject PlayerModel(GameObject controller)
	{
		GameObject model = Child(controller, "PlayerObject/Player");
		// hand extends the arm path, so building the hand also builds every bone along it.
		const string arm = "Armature/hips/spine/ribs/shoulder_R", hand = arm + "/upper_arm_R/forearm_R/hand_R";
		// Only the last bone of each path is moved; the bones made along the way stay at local
		// zero.
		Child(model, arm).transform.localPosition = new Vector3(0.3f, 0.4f, 0);
		Child(model, hand).transform.localPosition = new Vector3(0.2f, -0.2f, 0);
		Child(model, "Armature/hips/spine/ribs/neck/head").transform.localPosition = new Vector3(0, 0.8f, 0);
		Child(model, "Armature/hips/thigh_L/shin_L/tarsal_L").transform.localPosition = new Vector3(-0.2f, -0.9f, 0);
		Child(model, "Armature/hips/thigh_R/shin_R/tarsal_R").transform.localPosition = new Vector3(0.2f, -0.9f, 0);
		// Weapon returns the same object, so each controller goes on after its collider, sound
		// source and renderer.
		Weapon(Child(model, hand + "/boomerangObject")).AddComponent<BoomerangController>();
		Weapon(Child(model, hand + "/hammerObject")).AddComponent<HammerController>();
		Child(model, "shield").AddComponent<MeshRenderer>();
		Child(model, "Armature/hips/spine/JetPack").AddComponent<AudioSource>();
		model.AddComponent<MeshRenderer>();
		model.AddComponent<AudioSource>();

		// Build.Anim adds one blank clip for each name to a single Animation on the model.
		Animation a = Build.Anim(model, "idle", "idle_NPC", "crouch", "jump", "fall", "JumpDouble", "JumpTriple", "victory",
			"CarryPlayer", "CarriedPlayer", "boomerangIdle", "boomerangThrowEdit", "hammerIdle", "hammerThrowEdit", "KO");
		AnimationClip run = new AnimationClip();
		run.name = "runEdit";
		// The footstep events fire at 0.25 s and 0.75 s into runEdit, one for each foot.
		run.AddEvent(new AnimationEvent { time = 0.25f, functionName = "playLeftFootstepGrass" });
		run.AddEvent(new AnimationEvent { time = 0.75f, functionName = "playRightFootstepGrass" });
		a.AddClip(run, "runEdit");

		PlayerAnimationAudioParticles paap = model.AddComponent<PlayerAnimationAudioParticles>();
		paap.footstepGrass = Build.Clip("footstep grass");
		paap.footstepMetal = Build.Clip("footstep metal");
		paap.footstepCarpet = Build.Clip("footstep carpet");
		paap.footstepJumpGrass = Build.Clip("footstep jump");
		paap.caught = Build.Clip("caught");
		paap.boing = Build.Clip("boing");
		paap.hitHead = Build.Clip("hit head");
		paap.shatter = Build.Clip("shatter");
		return model;
	}

	/// <summary>A held weapon: what its controller takes (a sphere collider, a sound source) and its art.</summary>
	static GameObject Weapon(GameObject g)
	{
		// Each held weapon is tagged Projectile.
		g.tag = "Projectile";
		g.AddComponent<MeshRenderer>();
		g.AddComponent<SphereCollider>().radius = 0.3f;
		g.AddComponent<AudioSource>();
		return g;
	}

	/// <summary>The child at a path of names under an object, made if missing.</summary>
	static GameObject Child(GameObject parent, string path)
	{
		Transform t = parent.transform;
		foreach (string name in path.Split('/'))
		{
			// Transform.Find looks only at direct children here, since each step is a single name.
			Transform next = t.Find(name);
			if (next == null)
			{
				next = new GameObject(name).transform;
				next.parent = t;
				// A newly made step starts at its parent's origin; callers set positions
				// afterwards.
				next.localPosition = Vector3.zero;
			}
			t = next;
		}
		return t.gameObject;
	}

	/// <summary>The HUD, pause, game-over and level-complete menus, each digit a quad; the score and item counters pulse.</summary>
	static void Hud(string gui)
	{
		// The timer shows three digits of seconds.
		foreach (string d in new[] { "1s", "10s", "100s" }) Build.Quad(gui + "Timer/Seconds" + d);
		for (int p = 1; p <= 2; p++)
		{
			string hud = gui + "Player" + p + "/";
			// Player 1's panel is at x = -4 and player 2's at x = 4, both at y 2.5 and depth 8.
			Build.Obj(gui + "Player" + p, new Vector3(p == 1 ? -4 : 4, 2.5f, 8));
			foreach (string d in new[] { "1s", "10s", "100s", "1000s", "10000s" })
			{
				// Only the Score digits pulse; the AddToScore and Level Score digits are plain
				// quads.
				Pulse(Build.Quad(hud + "Score/" + d));
				Build.Quad(hud + "AddToScore/" + d);
				Build.Quad(hud + "Level Score/" + d);
			}
			Build.Quad(hud + "AddToScore/PlusScaler/Plus");
			Pulse(Build.Quad(hud + "NumberOfBadgesScaler/NumberOfBadges"));
			Pulse(Build.Quad(hud + "NumberOfProjectiles"));
			foreach (string e in new[] { "hammer", "boomerang", "shield", "shield/Shield Glow" }) Build.Quad(hud + "Equip/pickups/" + e);
		}
		// The pause menu offers continue, retry, chapter and quit; the game-over menu lacks
		// continue, and the complete menu has next in place of quit.
		Build.Quad(gui + "PauseMenuObject/paused");
		MenuButton(gui + "PauseMenuObject/btn continue", Button.Continue);
		MenuButton(gui + "PauseMenuObject/btn retry", Button.Retry);
		MenuButton(gui + "PauseMenuObject/btn chapter", Button.Chapter);
		MenuButton(gui + "PauseMenuObject/btn quit", Button.Quit);
		Build.Quad(gui + "GameOverMenuObject/gameover");
		MenuButton(gui + "GameOverMenuObject/btn retry", Button.Retry);
		MenuButton(gui + "GameOverMenuObject/btn chapter", Button.Chapter);
		MenuButton(gui + "GameOverMenuObject/btn quit", Button.Quit);
		Build.Quad(gui + "CompleteMenuObject/complete");
		MenuButton(gui + "CompleteMenuObject/btn retry", Button.Retry);
		MenuButton(gui + "CompleteMenuObject/btn chapter", Button.Chapter);
		MenuButton(gui + "CompleteMenuObject/btn next", Button.Next);
	}

	static void Pulse(GameObject g)
	{
		// Build.Anim reuses an Animation already on the object and adds the clip to it.
		Build.Anim(g, "Scale Up Then Down");
		g.AddComponent<GUISprite>();
	}

	static void MenuButton(string path, Button b) { Build.Quad(path).AddComponent<InGameButton>().myButton = b; }

	/// <summary>Blank art in every field InGameGUI indexes in a level: ten digits, signs, and two looks (focused, not) per label.</summary>
	static void InGameGUIAssets(InGameGUI igg)
	{
		// The array lengths are fixed here: ten digits, four symbols, three for each of the
		// game-over and pause textures, and two for each button label.
		igg.num = Build.Texs("num", 10);
		igg.sym = Build.Texs("sym", 4);
		// The GUI material is blank and has no texture.
		igg.matGUI = new Material();
		igg.sfxBtnHighLight = Build.Clip("button highlight");
		igg.sfxBtnMouseEnter = Build.Clip("button press");
		igg.sfxScoreUpdate = Build.Clip("score update");
		igg.texGameOver = Build.Texs("gameover", 3);
		igg.texPauseMenu = Build.Texs("paused", 3);
		igg.texContinueEng = Build.Texs("continueEng", 2);
		igg.texContinueBrPor = Build.Texs("continueBrPor", 2);
		igg.texContinueSpa = Build.Texs("continueSpa", 2);
		igg.texRetryEng = Build.Texs("retryEng", 2);
		igg.texRetryBrPor = Build.Texs("retryBrPor", 2);
		igg.texRetrySpa = Build.Texs("retrySpa", 2);
		igg.texChapterEng = Build.Texs("chapterEng", 2);
		igg.texChapterBrPor = Build.Texs("chapterBrPor", 2);
		igg.texChapterSpa = Build.Texs("chapterSpa", 2);
		igg.texNextEng = Build.Texs("nextEng", 2);
		igg.texNextBrPor = Build.Texs("nextBrPor", 2);
		igg.texNextSpa = Build.Texs("nextSpa", 2);
		igg.quitEng = Build.Texs("quitEng", 2);
		igg.quitBrPor = Build.Texs("quitBrPor", 2);
		igg.quitSpa = Build.Texs("quitSpa", 2);
		// The complete labels are single textures, not pairs.
		igg.texCompleteEng = Build.Tex("completeEng");
		igg.texCompleteBrPor = Build.Tex("completeBrPor");
		igg.texCompleteSpa = Build.Tex("completeSpa");
	}
}
