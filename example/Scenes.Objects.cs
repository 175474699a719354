using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The level objects and scenery a level may hold, each with the children, clips and values its scripts look up, and
/// the kinds the host's add command places into the running level.
/// </summary>
public static partial class Scenes
{
	/// <summary>A kind the add command places: its words (the first is taken when none is given) and its builder.</summary>
	class Kind
	{
		public readonly string[] words;
		public readonly Action<Vector3, string> build;

		public Kind(string words, Action<Vector3, string> build)
		{
			this.words = words.Split(' ');
			this.build = build;
		}
	}

	static readonly Dictionary<string, Kind> kinds = new Dictionary<string, Kind>
	{
		{ "pickup", new Kind("boomerang hammer shield star", (p, w) => Pickup(p, (ItemPickups.PickupType)Enum.Parse(typeof(ItemPickups.PickupType), w, true))) },
		{ "enemy", new Kind("right left", (p, w) => Heading(Enemy(p), w)) },
		{ "node", new Kind("left right jump highjump spawn", (p, w) => Node(p, w)) },
		{ "flier", new Kind("right left", (p, w) => Heading(Flier(p), w)) },
		{ "boss", new Kind("right left", (p, w) => Heading(MiniBoss(p), w)) },
		{ "turret", new Kind("left right", (p, w) => Turret(p, w == "right")) },
		{ "spikes", new Kind("", (p, w) => Spike(p, 1, 0)) },
		{ "bomb", new Kind("", (p, w) => Bomb(p, -4, p.y - 10)) },
		{ "mine", new Kind("", (p, w) => Mine(p)) },
		{ "kobox", new Kind("", (p, w) => Box<KOBox>("KO Box", p, new Vector3(1, 2, 1))) },
		{ "block", new Kind("", (p, w) => Block(p)) },
		{ "crate", new Kind("", (p, w) => Crate(p)) },
		{ "gate", new Kind("", (p, w) => Gate(p)) },
		{ "switch", new Kind("", (p, w) => Switch(p)) },
		{ "teleporter", new Kind("positive negative", (p, w) => TeleporterEnd(p, w == "positive")) },
		{ "platform", new Kind("right up", (p, w) => Platform(p, w == "up")) },
		{ "simplemove", new Kind("", (p, w) => GateBlock(p)) },
		{ "fallingblock", new Kind("fall timed", (p, w) => FallingBlock(p, w == "fall", w == "timed")) },
		{ "wheel", new Kind("", (p, w) => TrainWheel(p)) },
		{ "ledge", new Kind("", (p, w) => Ledge(p)) },
		{ "oneway", new Kind("", (p, w) => OneWayPlatform(p)) },
		{ "instancer", new Kind("", (p, w) => SteelPlatform(p)) },
		{ "replacement", new Kind("", (p, w) => Replacement(p)) },
		{ "background", new Kind("mover slider", (p, w) => Background(p, w == "slider")) },
		{ "slider", new Kind("left down", (p, w) => Strip(p, w == "down" ? Slider.ScrollDirection.Down : Slider.ScrollDirection.Left)) },
		{ "cloud", new Kind("cloud sun", (p, w) => SkyCloud(p, w == "sun")) },
		{ "cloudspawner", new Kind("", (p, w) => Clouds(p)) },
		{ "debrisspawner", new Kind("random oscillate pattern", (p, w) => Debris(p, w)) },
		{ "wind", new Kind("", (p, w) => Wind(p)) },
		{ "facecamera", new Kind("", (p, w) => Sign(p)) },
		{ "texturetiler", new Kind("", (p, w) => Wall(p)) },
	};

	/// <summary>
	/// Places one object of a kind into the running level, as a scene holding it would load it: its Awake waits for
	/// the next frame, with everything placed before it. An unknown kind or word places nothing.
	/// </summary>
	public static void Add(string kind, Vector3 position, string word)
	{
		Kind k;
		if (!kinds.TryGetValue(kind, out k)) throw new ArgumentException("unknown kind " + kind);
		if (word == "") word = k.words[0];
		if (Array.IndexOf(k.words, word) < 0) throw new ArgumentException("unknown word " + word + " for " + kind);
		Engine.Place(() => k.build(position, word));
	}

	/// <summary>Sets an enemy going right or left.</summary>
	static void Heading(EnemyAI e, string word)
	{
		e.moveRight = word == "right";
		e.moveLeft = word == "left";
	}

	/// <summary>A node that turns enemies left or right, makes walkers jump (or jump high), or has a flier drop its walker.</summary>
	public static NodeFlag Node(Vector3 position, string word)
	{
		NodeFlag n = Box<NodeFlag>("Node", position, new Vector3(0.5f, 2, 1));
		n.goLeft = word == "left";
		n.goRight = word == "right";
		n.enemyJump = word == "jump";
		n.enemyHighJump = word == "highjump";
		n.spawnEnemy = word == "spawn";
		return n;
	}

	/// <summary>A mine: a missile that stays put, knocking out (or taking a shield from) whoever touches it for half a minute.</summary>
	public static MineController Mine(Vector3 position)
	{
		MineController m = Box<MineController>("Mine", position, new Vector3(0.5f, 0.5f, 0.5f));
		m.lifeSpan = 30;
		return m;
	}

	/// <summary>A block a weapon breaks (tagged Breakable): solid until then, when its fragments show.</summary>
	public static DestructableBlock Block(Vector3 position)
	{
		GameObject g = Root("Block", position);
		g.tag = "Breakable";
		g.AddComponent<BoxCollider>();
		g.AddComponent<MeshRenderer>();
		g.AddComponent<AudioSource>();
		Child(g, "Fragments");
		DestructableBlock b = g.AddComponent<DestructableBlock>();
		b.sfxBreak = Build.Clip("break");
		return b;
	}

	/// <summary>A crate that goes when a weapon touches the DestructableObject trigger on its child.</summary>
	public static DestructableObject Crate(Vector3 position)
	{
		GameObject g = Root("Crate", position);
		DestructableObject d = Box<DestructableObject>("Hit Box", position, new Vector3(0.5f, 2, 1));
		d.transform.parent = g.transform;
		d.transform.localPosition = Vector3.zero;
		return d;
	}

	// ---- level objects

	/// <summary>
	/// The exit gate, DoorExit/Gate under Puzzle (under Foreground Top in Act4_Puzzle2): solid until every switch placed
	/// with it is on, its two lights showing how many are.
	/// </summary>
	public static DoorExit Gate(Vector3 position)
	{
		GameObject gate = Build.Obj((Application.loadedLevelName == "Act4_Puzzle2" ? "Foreground Top" : "Puzzle") + "/DoorExit/Gate", position);
		Build.Anim(gate, "OpenGate");
		gate.AddComponent<AudioSource>();
		gate.AddComponent<BoxCollider>().size = new Vector3(1, 6, 4);
		foreach (string light in new[] { "Light Bottom", "Light Top" })
		{
			GameObject l = Child(gate, light);
			l.AddComponent<MeshRenderer>();
			l.AddComponent<DoorLight>();
		}
		DoorExit de = gate.AddComponent<DoorExit>();
		de.sfxOpen = Build.Clip("open");
		return de;
	}

	/// <summary>The next switch under Puzzle (Switch 1, Switch 2, ...), which counts for the gate once a player touches it.</summary>
	public static DoorSwitch Switch(Vector3 position)
	{
		int n = 1;
		while (Build.Find("Puzzle/Switch " + n) != null) n++;
		GameObject s = Build.Obj("Puzzle/Switch " + n, position);
		Build.Anim(s, "Open");
		s.AddComponent<AudioSource>();
		s.AddComponent<BoxCollider>().isTrigger = true;
		Child(s, "NodeParticle/Particles Door Switch Locked").AddComponent<ParticleSystem>();
		Child(s, "NodeParticle/Particles Door Switch Opened");
		DoorSwitch ds = s.AddComponent<DoorSwitch>();
		ds.sfxTing = Build.Clip("ting");
		return ds;
	}

	/// <summary>One end of the pair under Teleporters (Teleporter Positive or Negative): players and enemies go past the other end.</summary>
	public static Teleporter TeleporterEnd(Vector3 position, bool positive)
	{
		GameObject t = Build.Obj("Teleporters/Teleporter " + (positive ? "Positive" : "Negative"), position);
		t.AddComponent<BoxCollider>();
		t.AddComponent<MeshRenderer>();
		Teleporter tp = t.AddComponent<Teleporter>();
		tp.sfxTeleport = Build.Clip("teleport");
		return tp;
	}

	/// <summary>
	/// A platform four wide: a solid model under the trigger box that takes on riders, going right through four units
	/// (or up through three) and back.
	/// </summary>
	public static MovingPlatforms Platform(Vector3 position, bool up)
	{
		GameObject g = Root("Moving Platform", position);
		g.transform.localScale = new Vector3(4, 1, 1);
		BoxCollider riders = g.AddComponent<BoxCollider>();
		riders.center = new Vector3(0, 0.5f, 0);
		riders.size = new Vector3(1, 2, 1);
		Child(g, "Model").AddComponent<BoxCollider>();
		MovingPlatforms mp = g.AddComponent<MovingPlatforms>();
		mp.moveRight = mp.onlyMoveOnY = !up;
		mp.moveUp = mp.onlyMoveOnX = up;
		mp.minPosX = position.x;
		mp.maxPosX = position.x + 4;
		mp.minPosY = position.y;
		mp.maxPosY = position.y + 3;
		return mp;
	}

	/// <summary>A gate block (SimpleMove) that waits half a second, then slides left until it has passed two units.</summary>
	public static SimpleMove GateBlock(Vector3 position)
	{
		GameObject g = Root("Gate Block", position);
		Child(g, "GateSwitch");
		SimpleMove sm = g.AddComponent<SimpleMove>();
		sm.canMove = true;
		sm.moveX = -3;
		sm.targetPos = position - new Vector3(2, 0, 0);
		sm.moveStartDelayTime = 0.5f;
		return sm;
	}

	/// <summary>
	/// A block four wide (DestructionTimer) with a trigger on its top: it falls once a player stands on it (triggerFall),
	/// or is gone when its time is up (disable).
	/// </summary>
	public static DestructionTimer FallingBlock(Vector3 position, bool triggerFall, bool disable)
	{
		GameObject g = Root("Falling Block", position);
		g.transform.localScale = new Vector3(4, 1, 1);
		g.AddComponent<BoxCollider>();
		BoxCollider top = g.AddComponent<BoxCollider>();
		top.isTrigger = true;
		top.center = new Vector3(0, 0.6f, 0);
		top.size = new Vector3(1, 0.4f, 1);
		DestructionTimer dt = g.AddComponent<DestructionTimer>();
		dt.triggerFall = triggerFall;
		dt.disable = disable;
		return dt;
	}

	/// <summary>A wheel on its train, turning with its sound; its dust (a copy of Particles/BikeWheelParticle) rides the train.</summary>
	public static Wheel TrainWheel(Vector3 position)
	{
		GameObject g = Child(Root("Train", position), "Wheel");
		g.AddComponent<AudioSource>();
		Wheel w = g.AddComponent<Wheel>();
		w.sfxWheel = Build.Clip("wheel");
		return w;
	}

	/// <summary>A ledge four wide whose mesh collider is solid only for players above it, and for any enemy.</summary>
	public static OneWayCollider Ledge(Vector3 position)
	{
		GameObject g = Root("Ledge", position);
		g.transform.localScale = new Vector3(4, 1, 1);
		g.AddComponent<MeshCollider>();
		return g.AddComponent<OneWayCollider>();
	}

	/// <summary>A steel platform whose One Way part turns the platform's own collider off.</summary>
	public static PlatformOneWayCollision OneWayPlatform(Vector3 position)
	{
		GameObject g = Root("Steel Platform", position);
		g.AddComponent<BoxCollider>();
		return Child(g, "One Way").AddComponent<PlatformOneWayCollision>();
	}

	/// <summary>A SolidSteelPlatform (tagged Environment) and the instancer that gives every such platform three turned copies.</summary>
	public static PrimiticeInstancer SteelPlatform(Vector3 position)
	{
		GameObject steel = Root("SolidSteelPlatform", position);
		steel.tag = "Environment";
		return Root("Instancer", position).AddComponent<PrimiticeInstancer>();
	}

	/// <summary>
	/// A solid platform model (four by one) under Platforms, the base block kept out of sight (a plane whose vertex
	/// colours tell which way each corner grows), and the replacer that spawns a block sized to each model here.
	/// </summary>
	public static ObjectReplacement Replacement(Vector3 position)
	{
		Mesh plane = Build.Obj("BaseObjects/BaseBlock", new Vector3(0, -100, 0)).AddComponent<MeshFilter>().mesh;
		plane.vertices = new[] { new Vector3(0.5f, 0, 0.5f), new Vector3(-0.5f, 0, -0.5f), new Vector3(0.5f, 0, -0.5f), new Vector3(-0.5f, 0, 0.5f) };
		plane.colors = new[] { new Color(1, 1, 0), new Color(0, 0, 0), new Color(1, 0, 0), new Color(0, 1, 0) };
		Build.Obj("Platforms/SolidPlatformModel", position).transform.localScale = new Vector3(4, 1, 1);
		ObjectReplacement r = Root("Replacer", position).AddComponent<ObjectReplacement>();
		r.newPos = position;
		return r;
	}

	// ---- scenery

	/// <summary>The background (BackgroundMover) or the sliding background (BGSlider): three layers and the sky board, following the camera.</summary>
	public static BackgroundMover Background(Vector3 position, bool slider)
	{
		GameObject g = Root(slider ? "Slider Background" : "Background", position);
		foreach (string part in new[] { "Layer 1", "Layer 2", "Layer 3", "SkyBoard" }) Child(g, part);
		return slider ? g.AddComponent<BGSlider>() : g.AddComponent<BackgroundMover>();
	}

	/// <summary>A strip (Slider) scrolling left or down and wrapping back.</summary>
	public static Slider Strip(Vector3 position, Slider.ScrollDirection direction)
	{
		Slider s = Root("Slider", position).AddComponent<Slider>();
		s.myDirection = direction;
		return s;
	}

	/// <summary>A cloud under Sky, drifting about its start, or the Sun: a light whose cookie goes in the clear-sky levels.</summary>
	public static CloudController SkyCloud(Vector3 position, bool sun)
	{
		GameObject g = Child(Root("Sky", Vector3.zero), sun ? "Sun" : "Cloud");
		g.transform.localPosition = position;
		if (sun) g.AddComponent<Light>().cookie = Build.Tex("cookie");
		return g.AddComponent<CloudController>();
	}

	/// <summary>A cloud spawner and its cloud, kept out of sight: copies rise from below the spawner until they pass the fog.</summary>
	public static CloudSpawner Clouds(Vector3 position)
	{
		CloudSpawner cs = Root("Cloud Spawner", position).AddComponent<CloudSpawner>();
		cs.debris = Root("Cloud", new Vector3(0, -100, 0));
		return cs;
	}

	/// <summary>
	/// A debris spawner and its bomb, kept out of sight: copies drop from 3 to 5 units either side of it (at random, by
	/// turns with oscillate, stepping across with pattern) until they pass 10 units below it.
	/// </summary>
	public static DebrisSpawner Debris(Vector3 position, string word)
	{
		DebrisSpawner ds = Root("Debris Spawner", position).AddComponent<DebrisSpawner>();
		ds.debris = Bomb(new Vector3(0, -100, 0), 0, 0).gameObject;
		ds.spawnRange1 = new Vector2(position.x - 5, position.x - 3);
		ds.spawnRange2 = new Vector2(position.x + 3, position.x + 5);
		ds.yMinMoveDir = -3;
		ds.yMaxMoveDir = -2;
		ds.destructionHeight = position.y - 10;
		ds.oscillateSpawnArea = word == "oscillate";
		ds.usePatternSpawn = word == "pattern";
		return ds;
	}

	/// <summary>The wind: EnvironmentSFX and its Wind Sound, blowing in the Act 2 levels.</summary>
	public static EnvironmentSFX Wind(Vector3 position)
	{
		GameObject g = Root("Environment", position);
		Child(g, "Wind Sound").AddComponent<AudioSource>();
		EnvironmentSFX e = g.AddComponent<EnvironmentSFX>();
		e.sfxWind = Build.Clip("wind");
		return e;
	}

	/// <summary>A sign that turns to face the screen.</summary>
	public static FaceCamera Sign(Vector3 position)
	{
		return Root("Sign", position).AddComponent<FaceCamera>();
	}

	/// <summary>A wall four by two whose texture repeats by its scale.</summary>
	public static TextureTiler Wall(Vector3 position)
	{
		GameObject g = Root("Wall", position);
		g.transform.localScale = new Vector3(4, 2, 1);
		g.AddComponent<MeshRenderer>();
		return g.AddComponent<TextureTiler>();
	}
}
