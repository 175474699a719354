/*
 * Exercises level objects and scenery by building each into a named level through a scene-builder
 * callback, stepping frames and asserting on positions, colliders, audio, particles and meshes.
 * Level installs the callback and loads the level, Run turns seconds into a frame count, and
 * Player, Camera and Obj place the tagged or named objects the components look for. Every test
 * ends by asserting that Engine.errors is empty, so anything recorded there during a frame fails
 * the test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Level objects and scenery, each built as a scene holds it and run through the frame loop.</summary>
public class LevelObjectTests
{
	/// <summary>A fresh game that loads the named level from build, so every Awake waits for the whole scene.</summary>
	static void Level(string name, Action build)
	{
		Fresh.Game();
		Engine.Reset();
		// A fixed seed makes random choices, such as the side a debris piece falls on, repeat from
		// run to run.
		UnityEngine.Random.InitState(1);
		// The builder ignores the level name, so the same build serves any later Engine.LoadLevel.
		// For this reason the fog test's builder checks Application.loadedLevelName itself.
		Engine.sceneBuilder = n => build();
		Engine.LoadLevel(name);
	}

	static GameObject Obj(string path, float x = 0, float y = 0, float z = 0) { return Build.Obj(path, new Vector3(x, y, z)); }

	/// <summary>
	/// Rounding to whole frames is why tests bracket a delay, for example Run(0.45f) to stay short
	/// of half a second and Run(0.55f) to pass it.
	/// </summary>
	static void Run(float seconds) { Host.Frames((int)Math.Round(seconds / Time.frameStep)); }

	/// <summary>A player (or enemy) as the level objects touch it: tagged, moved by a CharacterController.</summary>
	static CharacterController Player(float x, float y, string tag = "Player")
	{
		GameObject g = new GameObject(tag);
		g.tag = tag;
		g.transform.position = new Vector3(x, y, 0);
		CharacterController cc = g.AddComponent<CharacterController>();
		cc.radius = 0.4f;
		return cc;
	}

	/// <summary>The level camera with its music, framing two players whose controllers wait unstarted (it reads only their state and place).</summary>
	static PlayerCamera Camera(float x, float y)
	{
		foreach (string n in new[] { "Player1ControllerObject", "Player2ControllerObject" }) Obj(n, x, y).AddComponent<PlayerController>().enabled = false;
		GameObject cam = Obj("Main Camera", x, y, -20);
		cam.AddComponent<Camera>();
		cam.AddComponent<AudioSource>();
		// The clip is set here so the victory test can check, by reference, that this exact clip
		// is the one playing.
		cam.AddComponent<GameMusic>().bgmComplete = Build.Clip("complete");
		return cam.AddComponent<PlayerCamera>();
	}

	static List<GameObject> Children(GameObject g) { return g.transform.Cast<Transform>().Select(t => t.gameObject).ToList(); }

	// ---- level objects

	static GameObject Opened(DoorSwitch s) { return s.transform.Find("NodeParticle/Particles Door Switch Opened").gameObject; }

	static Color Tint(DoorExit de, string light) { return de.transform.Find(light).renderer.material.GetColor("_TintColor"); }

	[Fact]
	public void GateOpensAfterTheLastSwitch()
	{
		DoorExit gate = null;
		DoorSwitch s1 = null, s2 = null;
		CharacterController p = null;
		Level("Act1_Puzzle1", () =>
		{
			gate = Scenes.Gate(new Vector3(20, 0, 0));
			s1 = Scenes.Switch(Vector3.zero);
			s2 = Scenes.Switch(new Vector3(10, 0, 0));
			p = Player(-5, 0);
		});
		Color red = new Color(1, 0.05f, 0, 1), green = new Color(0.1f, 1, 0.2f, 1);
		// One frame lets the gate set its lamps before any switch is touched, and the bottom lamp
		// starts red.
		Host.Frames(1);
		Assert.Equal(red, Tint(gate, "Light Bottom"));
		Assert.False(Opened(s1).activeSelf);

		// The first switch lights the bottom lamp once its open animation is 60 % through; a second touch counts nothing.
		p.transform.position = s1.transform.position;
		Run(0.7f);
		Assert.Equal(green, Tint(gate, "Light Bottom"));
		Assert.Equal(red, Tint(gate, "Light Top"));
		// Stepping off and back on touches s1 a second time. The gate's collider is still enabled
		// afterwards, so that touch opened nothing.
		p.transform.position = new Vector3(-5, 0, 0);
		Host.Frames(1);
		p.transform.position = s1.transform.position;
		Run(1);
		Assert.True(gate.collider.enabled);
		// After s1 is used, its locked particles stop looping and its opened particles are
		// switched on.
		Assert.False(s1.transform.Find("NodeParticle/Particles Door Switch Locked").particleSystem.loop);
		Assert.True(Opened(s1).activeSelf);

		// The second switch is the last one. It lights the top lamp, turns off the gate's blocking
		// collider and plays OpenGate with sfxOpen.
		p.transform.position = s2.transform.position;
		Run(0.7f);
		Assert.Equal(green, Tint(gate, "Light Top"));
		Assert.False(gate.collider.enabled);
		Assert.True(gate.animation.IsPlaying("OpenGate"));
		Assert.Same(gate.sfxOpen, gate.audio.clip);
		// Unlike s1, which was checked after 1.7 s, s2's opened particles are not yet on at 0.7 s.
		Assert.False(Opened(s2).activeSelf);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AddedGateHoldsPlayersBackUntilTheSwitchesAddedWithItAreOn()
	{
		Fresh.Start("Act1_Puzzle1");
		// Placed before the next frame, the switches count for the gate before it first checks, and each teleporter
		// end finds the other when it wakes.
		foreach (string a in new[] { "gate 3 1", "switch 1 0.5", "switch -3 0.5", "teleporter 20 1 positive", "teleporter 30 1 negative" })
			Host.Command("add", a);
		Transform p1 = GameObject.Find("Player1ControllerObject").transform;
		// With D held for a second, player 1 ends between x 1.9 and 2.05, stopped short of the
		// gate at x 3.
		Input.SetKey(KeyCode.D, true);
		Run(1);
		Assert.InRange(p1.position.x, 1.9f, 2.05f);
		// After LeftArrow is held for half a second and released, player 1, with D still held,
		// gets past x 2.5, so the added gate has opened.
		Input.SetKey(KeyCode.LeftArrow, true);
		Run(0.5f);
		Input.SetKey(KeyCode.LeftArrow, false);
		Run(1);
		Assert.True(p1.position.x > 2.5f);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AddRefusesAnUnknownKindWordOrPlaceAndPlacesNothing()
	{
		Fresh.Start("Act1_Puzzle1");
		// Each string is wrong in one way: an unknown kind, an unknown direction word, a place
		// that is not a number, and a missing coordinate.
		foreach (string a in new[] { "dragon 1 1", "enemy 1 1 up", "enemy one 1", "enemy 1" })
			Assert.Throws<ArgumentException>(() => Host.Command("add", a));
		Host.Frames(1);
		// No object named Enemy exists after a frame, so no failed add left anything behind.
		Assert.Null(GameObject.Find("Enemy"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void Act4Puzzle2SwitchFindsItsGateUnderForegroundTop()
	{
		DoorExit gate = null;
		CharacterController p = null;
		Level("Act4_Puzzle2", () =>
		{
			gate = Scenes.Gate(new Vector3(20, 0, 0));
			Scenes.Switch(Vector3.zero);
			p = Player(-5, 0);
		});
		Host.Frames(1);
		// The single switch is also the last one, so standing on it for 0.7 s must find the gate
		// and open it.
		p.transform.position = Vector3.zero;
		Run(0.7f);
		Assert.False(gate.collider.enabled);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void TeleporterSendsPlayersAndEnemiesPastItsPartner()
	{
		CharacterController p = null, e = null;
		GameObject rock = null;
		Level("Act1_Puzzle1", () =>
		{
			Scenes.TeleporterEnd(new Vector3(10, 0, 0), true);
			Scenes.TeleporterEnd(new Vector3(-10, 0, 0), false);
			p = Player(10, 1);
			e = Player(-10, -1, "Enemy");
			rock = Obj("Rock", 10);
			rock.AddComponent<BoxCollider>();
		});
		// The player starts at the positive end at x 10 and lands one unit past the partner at x
		// -9, keeping its y of 1. The enemy does the same from x -10 to x 9.
		Host.Frames(3);
		Assert.Equal(new Vector3(-9, 1, 0), p.transform.position);
		Assert.Equal(new Vector3(9, -1, 0), e.transform.position);
		// The rock has only a BoxCollider and no CharacterController, and it is not sent.
		Assert.Equal(10, rock.transform.position.x);
		Assert.False(Build.Find("Teleporters/Teleporter Positive").renderer.enabled);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void PlatformCarriesItsRiderAndTurnsAtItsBounds()
	{
		MovingPlatforms mp = null, lift = null;
		CharacterController p = null;
		Level("Act1_Puzzle1", () =>
		{
			mp = Scenes.Platform(Vector3.zero, false);
			mp.maxPosX = 3;
			p = Player(1, 1.4f);
			// A lift that waits half a second, rises and halts at its first bound.
			lift = Scenes.Platform(new Vector3(50, 0, 0), true);
			lift.maxPosY = 1;
			lift.moveDelayTime = 0.5f;
			lift.pingPong = false;
		});
		// In 0.25 s the platform moves 1.5 and the rider, now its child, keeps its offset of 1 at
		// x 2.5. The lift is still waiting out its half-second delay.
		Run(0.25f);
		Assert.Same(mp.transform, p.transform.parent);
		Assert.Equal(1.5f, mp.transform.position.x, 3);
		Assert.Equal(2.5f, p.transform.position.x, 3);
		Assert.Equal(0, lift.transform.position.y);
		// By 0.55 s the platform has reached its bound of 3 within a frame's travel and turned,
		// with moveLeft set.
		Run(0.3f);
		Assert.True(mp.moveLeft);
		Assert.InRange(mp.transform.position.x, 2.8f, 3.11f);
		Assert.Equal(mp.transform.position.x + 1, p.transform.position.x, 3);
		// A rider that steps off is no longer carried.
		p.Move(new Vector3(5, 0, 0));
		Host.Frames(1);
		Assert.Null(p.transform.parent);
		float x = p.transform.position.x;
		Run(0.25f);
		Assert.Equal(x, p.transform.position.x);
		// By about 2 s the lift has risen to its bound of 1. With pingPong off it then stays
		// there, and being a vertical lift it never moves off x 50.
		Run(1);
		float top = lift.transform.position.y;
		Assert.InRange(top, 1, 1.11f);
		Run(1);
		Assert.Equal(top, lift.transform.position.y);
		Assert.Equal(50, lift.transform.position.x);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void SimpleMoveWaitsThenStopsPastItsTarget()
	{
		SimpleMove sm = null;
		Level("Act1_Puzzle1", () => sm = Scenes.GateBlock(Vector3.zero));
		// At 0.45 s the block is still waiting. Its GateSwitch child is turned so that its right
		// axis points down.
		Run(0.45f);
		Assert.Equal(0, sm.transform.position.x);
		Assert.Equal(Vector3.down, sm.transform.Find("GateSwitch").rotation * Vector3.right);
		// By 1.95 s the block has gone to between x -2.06 and -2 and then stays there.
		Run(1.5f);
		float x = sm.transform.position.x;
		Assert.InRange(x, -2.06f, -2);
		Run(0.5f);
		Assert.Equal(x, sm.transform.position.x);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void FallingBlockWaitsForAGroundedPlayer()
	{
		DestructionTimer landed = null, jumped = null, timed = null;
		CharacterController p = null;
		Level("Act1_Puzzle1", () =>
		{
			landed = Scenes.FallingBlock(Vector3.zero, true, false);
			jumped = Scenes.FallingBlock(new Vector3(10, 0, 0), true, false);
			timed = Scenes.FallingBlock(new Vector3(20, 0, 0), false, true);
			p = Player(0, 5);
			Player(10, 1.5f);
		});
		// Falling 4 lands p on the first block and leaves it grounded. The player at x 10 is never
		// moved, so it is never grounded.
		p.Move(new Vector3(0, -4, 0));
		Assert.True(p.isGrounded);
		// At 0.9 s nothing has fallen and the timed block still exists. By 2.4 s the block p
		// landed on has dropped below -0.5, the one without a grounded player stays at 0, and the
		// timed block is inactive.
		Run(0.9f);
		Assert.Equal(0, landed.transform.position.y);
		Assert.True(timed.gameObject.activeSelf);
		Run(1.5f);
		Assert.True(landed.transform.position.y < -0.5f);
		Assert.Equal(0, jumped.transform.position.y);
		Assert.False(timed.gameObject.activeSelf);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void BrokenBlockShowsItsFragments()
	{
		DestructableBlock block = null;
		Level("Act1_Puzzle1", () => block = Scenes.Block(Vector3.zero));
		Host.Frames(1);
		GameObject fragments = block.transform.Find("Fragments").gameObject;
		Assert.False(fragments.activeSelf);
		// As a boomerang or hammer does when it hits a Breakable.
		block.breakBlock();
		// One frame after breakBlock, the fragments show, the block's collider and renderer are
		// off, and sfxBreak plays.
		Host.Frames(1);
		Assert.True(fragments.activeSelf);
		Assert.False(block.collider.enabled);
		Assert.False(block.renderer.enabled);
		Assert.True(block.audio.isPlaying);
		Assert.Same(block.sfxBreak, block.audio.clip);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void WheelSpinsRaisingDustUntilItStops()
	{
		Wheel w = null, late = null;
		Level("Act1_Puzzle1", () =>
		{
			// The wheels clone these particle objects under their own parent.
			Obj("Particles/BikeWheelParticle").AddComponent<ParticleSystem>();
			Obj("Particles/TrainWheelParticle").AddComponent<ParticleSystem>();
			w = Scenes.TrainWheel(new Vector3(5, 0, 0));
			late = Scenes.TrainWheel(new Vector3(25, 0, 0));
			w.enableSparks = w.stopWheelAfterDelay = true;
			w.stopWheelDelay = 1;
			// Staggered by x: this one's sound starts after 25 / 50 s.
			late.offsetWheelAudioAndRotation = true;
		});
		// After six frames the first wheel has turned to -100 degrees about z and plays its sound.
		// The staggered wheel is still silent.
		Host.Frames(6);
		Assert.Equal(Quaternion.Euler(0, 0, -100) * Vector3.right, w.transform.rotation * Vector3.right);
		Assert.True(w.audio.isPlaying);
		Assert.False(late.audio.isPlaying);
		// The dust clone sits 0.8 below the wheel and 1 nearer the camera.
		GameObject dust = w.transform.parent.Find("BikeWheelParticle(Clone)").gameObject;
		Assert.Equal(new Vector3(5, -0.8f, -1), dust.transform.position);
		Run(1);
		Assert.NotNull(w.transform.parent.Find("TrainWheelParticle(Clone)"));
		Assert.True(late.audio.isPlaying);
		// With stopWheelDelay at 1, the wheel has stopped by now. Its rotation stays fixed over
		// ten more frames, its dust stops looping with a 0.5 s lifetime, and its sound ends.
		Quaternion stopped = w.transform.rotation;
		Host.Frames(10);
		Assert.Equal(stopped * Vector3.right, w.transform.rotation * Vector3.right);
		Assert.False(dust.particleSystem.loop);
		Assert.Equal(0.5f, dust.particleSystem.startLifetime);
		Assert.False(w.audio.isPlaying);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void OneWayLedgeLetsPlayersUpAndCatchesThemFromAbove()
	{
		MeshCollider mesh = null;
		CharacterController p = null, e = null;
		Level("Act1_Puzzle1", () =>
		{
			mesh = Scenes.Ledge(Vector3.zero).GetComponent<MeshCollider>();
			p = Player(0, -1.5f);
			e = Player(30, 0, "Enemy");
		});
		Host.Frames(1);
		// The ledge's mesh stays off while the player is below it, so moving up 3 from -0.5 passes
		// straight through to 2.5.
		Assert.False(mesh.enabled);
		p.Move(Vector3.up);
		Host.Frames(1);
		Assert.False(mesh.enabled);
		p.Move(new Vector3(0, 3, 0));
		Assert.Equal(2.5f, p.transform.position.y, 3);
		Host.Frames(1);
		// Once the player is above the ledge at 1.7, the mesh turns on. Moving down 2 then stops
		// grounded at 1.5 instead of 0.
		p.Move(new Vector3(0, -0.8f, 0));
		Host.Frames(1);
		Assert.True(mesh.enabled);
		p.Move(new Vector3(0, -2, 0));
		Assert.True(p.isGrounded);
		Assert.Equal(1.5f, p.transform.position.y, 3);
		// Any enemy turns the ledge solid, even from below.
		p.transform.position = new Vector3(0, 5, 0);
		Host.Frames(1);
		p.transform.position = new Vector3(0, -0.5f, 0);
		Host.Frames(1);
		Assert.False(mesh.enabled);
		e.transform.position = new Vector3(0, -0.5f, 0);
		Host.Frames(1);
		Assert.True(mesh.enabled);
		// A player coming from below leaves it solid while an enemy is on it, and not once the enemy has gone.
		foreach (float enemyX in new float[] { 0, 30 })
		{
			e.transform.position = new Vector3(enemyX, -0.5f, 0);
			p.transform.position = new Vector3(0, 5, 0);
			Host.Frames(1);
			p.transform.position = new Vector3(0, -0.5f, 0);
			Host.Frames(1);
			Assert.Equal(enemyX == 0, mesh.enabled);
		}
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void OneWayPlatformPartTurnsItsParentColliderOff()
	{
		BoxCollider solid = null;
		Level("Act1_Puzzle1", () =>
		{
			// Both player controller objects are placed because the part looks for them. One frame
			// later, the parent's BoxCollider is off.
			Obj("Player1ControllerObject");
			Obj("Player2ControllerObject");
			solid = Scenes.OneWayPlatform(Vector3.zero).transform.parent.GetComponent<BoxCollider>();
		});
		Host.Frames(1);
		Assert.False(solid.enabled);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void InstancerAddsThreeTurnedCopiesToEachSteelPlatform()
	{
		GameObject steel = null, other = null;
		Level("Act1_Puzzle1", () =>
		{
			Scenes.SteelPlatform(new Vector3(3, 2, 0));
			steel = GameObject.Find("SolidSteelPlatform");
			other = Obj("WoodPlatform");
			other.tag = "Environment";
		});
		Host.Frames(1);
		// The copies share the steel platform's position and are turned 90 degrees about x, then
		// 90 and -90 about y. The wood platform, though tagged Environment, gets no copies.
		List<GameObject> copies = Children(steel);
		Assert.Equal(3, copies.Count);
		Vector3[] turns = { new Vector3(90, 0, 0), new Vector3(0, 90, 0), new Vector3(0, -90, 0) };
		for (int i = 0; i < 3; i++)
		{
			Assert.Equal(steel.transform.position, copies[i].transform.position);
			Assert.Equal(Quaternion.Euler(turns[i]) * Vector3.forward, copies[i].transform.rotation * Vector3.forward);
		}
		Assert.Empty(Children(other));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ReplacementSpawnsABlockSizedToEachModel()
	{
		Level("Act1_Puzzle1", () =>
		{
			Scenes.Replacement(new Vector3(0, 3, 0));
			Obj("Platforms/Row/SolidPlatformModel", 6).transform.localScale = new Vector3(4, 2, 1);
		});
		Host.Frames(1);
		// Two blocks are expected: one for the replacement at (0, 3, 0) and one for the model at x
		// 6.
		List<GameObject> blocks = GameObject.FindGameObjectsWithTag("Untagged").Where(g => g.name == "BaseBlock(Clone)").ToList();
		Assert.Equal(2, blocks.Count);
		// Each block stands at its model; the plane's corners (half a unit out) move out by half the model's x and y scale.
		Vector3[] at = { new Vector3(0, 3, 0), new Vector3(6, 0, 0) };
		// For the model scaled (4, 2, 1), the x corner is 0.5 + 4 / 2 = 2.5 and the z corner is
		// 0.5 + 2 / 2 = 1.5. The uv takes the same values.
		float[][] half = { new[] { 2.5f, 1f }, new[] { 2.5f, 1.5f } };
		for (int i = 0; i < 2; i++)
		{
			Mesh m = blocks[i].GetComponent<MeshFilter>().mesh;
			Assert.Equal(new Vector3(half[i][0], 0, half[i][1]), m.vertices[0]);
			Assert.Equal(new Vector3(-half[i][0], 0, -half[i][1]), m.vertices[1]);
			Assert.Equal(new Vector2(half[i][0], half[i][1]), m.uv[0]);
			Assert.Equal(at[i], blocks[i].transform.position);
		}
		// The prefab's own mesh keeps its 0.5 corner, so resizing changed only the spawned blocks.
		Assert.Equal(new Vector3(0.5f, 0, 0.5f), Build.Find("BaseObjects/BaseBlock").GetComponent<MeshFilter>().mesh.vertices[0]);
		Assert.Empty(Engine.errors);
	}

	// ---- scenery

	[Fact]
	public void ParallaxLayersFollowTheCamera()
	{
		GameObject cam = null;
		string[] backgrounds = { "Background", "Slider Background" };
		Level("Act1_Puzzle1", () =>
		{
			cam = Obj("Main Camera", 10, 4, -20);
			Scenes.Background(new Vector3(0, 0, 30), false);
			Scenes.Background(new Vector3(0, 0, 30), true);
		});
		Host.Frames(1);
		// The expected layer positions are the camera's new (20, -2) scaled by 0.15, 0.45 and 0.6,
		// with z kept at 30. Both the plain and the slider background give the same result.
		cam.transform.position = new Vector3(20, -2, -20);
		Host.Frames(1);
		foreach (string bg in backgrounds)
		{
			Transform t = Build.Find(bg).transform;
			Assert.Equal(new Vector3(3, -0.3f, 30), t.Find("Layer 1").position);
			Assert.Equal(new Vector3(9, -0.9f, 30), t.Find("Layer 2").position);
			Assert.Equal(new Vector3(12, -1.2f, 30), t.Find("Layer 3").position);
		}
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void SliderScrollsLeftAndWrapsBack()
	{
		Slider s = null;
		Level("Act1_Puzzle1", () => { s = Scenes.Strip(Vector3.zero, Slider.ScrollDirection.Left); s.nHorDist = 1; });
		float lowest = 0, last = 0;
		int wraps = 0;
		// A frame where x rises counts as a wrap. The lowest x seen shows how far the strip slides
		// before it wraps.
		for (int i = 0; i < 60; i++)
		{
			Host.Frames(1);
			float x = s.transform.position.x;
			if (x > last) wraps++;
			lowest = Math.Min(lowest, x);
			last = x;
		}
		// Speed 10 over twice the distance set: down to -2, then back up by 2.
		Assert.InRange(lowest, -2.17f, -1.83f);
		Assert.InRange(wraps, 4, 5);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void SliderWaitsForItsDelayAndStopsAtItsTime()
	{
		Slider s = null;
		Level("Act1_Puzzle1", () =>
		{
			s = Scenes.Strip(Vector3.zero, Slider.ScrollDirection.Down);
			s.nScrollSpeed = 1;
			s.delaySlide = s.stopSliding = true;
			s.slideDelayTime = 0.5f;
			s.slideStopTime = 1;
		});
		// At speed 1, the strip waits half a second and then slides until the stop time of 1 s,
		// which leaves it near -0.5. It stays there afterwards.
		Run(0.45f);
		Assert.Equal(0, s.transform.position.y);
		Run(0.6f);
		float y = s.transform.position.y;
		Assert.InRange(y, -0.52f, -0.48f);
		Run(1);
		Assert.Equal(y, s.transform.position.y);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void CloudsDriftAndTheSunLosesItsCookieInAct3()
	{
		Transform cloud = null;
		Light sun = null;
		Level("Act3_Puzzle1", () =>
		{
			cloud = Scenes.SkyCloud(new Vector3(3, 8, 0), false).transform;
			sun = Scenes.SkyCloud(Vector3.zero, true).GetComponent<Light>();
		});
		// Over 3 s the cloud moves between 0.05 and 0.5 in x and keeps y 8. In Act 3 the sun has
		// no cookie and a shadow strength of 0.75.
		Run(3);
		// It eases slowly away from its start.
		Assert.InRange(Math.Abs(cloud.localPosition.x - 3), 0.05f, 0.5f);
		Assert.Equal(8, cloud.localPosition.y);
		Assert.Null(sun.cookie);
		Assert.Equal(0.75f, sun.shadowStrength);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void FogFollowsTheCameraView()
	{
		Level("Act1_Puzzle1", () =>
		{
			Camera(10, 4);
			Obj("Background/Fog").transform.localScale = new Vector3(3, 3, 3);
			Obj("Background/Fog/FogPlane");
			Obj("Level Components").AddComponent<ComponentController>();
		});
		Host.Frames(2);
		Transform fog = GameObject.Find("FogPlane").transform;
		Assert.NotNull(fog.GetComponent<Fog>());
		// The fog's parent scale of 3 is reset to one. The plane sits at the camera's x and y,
		// 0.55 along z.
		Assert.Equal(Vector3.one, fog.parent.localScale);
		Assert.Equal(new Vector3(10, 4, 0.55f), fog.position);
		// The view at the fog's depth, 20.55 in front of the camera, halved by the plane's mesh.
		float h = 2 * 20.55f * Mathf.Tan(30 * Mathf.Deg2Rad);
		Assert.Equal(new Vector3(h * Screen.width / Screen.height, h, 1) * 0.5f, fog.localScale);

		// With both players moved to x 20, the camera follows to within 0.1 in 3 s, and the fog
		// keeps to its x.
		foreach (string n in new[] { "Player1ControllerObject", "Player2ControllerObject" }) GameObject.Find(n).transform.position = new Vector3(20, 4, 0);
		Run(3);
		Transform cam = GameObject.Find("Main Camera").transform;
		Assert.InRange(cam.position.x, 19.9f, 20);
		Assert.Equal(cam.position.x, fog.position.x, 2);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void FogSitsFurtherBackInActs3And4AndIsLeftOutOfCutScenes()
	{
		Level("Cut-Scene", () =>
		{
			// The cut scene gets no fog plane, and a frame there must pass with no errors. In Act
			// 3 the plane sits 2 further back than the 0.55 seen in Act 1.
			if (Application.loadedLevelName != "Cut-Scene") Obj("Background/Fog/FogPlane");
			Obj("Level Components").AddComponent<ComponentController>();
		});
		Host.Frames(1);
		Engine.LoadLevel("Act3_Puzzle1");
		Host.Frames(1);
		Assert.Equal(2.55f, GameObject.Find("FogPlane").transform.position.z, 3);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void CloudSpawnerRaisesCloudsUntilTheyPassTheFog()
	{
		CloudSpawner cs = null;
		Level("Act1_Puzzle1", () =>
		{
			Camera(0, 0);
			cs = Scenes.Clouds(Vector3.zero);
			cs.startSpawnDelay = 0.5f;
			cs.spawnRate = 100;
		});
		// At a rate of 100 there is no cloud at 0.45 s and exactly one by 0.55 s. It starts just
		// below y -5.
		Run(0.45f);
		Assert.Empty(Children(cs.gameObject));
		Run(0.1f);
		GameObject cloud = Children(cs.gameObject).Single();
		Assert.InRange(cloud.transform.position.y, -5, -4.9f);
		// Half the view height at the fog's depth (z 0 with no fog plane), plus 2.
		Assert.Equal(20 * Mathf.Tan(30 * Mathf.Deg2Rad) + 2, cloud.GetComponent<BombController>().YDestructionThreshold, 3);
		// After 40 s every cloud has risen past its threshold and been removed.
		Run(40);
		Assert.Empty(Children(cs.gameObject));
		Assert.Empty(Engine.errors);
	}

	/// <summary>A debris spawner over x 0 at height 10 that starts after half a second and keeps its rate.</summary>
	static DebrisSpawner Spawner(string word)
	{
		DebrisSpawner ds = Scenes.Debris(new Vector3(0, 10, 0), word);
		ds.startSpawnDelay = 0.5f;
		// A zero error ratio keeps the spawn interval exact, so piece counts and timings repeat.
		ds.spawnRateErrorRatio = 0;
		return ds;
	}

	[Fact]
	public void DebrisSpawnerDropsPiecesUntilTheyPassItsDepth()
	{
		DebrisSpawner ds = null;
		Level("Act1_Puzzle1", () => { ds = Spawner("random"); ds.spawnRate = 100; });
		// The first piece appears between 3 and 5 from x 0 on either side and falls to between 7
		// and 8.1 within a second. All pieces are gone 5 s later.
		Run(0.55f);
		Transform piece = Children(ds.gameObject).Single().transform;
		Assert.True(Math.Abs(piece.position.x) >= 3 && Math.Abs(piece.position.x) <= 5);
		Assert.InRange(piece.position.y, 9.9f, 10);
		Run(1);
		Assert.InRange(piece.position.y, 7, 8.1f);
		Run(5);
		Assert.Empty(Children(ds.gameObject));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void DebrisSpawnerAlternatesSidesOrStepsThroughAPattern()
	{
		DebrisSpawner oscillating = null, pattern = null;
		Level("Act1_Puzzle1", () =>
		{
			oscillating = Spawner("oscillate");
			pattern = Spawner("pattern");
		});
		Dictionary<GameObject, float> seen = new Dictionary<GameObject, float>();
		// Each piece's x is recorded the first time it is seen. The loop stops at eight pieces or
		// 150 frames.
		for (int i = 0; i < 150 && seen.Count < 8; i++)
		{
			Host.Frames(1);
			foreach (GameObject g in Children(oscillating.gameObject).Concat(Children(pattern.gameObject)))
			{
				if (!seen.ContainsKey(g)) seen[g] = g.transform.position.x;
			}
		}
		float[] osc = seen.Where(p => p.Key.transform.parent == oscillating.transform).Select(p => p.Value).ToArray();
		float[] pat = seen.Where(p => p.Key.transform.parent == pattern.transform).Select(p => p.Value).ToArray();
		// Right first, then left, by turns.
		for (int i = 0; i < 4; i++) Assert.InRange(osc[i] * (i % 2 == 0 ? 1 : -1), 3, 5);
		// Each side steps in from its low end: the left by a fifth of its span per point over 5, the right over 17.5.
		float[] steps = { 3.15f, -4.85f, 3 + 1.6f / 17.5f + 0.15f, -5 + 1.6f / 5 + 0.15f };
		for (int i = 0; i < 4; i++) Assert.Equal(steps[i], pat[i], 4);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void WindBlowsInAct2AndRisesInItsFourthPuzzle()
	{
		Level("Act2_Puzzle4", () => Scenes.Wind(Vector3.zero));
		Func<AudioSource> wind = () => Build.Find("Environment/Wind Sound").GetComponent<AudioSource>();
		// The sound is checked before any frame runs, so it starts playing and takes its 0.15
		// volume during the load itself.
		Assert.True(wind().isPlaying);
		Assert.Equal(0.15f, wind().volume, 3);
		// In Act2_Puzzle4 the volume rises to 0.2 within 2 s. In Act2_Puzzle1 it stays at 0.15,
		// and in Act 1 the sound does not play.
		Run(2);
		Assert.InRange(wind().volume, 0.2f, 0.201f);
		Engine.LoadLevel("Act2_Puzzle1");
		Run(2);
		Assert.Equal(0.15f, wind().volume, 3);
		Engine.LoadLevel("Act1_Puzzle1");
		Run(1);
		Assert.False(wind().isPlaying);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void FaceCameraTurnsToTheScreen()
	{
		Transform sign = null;
		Level("Act1_Puzzle1", () =>
		{
			sign = Scenes.Sign(Vector3.zero).transform;
			sign.eulerAngles = new Vector3(0, 45, 10);
		});
		Host.Frames(1);
		// Whatever its starting angles, after one frame the sign's forward points back toward the
		// camera side.
		Assert.Equal(Vector3.back, sign.rotation * Vector3.forward);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void TextureTilerRepeatsTheTextureByScale()
	{
		Renderer wall = null;
		Level("Act1_Puzzle1", () => wall = Scenes.Wall(Vector3.zero).GetComponent<Renderer>());
		// This is checked with no frame run, so the tiling is already set once the level has
		// loaded.
		Assert.Equal(new Vector2(4, 2), wall.material.GetTextureScale("_Diffuse"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void VictoryPlaysTheCompleteMusic()
	{
		PlayerCamera cam = null;
		Level("Act1_Puzzle1", () => cam = Camera(0, 0));
		Host.Frames(1);
		// Setting the flag makes the camera play bgmComplete on the next frame, once and not
		// looped.
		cam.playVictoryMusic = true;
		Host.Frames(1);
		Assert.Same(cam.GetComponent<GameMusic>().bgmComplete, cam.audio.clip);
		Assert.True(cam.audio.isPlaying);
		Assert.False(cam.audio.loop);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ConfigIsReadOnceFromTheWorkingFolder()
	{
		TextWriter stdout = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try
		{
			// The splash scene holds RW_Config; it is loaded twice.
			Fresh.Start("SplashScreen");
			Host.Frames(1);
			Engine.LoadLevel("SplashScreen");
			Host.Frames(1);
		}
		finally
		{
			Console.SetOut(stdout);
		}
		// The two config lines must each appear exactly once in the console output, with scene
		// lines and blanks filtered out, even though the splash scene was loaded twice.
		string[] config = File.ReadAllLines("config.ini").Take(2).ToArray();
		Assert.Equal(2, config.Length);
		Assert.Equal(config, log.ToString().Split('\n').Select(l => l.TrimEnd('\r')).Where(l => !l.StartsWith("scene: ") && l != "").ToArray());
		Assert.Empty(Engine.errors);

		// Started from a folder with no config.ini: nothing is read, and the splash goes on.
		string folder = Directory.GetCurrentDirectory(), empty = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
		Directory.SetCurrentDirectory(empty);
		try
		{
			Fresh.Start("SplashScreen");
			Host.Frames(1);
		}
		finally
		{
			Directory.SetCurrentDirectory(folder);
			Directory.Delete(empty);
		}
		// With no config.ini in the working folder, the splash still runs without errors, and
		// loadConfig stays false.
		Assert.False(RW_Config.loadConfig);
		Assert.Empty(Engine.errors);
	}
}
