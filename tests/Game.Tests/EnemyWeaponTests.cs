using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Weapons (J19), pickups (J20), enemies (J21, J22) and hazards (J23) in a level with its two players.</summary>
public class EnemyWeaponTests
{
	const PlayerController.PlayerState KO = PlayerController.PlayerState.KO;

	/// <summary>A fresh game started in the level, whose scene also holds the given objects.</summary>
	static void Level(Action objects, string scene = "Act1_Puzzle1")
	{
		Scenes.extraObjects = objects;
		try { Fresh.Start(scene); }
		finally { Scenes.extraObjects = null; }
		UnityEngine.Random.InitState(1);
	}

	static PlayerController P(int n) { return GameObject.Find("Player" + n + "ControllerObject").GetComponent<PlayerController>(); }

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

	[Fact]
	public void EnemyTouchingAPlayerKnocksItOut()
	{
		EnemyAI e = null;
		Level(() => { e = Scenes.Enemy(new Vector3(3, 1, 0)); e.moveRight = false; e.moveLeft = true; });
		Assert.True(Until(() => P(1).myState == KO, 3));
		Assert.True(e.transform.position.x < 3);
		Assert.NotEqual(KO, P(2).myState);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void BoomerangKnocksOutAnEnemyAndComesBack()
	{
		EnemyAI e = null;
		Level(() => { e = Scenes.Enemy(new Vector3(3, 1, 0)); e.myState = EnemyAI.EnemyState.Idle; });
		Host.Frames(1);
		P(1).numOfBoomerangs = 1;
		Fresh.Tap(KeyCode.LeftControl);
		Assert.True(Until(() => Find("boomerangObject(Clone)") != null, 2));
		Assert.Equal(0, P(1).numOfBoomerangs);
		BoomerangController b = Find("boomerangObject(Clone)").GetComponent<BoomerangController>();
		Assert.True(b.thrownRight);
		Assert.True(Until(() => e == null, 2));
		Assert.True(b.thrownLeft);
		Assert.True(Until(() => b == null, 3));
		Assert.Equal(1, P(1).numOfBoomerangs);
		Assert.Empty(Engine.errors);
	}
}
