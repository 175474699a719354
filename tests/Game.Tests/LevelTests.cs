/*
 * Runs the level scene frame by frame with simulated keys and checks the HUD, the timer, pause,
 * game over, level complete and the next-level load against the game's components. Lv holds the
 * lookups of players, camera, InGameGUI and HUD textures by scene path. It also has helpers that
 * place a knock-out trigger, walk both players into Level End and wait for the post-game menu.
 * Each test starts from Fresh.Start or Fresh.Game, advances with Host.Frames, asserts, and most
 * finish by checking that Engine.errors stayed empty. HUD numbers are read from the names of each
 * digit's texture, not from game fields.
 */
using UnityEngine;
using Xunit;

/// <summary>What the level tests share: the scene's players, camera and GUI, a knock-out box, the walk to Level End.</summary>
static class Lv
{
	/// <summary>
	/// Every HUD path passed to Shown, Tex and Digits is relative to this prefix, as in
	/// "Timer/Seconds1s".
	/// </summary>
	internal const string Gui = "Main Camera/GUI Camera/InGameGUI/";

	/// <summary>
	/// Looks the controller up by name on each call, so after a scene reload it returns the new
	/// object; the menu test relies on this to see that Retry replaced player 1.
	/// </summary>
	internal static PlayerController P(int n) { return GameObject.Find("Player" + n + "ControllerObject").GetComponent<PlayerController>(); }
	/// <summary>
	/// Tests check that a clip is playing by reading the enabled state of its AnimationState on
	/// this component.
	/// </summary>
	internal static Animation Anim(int n) { return Build.Find("Player" + n + "ControllerObject/PlayerObject/Player").animation; }
	internal static PlayerCamera Cam() { return GameObject.Find("Main Camera").GetComponent<PlayerCamera>(); }
	internal static InGameGUI IGG() { return GameObject.Find("GameControllerObject").GetComponent<InGameGUI>(); }
	/// <summary>
	/// activeInHierarchy is false when any parent is inactive, so a button counts as shown only
	/// while its whole menu object is active.
	/// </summary>
	internal static bool Shown(string path) { return Build.Find(Gui + path).activeInHierarchy; }

	/// <summary>The number the five digits 1s..10000s under a HUD path show.</summary>
	internal static int Digits(string path)
	{
		// Reads the digits most significant first and builds n as n * 10 + digit; textures num0,
		// num0, num3, num1, num9 give 0, 0, 3, 31, 319.
		int n = 0;
		foreach (string d in new[] { "10000s", "1000s", "100s", "10s", "1s" })
			n = n * 10 + Build.Find(Gui + path + "/" + d).renderer.sharedMaterial.mainTexture.name[3] - '0';
		return n;
	}

	/// <summary>
	/// Returns a texture name such as "num8", which the timer and count tests compare directly.
	/// </summary>
	internal static string Tex(string path) { return Build.Find(Gui + path).renderer.sharedMaterial.mainTexture.name; }

	/// <summary>A trigger with a KOBox, as the level hazards have, across x.</summary>
	internal static void Hazard(float x, float width)
	{
		GameObject g = new GameObject("Hazard");
		// The box is 2 high and 2 deep and centred on x, so it spans x - width / 2 to x + width /
		// 2; Hazard(-0.75, 3) covers -2.25 to 0.75.
		g.transform.position = new Vector3(x, 1, 0);
		BoxCollider box = g.AddComponent<BoxCollider>();
		// As a trigger it lets a player walk into it instead of blocking them, and the KOBox added
		// below reacts to that.
		box.isTrigger = true;
		box.size = new Vector3(width, 2, 2);
		g.AddComponent<KOBox>();
	}

	/// <summary>Both walk right; player 1 stops in Level End, player 2 jumps over it into the end.</summary>
	internal static void BothReachLevelEnd()
	{
		// D and RightArrow are the right keys of the two players (the one-player test uses one
		// each), so both walk at once.
		Input.SetKey(KeyCode.D, true);
		Input.SetKey(KeyCode.RightArrow, true);
		Host.Frames(60);
		// Sixty frames of walking come before player 2's jump key is tapped; the 30 frames after
		// it let both settle in Level End before the keys are let go.
		Fresh.Tap(KeyCode.RightShift);
		Host.Frames(30);
		Input.SetKey(KeyCode.D, false);
		Input.SetKey(KeyCode.RightArrow, false);
	}

	/// <summary>Runs frames until the tally has ended and the complete menu's buttons show.</summary>
	internal static void UntilCompleteMenu()
	{
		// Polls one frame at a time for at most 1200 frames and stops early once the post-game
		// menu is enabled; the assert fails the test if the limit ran out first.
		for (int i = 0; i < 1200 && !IGG().postGameMenuEnabled; i++) Host.Frames(1);
		Assert.True(IGG().postGameMenuEnabled);
	}
}

/// <summary>The HUD, pause, game over and level complete of the level scene.</summary>
public class LevelTests
{
	[Theory]
	[InlineData("Act1_Puzzle1", "num0", "num8", "num9")]
	[InlineData("Act2_Puzzle4", "num1", "num1", "num9")]
	[InlineData("Act6_Puzzle2", "num1", "num7", "num9")]
	public void TimerCountsDownFromTheLevelLimit(string level, string hundreds, string tens, string ones)
	{
		Fresh.Start(level);
		Host.Frames(30);
		// Each digit is read as a texture name: Act1_Puzzle1 shows num0, num8, num9, that is 089
		// on the clock 30 frames in.
		Assert.Equal(new[] { hundreds, tens, ones }, new[] { Lv.Tex("Timer/Seconds100s"), Lv.Tex("Timer/Seconds10s"), Lv.Tex("Timer/Seconds1s") });
	}

	[Fact]
	public void TimeUpKnocksOutBothPlayersAndStopsTheMusic()
	{
		Fresh.Start("Act1_Puzzle1");
		// 88 * 60 + 30 = 5310 frames; the ones digit still shows 1 and player 1 is still Normal.
		Host.Frames(88 * 60 + 30);
		Assert.Equal(PlayerController.PlayerState.Normal, Lv.P(1).myState);
		Assert.Equal("num1", Lv.Tex("Timer/Seconds1s"));
		// 91 more frames, 5401 in all, carry the clock past zero: the camera flags time up and
		// both knocked out, and the main camera's music stops.
		Host.Frames(91);
		Assert.True(Lv.Cam().bTimeUp && Lv.Cam().bothKO);
		Assert.Equal(PlayerController.PlayerState.KO, Lv.P(2).myState);
		Assert.Equal("num0", Lv.Tex("Timer/Seconds1s"));
		Assert.False(GameObject.Find("Main Camera").audio.isPlaying);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void HudFollowsTheCountsAndTenBadgesBecomeABonus()
	{
		Fresh.Start("Act1_Puzzle1");
		PlayerController p1 = Lv.P(1);
		// Twelve badges are set so that the update turns ten of them into one bonus, leaving 2.
		p1.numOfBadges = 12;
		p1.numOfShields = 2;
		Lv.P(2).numOfHammers = 1;
		Host.Frames(2);
		Assert.Equal(2, p1.numOfBadges);
		Assert.Equal(1, p1.bonusScore);
		Assert.Equal("num2", Lv.Tex("Player1/NumberOfBadgesScaler/NumberOfBadges"));
		// Player 1 has two shields and no hammers, so the projectile count shows the shields.
		Assert.Equal("num2", Lv.Tex("Player1/NumberOfProjectiles"));
		Assert.True(Build.Find(Lv.Gui + "Player1/Equip/pickups/shield").renderer.enabled);
		Assert.False(Build.Find(Lv.Gui + "Player1/Equip/pickups/hammer").renderer.enabled);
		Assert.True(Build.Find(Lv.Gui + "Player2/Equip/pickups/hammer").renderer.enabled);
		// 89 s left, 2 badges at 5, 2 shields at 60, a bonus of 100.
		Assert.Equal(89 + 10 + 120 + 100, Lv.Digits("Player1/AddToScore"));
		// Player 2 is paid the 89 seconds and one hammer at 75, so 164.
		Assert.Equal(89 + 75, Lv.Digits("Player2/AddToScore"));
		Assert.Empty(Engine.errors);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void OnePlayerGameLeavesTheOtherOutAndEndsWithOne(bool dalia)
	{
		Fresh.Game();
		// The preference and the two-player flag are set between Fresh.Game and Host.Start, so
		// they are already in place when the scene loads.
		PlayerPrefs.SetInt("PlayAsDalia", dalia ? 1 : 0);
		GlobalGameVariables.b2PlayerGame = false;
		Host.Start("Act1_Puzzle1");
		Host.Frames(1);
		// Playing as Dalia leaves player 2 out; otherwise player 1 is out.
		int outP = dalia ? 2 : 1;
		Assert.False(Build.Find("Player" + outP + "ControllerObject/PlayerObject/Player").activeSelf);
		// The HUD panel of the left-out player is moved to local x 14 when it is player 2 and to
		// -14 when it is player 1.
		Assert.Equal(dalia ? 14 : -14, Build.Find(Lv.Gui + "Player" + outP).transform.localPosition.x);
		// The camera counts the left-out player as knocked out, but not both, so the level can
		// still end with one player.
		Assert.True(dalia ? Lv.Cam().P2KO : Lv.Cam().P1KO);
		Assert.False(Lv.Cam().bothKO);

		// Dalia uses player 1's right key D; otherwise the remaining player 2 uses RightArrow.
		KeyCode right = dalia ? KeyCode.D : KeyCode.RightArrow;
		Input.SetKey(right, true);
		Host.Frames(dalia ? 40 : 70);
		// 3 - outP picks the player still in: outP 2 gives player 1.
		Assert.True(Lv.P(3 - outP).playerCompletedLevel);
		Host.Frames(121);
		// 121 frames after reaching the end with one player, the post game has started.
		Assert.True(Lv.IGG().startPostGame);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void PauseStopsGameTimeUntilContinue()
	{
		Fresh.Start("Act1_Puzzle1");
		AudioSource music = GameObject.Find("Main Camera").audio;
		Host.Frames(30);
		float full = music.volume;
		// Escape pauses, which sets timeScale to 0 and lowers the music to 0.3 of its level; a
		// volume of 1 becomes 0.3, checked to 4 decimals.
		Fresh.Tap(KeyCode.Escape);
		Assert.True(Lv.IGG().isPaused && Lv.Shown("PauseMenuObject"));
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(full * 0.3f, music.volume, 4);
		float clock = Lv.IGG().playTime, x = Lv.P(1).transform.position.x;
		Input.SetKey(KeyCode.D, true);
		// D is held for 120 frames while paused, and neither the play clock nor player 1's
		// position may change.
		Host.Frames(120);
		Assert.Equal(clock, Lv.IGG().playTime);
		Assert.Equal(x, Lv.P(1).transform.position.x);
		Input.SetKey(KeyCode.D, false);

		// LeftControl picks the highlighted item, which on a fresh pause menu is Continue; one
		// more frame restores timeScale and volume.
		Fresh.Tap(KeyCode.LeftControl);
		Host.Frames(1);
		Assert.False(Lv.IGG().isPaused || Lv.Shown("PauseMenuObject"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(full, music.volume);
		Assert.Empty(Engine.errors);
	}

	/// <summary>
	/// The pause menu (Continue, Retry, Chapter, Quit) and the game-over menu (Retry, Chapter, Quit) move down with
	/// Crouch; the level-complete menu (Retry, Chapter, Next) starts on Next and moves left.
	/// </summary>
	[Theory]
	[InlineData("pause", 1, "Act1_Puzzle1")]
	[InlineData("pause", 2, "MainMenu")]
	[InlineData("pause", 3, null)]
	[InlineData("game over", 0, "Act1_Puzzle1")]
	[InlineData("game over", 1, "MainMenu")]
	[InlineData("game over", 2, null)]
	[InlineData("complete", 2, "Act1_Puzzle1")]
	[InlineData("complete", 1, "MainMenu")]
	public void MenuRetriesGoesToTheChapterOrQuits(string menu, int moves, string scene)
	{
		Fresh.Start("Act1_Puzzle1");
		PlayerController p1 = Lv.P(1);
		if (menu == "game over")
		{
			// The trigger spans -2.25 to 0.75; the asserts show both players knocked out within
			// 118 frames, with the menu not yet showing.
			Lv.Hazard(-0.75f, 3);
			Host.Frames(118);
			Assert.True(Lv.Cam().bothKO);
			Assert.False(Lv.Shown("GameOverMenuObject"));
			// Six more frames bring up the game-over menu.
			Host.Frames(6);
			Assert.True(Lv.IGG().gameOverMenuEnabled && Lv.Shown("GameOverMenuObject"));
		}
		else if (menu == "complete")
		{
			Lv.BothReachLevelEnd();
			Lv.UntilCompleteMenu();
		}
		else Fresh.Tap(KeyCode.P);
		// The complete menu starts on Next and moves left: 1 move reaches Chapter, 2 Retry.
		for (int i = 0; i < moves; i++) Fresh.Tap(menu == "complete" ? KeyCode.LeftArrow : KeyCode.DownArrow);
		Fresh.Tap(KeyCode.Return);
		// Quit loads no scene and only sets Engine.quitRequested, so the scene checks are skipped
		// for it.
		Assert.Equal(scene == null, Engine.quitRequested);
		if (scene == null) return;
		Assert.Equal(scene, Application.loadedLevelName);
		// Choosing Chapter goes to MainMenu with the level selection flag set; Retry leaves that
		// flag false.
		Assert.Equal(scene == "MainMenu", GlobalGameVariables.showLevelSelection);
		// A reload builds new players, so the controller found now must be a different object.
		if (scene != "MainMenu") Assert.NotSame(p1, Lv.P(1));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void BothAtLevelEndTallyPaysItemsAndTimeSavesUnlocksAndNextLoadsTheNextLevel()
	{
		Fresh.Start("Act1_Puzzle1");
		// With cut scenes off, Next loads the following puzzle directly.
		GlobalGameVariables.showCutScenes = false;
		Lv.P(1).numOfBadges = 2;
		Lv.P(1).numOfShields = 1;
		Lv.BothReachLevelEnd();
		Assert.True(Lv.P(1).playerCompletedLevel && Lv.P(2).playerCompletedLevel);
		Assert.True(Lv.Anim(1)["victory"].enabled);
		Assert.True(Lv.Shown("CompleteMenuObject"));
		// The unlock is recorded on reaching Level End, before the tally runs.
		Assert.Equal(2, GlobalGameVariables.highestLevelReachedIndex);

		Lv.UntilCompleteMenu();
		Assert.Equal("bgm complete", GameObject.Find("Main Camera").audio.clip.name);
		// Player 2 is paid the seconds left, player 1 those and 2 badges at 5 and a shield at 60.
		int time = GlobalGameVariables.twoPlayerP2GameScores[0];
		// The seconds left vary with the frames the walk and tally take, hence a range.
		Assert.InRange(time, 84, 88);
		// 2 badges at 5 and a shield at 60 add 70 to the time.
		Assert.Equal(time + 70, GlobalGameVariables.twoPlayerP1GameScores[0]);
		Assert.Equal(time + 70, Lv.Digits("Player1/Score"));
		// The level score and the unlock are saved to PlayerPrefs by the time the menu shows.
		Assert.Equal(time + 70, PlayerPrefs.GetInt("TwoPlayerP1GameScores0"));
		Assert.Equal(2, PlayerPrefs.GetInt("HighestLevelReachedIndex"));
		Assert.True(Lv.Shown("CompleteMenuObject/btn next"));

		// The complete menu starts on Next, so LeftControl loads Act1_Puzzle2 at once.
		Fresh.Tap(KeyCode.LeftControl);
		Assert.Equal("Act1_Puzzle2", Application.loadedLevelName);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AnyKeyPaysTheTimeAtOnceAndALowerTotalKeepsTheRecord()
	{
		Fresh.Start("Act1_Puzzle1");
		// A high earlier score for player 2 is set and the totals are recomputed from it, so the
		// lower new result can be checked against it.
		GlobalGameVariables.twoPlayerP2GameScores[0] = 500;
		GlobalGameVariables.UpdateTotalScores();
		Lv.BothReachLevelEnd();
		Host.Frames(125);
		Assert.True(Lv.IGG().startPostGame);
		// 125 frames in, the tally has only started counting, so player 1 has been paid a few
		// points.
		Assert.InRange(GlobalGameVariables.twoPlayerP1GameScores[0], 1, 20);
		// The tally steps every 0.05 s: three key presses in a row meet one step.
		foreach (KeyCode key in new[] { KeyCode.E, KeyCode.R, KeyCode.T })
		{
			Input.SetKey(key, true);
			Host.Frames(1);
		}
		Host.Frames(1);
		// After the key presses and one more frame the full seconds are already paid, instead of
		// counting up step by step.
		Assert.InRange(GlobalGameVariables.twoPlayerP1GameScores[0], 84, 88);
		Lv.UntilCompleteMenu();
		// Player 2's new total is lower than 500, so both the stored level score and nP2Score keep
		// 500.
		Assert.Equal(500, GlobalGameVariables.twoPlayerP2GameScores[0]);
		Assert.Equal(500, GlobalGameVariables.nP2Score);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void KnockedOutPartnerDoesNotHoldBackTheLevelEnd()
	{
		Fresh.Start("Act1_Puzzle1");
		// The trigger spans -2 to -1 and only D is held, so only player 1 walks on while player 2
		// stays behind.
		Lv.Hazard(-1.5f, 1);
		Input.SetKey(KeyCode.D, true);
		Host.Frames(40);
		Assert.True(Lv.P(1).playerCompletedLevel);
		Assert.False(Lv.P(2).playerCompletedLevel);
		Lv.UntilCompleteMenu();
		Assert.True(GlobalGameVariables.twoPlayerP1GameScores[0] > 0);
		// The knocked-out player 2 is paid nothing while player 1 is paid.
		Assert.Equal(0, GlobalGameVariables.twoPlayerP2GameScores[0]);
		Assert.Empty(Engine.errors);
	}

	[Theory]
	[InlineData("Act4_Puzzle4", true, "Cut-Scene", 5, 1)]
	[InlineData("Act8_Puzzle4", false, "Act8_Puzzle5", 8, 5)]
	public void NextGoesOnInLevelOrderThroughItsCutScene(string level, bool cutScenes, string scene, int act, int puzzle)
	{
		Fresh.Start(level);
		GlobalGameVariables.showCutScenes = cutScenes;
		LevelEnd end = GameObject.Find("Level End").GetComponent<LevelEnd>();
		end.loadNextLevel = true;
		// Calls the post game directly with loadNextLevel set, skipping the walk and the tally.
		end.startPostGame();
		Host.Frames(1);
		Assert.Equal(scene, Application.loadedLevelName);
		// After Act4's fourth puzzle comes Act5 puzzle 1: with cut scenes on, the Cut-Scene scene
		// loads with {5, 1} queued, and {5, 1} also becomes the highest level reached.
		if (cutScenes) Assert.Equal(new[] { act, puzzle }, GlobalGameVariables.cutSceneToLoad);
		Assert.Equal(new[] { act, puzzle }, GlobalGameVariables.highestLevelReached);
	}
}
