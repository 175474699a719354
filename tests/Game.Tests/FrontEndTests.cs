/*
 * Plays the front-end scenes with player 1's keys. It reads the results back from texture names,
 * text, transforms, PlayerPrefs and GlobalGameVariables. Tests start a scene with Fresh.Start or
 * MainMenuWith, tap keys with Taps and advance frames with Host.Frames, then check that
 * Engine.errors stayed empty. The screen resolution and Console.Out are put back in finally
 * blocks, so a failed assertion cannot leave them changed.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>The front end as a player drives it: the language screen, the main menu and its panels.</summary>
public class FrontEndTests
{
	/// <summary>
	/// Path prefix of the main-menu GUI objects under the camera.
	/// </summary>
	const string MM = "Main Camera/MMCam/MMGUI/";
	/// <summary>
	/// These are player 1's default keys. The F4 reset test shows that A is the default P1Left.
	/// </summary>
	const KeyCode Up = KeyCode.W, Down = KeyCode.S, Left = KeyCode.A, Right = KeyCode.D, Throw = KeyCode.LeftControl;

	static void Taps(params KeyCode[] keys)
	{
		foreach (KeyCode k in keys) Fresh.Tap(k);
	}

	static GameObject Obj(string path) { return Build.Find(path); }
	/// <summary>
	/// Menu state is drawn by swapping textures. The main texture's name, such as the 0 or Blur in
	/// "mainMenuEng0" and "mainMenuEngBlur0", shows what is selected.
	/// </summary>
	static string Tex(string path) { return Obj(path).GetComponent<Renderer>().sharedMaterial.mainTexture.name; }

	/// <summary>The n-th (from 1) LevelButton of a grid, as laid out Lvl1..Lvl14.</summary>
	static Transform LevelButton(string grid, int n)
	{
		int i = 0;
		foreach (Transform t in Obj(MM + "LevelMenu/LevelButtonArray_" + grid).transform)
		{
			if (t.name == "LevelButton" && ++i == n) return t;
		}
		return null;
	}

	static string Digit(Transform t, string path) { return t.Find(path).GetComponent<Renderer>().sharedMaterial.mainTexture.name; }

	static void MainMenuWith(Action prefs)
	{
		// Preferences are written after Fresh.Game resets the game and before Host.Start loads the
		// menu, so the menu reads them when it starts.
		Fresh.Game();
		prefs();
		Host.Start("MainMenu");
		Host.Frames(1);
	}

	static void OpenOptions()
	{
		// Starts from the first entry. The entries run 1Player, 2Player, Credits, Options, Quit
		// and wrap, so three Downs reach Options. Two frames let the panel open.
		Taps(Down, Down, Down, Throw);
		Host.Frames(2);
	}

	[Fact]
	public void LanguageScreenSetsLanguageAndResolutionThenLoadsMainMenu()
	{
		Fresh.Start("LanguageSelection");
		try
		{
			Host.Frames(1);
			Assert.Equal("english0", Tex("Menu/Languages/00 English"));
			Assert.Contains("Ctrl", Obj("Text/P1 Keys").GetComponent<TextMesh>().text);

			// Three presses of up, one of them player 2's arrow key, and then throw choose
			// Spanish. The key hints switch language at once.
			Taps(Up, KeyCode.UpArrow, Up, Throw);
			Assert.Equal(GlobalGameVariables.Language.Spanish, GlobalGameVariables.selectedLanguage);
			Assert.Equal("spanish0", Tex("Menu/Languages/02 Spanish"));
			Assert.Equal("english3", Tex("Menu/Languages/00 English"));
			Assert.StartsWith("\n\n     Control Jugador 1", Obj("Text/P1 Keys").GetComponent<TextMesh>().text);

			// Down, Right and the left arrow settle on 1680×1050, drawn digit by digit. The width
			// digits from ones to ten-thousands, 0, 8, 6, 1, 0, read 01680.
			Taps(Down, Right, KeyCode.LeftArrow);
			Assert.Equal(new[] { "nums0", "nums8", "nums6", "nums1", "nums0" }, Array.ConvertAll(new[] { "1s", "10s", "100s", "1000s", "10000s" }, d => Tex("Menu/Resolution/width/" + d)));
			Assert.Equal("nums5", Tex("Menu/Resolution/height/10s"));

			// Down and then throw apply the resolution, save both preferences and load MainMenu.
			Taps(Down, Throw);
			Assert.Equal("MainMenu", Application.loadedLevelName);
			Assert.Equal(1680, Screen.width);
			Assert.Equal(1050, PlayerPrefs.GetInt("Resolution Height"));
			Assert.Equal(2, PlayerPrefs.GetInt("Language"));
			Assert.Empty(Engine.errors);
		}
		finally
		{
			// The resolution outlasts the test, so it is set back to 1920×1080 even when an
			// assertion fails.
			Screen.SetResolution(1920, 1080, true);
		}
	}

	[Fact]
	public void MainMenuKeysMoveOpenPanelsAndQuit()
	{
		Fresh.Start("MainMenu");
		Host.Frames(1);
		Assert.Equal("mainMenuEng0", Tex(MM + "1Player"));
		// Up from 1Player wraps to Quit, which takes its highlighted texture while 1Player turns
		// blurred.
		Taps(Up);
		Assert.Equal("quitEng0", Tex(MM + "Quit"));
		Assert.Equal("mainMenuEngBlur0", Tex(MM + "1Player"));

		// From Quit, three Downs wrap round to Credits. In 60 frames the menu slides to x ≈ -20,
		// and only the credits panel is open.
		Taps(Down, Down, Down, Throw);
		Host.Frames(60);
		Assert.InRange(Obj(MM.TrimEnd('/')).transform.position.x, -20.01f, -19.9f);
		Assert.True(Obj(MM + "CreditsMenu").activeSelf);
		Assert.False(Obj(MM + "OptionsMenu").activeSelf);

		// Throw in the credits slides the menu back to x ≈ 0 within 60 frames.
		Taps(Throw);
		Host.Frames(60);
		Assert.InRange(Obj(MM.TrimEnd('/')).transform.position.x, -0.1f, 0.01f);
		Assert.False(Obj(MM + "CreditsMenu").activeSelf);

		Taps(Down, Down);
		// Quit fires on release. Held for a frame, it only shrinks the button to scale 0.27.
		Input.SetKey(Throw, true);
		Host.Frames(1);
		Assert.Equal(0.27f, Obj(MM + "Quit").transform.localScale.x, 3);
		Assert.False(Engine.quitRequested);
		Input.SetKey(Throw, false);
		Host.Frames(1);
		Assert.True(Engine.quitRequested);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void MouseOverButtonScalesItAndClickOnWwwOpensAddressThenQuits()
	{
		Fresh.Start("MainMenu");
		Host.Frames(1);
		Assert.True(Screen.showCursor);
		GameObject www = Obj("Main Camera/MMCam/Copyright");
		// 20 hovered frames grow the link toward scale 4 and pull it to z ≈ -1.1. 20 frames
		// without hover shrink it back to about 2.9.
		Engine.Hover(www);
		Host.Frames(20);
		Assert.InRange(www.transform.localScale.x, 3.9f, 4.1f);
		Assert.InRange(www.transform.position.z, -1.2f, -1f);
		Engine.Hover(null);
		Host.Frames(20);
		Assert.InRange(www.transform.localScale.x, 2.8f, 3f);

		// Console.Out is process-wide. It is redirected to catch the OpenURL line and restored in
		// finally.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			Engine.Hover(www);
			Fresh.Tap(KeyCode.Mouse0);
		}
		finally
		{
			Console.SetOut(console);
		}
		Assert.Contains("OpenURL: http://studio.example/", output.ToString());
		Assert.True(Engine.quitRequested);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void GraphicsOptionsStepThroughTheirValuesAndBackSavesThem()
	{
		Fresh.Start("MainMenu");
		Host.Frames(1);
		OpenOptions();
		const string g = MM + "OptionsMenu/Graphics/";

		// Frame limit (last row): held while v-sync is on.
		Taps(Up, Right);
		Assert.Equal(60, GlobalGameVariables.framerate);
		Taps(Up, Up, Up, Left);
		Assert.Equal(0, QualitySettings.vSyncCount);
		Assert.Equal("num0", Tex(g + "V Sync/num"));
		Taps(Down, Down, Down, Right);
		Assert.Equal(120, Application.targetFrameRate);
		Assert.Equal("num1", Tex(g + "FrameLimit/num100"));
		Assert.Equal("num2", Tex(g + "FrameLimit/num10"));

		// Two Ups reach Full Screen, and throw turns it off.
		Taps(Up, Up, Throw);
		Host.Frames(1);
		Assert.False(Screen.fullScreen);
		Assert.Equal("texBox", Tex(g + "Full Screen/Box"));

		// Anti-aliasing: 0, 2, 4, 8 and no further; down from 8 is 4.
		Taps(Up, Up, Right, Right, Right);
		Assert.Equal(8, QualitySettings.antiAliasing);
		Assert.Equal("num8", Tex(g + "Anti Aliasing/num"));
		Taps(Right, Left);
		Assert.Equal(4, QualitySettings.antiAliasing);

		// Back saves at once and returns 0.2 s later.
		MainMenu menu = Obj("MainMenuControllerObject").GetComponent<MainMenu>();
		Taps(Up, Left, Throw);
		// Ten frames (about 0.17 s) are still in the options. Fifteen frames (0.25 s) are past the
		// 0.2 s delay.
		Host.Frames(10);
		Assert.Equal(MainMenu.MenuState.ShowOptions, menu.myMenuState);
		Host.Frames(5);
		Assert.Equal(MainMenu.MenuState.ShowMainMenu, menu.myMenuState);
		Assert.Equal(4, PlayerPrefs.GetInt("Anti-Aliasing"));
		Assert.Equal(0, PlayerPrefs.GetInt("V-Sync"));
		Assert.Equal(0, PlayerPrefs.GetInt("Fullscreen"));
		Assert.Equal(120, PlayerPrefs.GetInt("Framerate"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AudioVolumesStepFromNineToZeroAndScaleEverySound()
	{
		Fresh.Start("MainMenu");
		Host.Frames(1);
		OpenOptions();
		// Right moves to the audio column and Down to SFX. Ten Lefts take SFX from 9 to 0, and the
		// tenth changes nothing. Down to music and three Lefts give 6, and one Right gives 7.
		Taps(Right, Down);
		for (int i = 0; i < 10; i++) Taps(Left);
		Assert.Equal(0, GlobalGameVariables.volSFX);
		Assert.Equal("num0", Tex(MM + "OptionsMenu/Audio/SFX Vol/num"));
		Taps(Down, Left, Left, Left);
		Assert.Equal("num6", Tex(MM + "OptionsMenu/Audio/Music Vol/num"));
		Taps(Right);
		Assert.Equal(7, GlobalGameVariables.volMusic);

		// After 70 frames and a tap of Up, the Quit and SFX sources have volume 0. The camera's
		// music is at 0.3 × 7 / 9 ≈ 0.233.
		Host.Frames(70);
		Taps(Up);
		Assert.Equal(0f, Obj(MM + "Quit").GetComponent<AudioSource>().volume);
		Assert.Equal(0f, Obj("Main Camera/SFX Object").GetComponent<AudioSource>().volume);
		Assert.Equal(0.3f * 7 / 9, Obj("Main Camera").GetComponent<AudioSource>().volume, 4);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void RebindingShowsTheKeySavesItAndTheKeyDrivesTheMenu()
	{
		Fresh.Start("MainMenu");
		Host.Frames(1);
		OpenOptions();
		const string c = MM + "OptionsMenu/Controls/";
		// Right twice reaches the controls column, and Down the Dalia Left key. Throw highlights
		// it to wait for a key. J binds it, after which the key texture and the box return to
		// normal.
		Taps(Right, Right, Down);
		Assert.Equal("chars0", Tex(c + "Dalia/buttons/Left/Key"));
		Taps(Throw);
		Assert.Equal("texBoxHighlight", Tex(c + "Dalia/buttons/Left"));
		Taps(KeyCode.J);
		Assert.Equal(KeyCode.J, GlobalGameVariables.P1Left);
		Assert.Equal("chars9", Tex(c + "Dalia/buttons/Left/Key"));
		Assert.Equal("texBox", Tex(c + "Dalia/buttons/Left"));

		// A no longer moves; J now steps to player 2's column.
		Taps(Left);
		Assert.Equal("texBox", Tex(c + "Dalia/buttons/Left"));
		Taps(KeyCode.J);
		Assert.Equal("texBox", Tex(c + "Jane/buttons/Left"));
		Assert.Equal("texBoxBlur", Tex(c + "Dalia/buttons/Left"));

		// Up, Right and throw then save P1Left under the key's name and turn UseDefaultKeybind
		// off.
		Taps(Up, Right, Throw);
		Assert.Equal("J", PlayerPrefs.GetString("P1Left"));
		Assert.Equal(0, PlayerPrefs.GetInt("UseDefaultKeybind"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void HoldingF4ThreeSecondsResetsControlsAndF5Scores()
	{
		MainMenuWith(() =>
		{
			PlayerPrefs.SetInt("UseDefaultKeybind", 0);
			PlayerPrefs.SetString("P1Left", "J");
			PlayerPrefs.SetInt("OnePlayerGameScores0", 500);
		});
		Assert.Equal(KeyCode.J, GlobalGameVariables.P1Left);

		// F4 must be held for three seconds. At 170 frames (about 2.83 s) nothing has changed. At
		// 185 frames (about 3.08 s) the default key A is back and saved.
		Input.SetKey(KeyCode.F4, true);
		Host.Frames(170);
		Assert.Equal(KeyCode.J, GlobalGameVariables.P1Left);
		Host.Frames(15);
		Input.SetKey(KeyCode.F4, false);
		Assert.Equal(KeyCode.A, GlobalGameVariables.P1Left);
		Assert.Equal("A", PlayerPrefs.GetString("P1Left"));
		Assert.Equal(1, PlayerPrefs.GetInt("UseDefaultKeybind"));

		// F5 held the same way sets the saved one-player scores to zero. The -1 default shows the
		// score is stored as 0, not deleted, and the level 1 button then shows 0.
		Input.SetKey(KeyCode.F5, true);
		Host.Frames(185);
		Input.SetKey(KeyCode.F5, false);
		Assert.Equal(0, PlayerPrefs.GetInt("OnePlayerGameScores0", -1));
		Taps(Throw);
		Host.Frames(2);
		Assert.Equal("num0", Digit(LevelButton("SinglePlayer", 1), "HighScore/100s"));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void CreditsShowInTheSelectedLanguageAndScrollWhileHeld()
	{
		// Language 2 is Spanish, and Down, Down and throw open Credits.
		MainMenuWith(() => PlayerPrefs.SetInt("Language", 2));
		Taps(Down, Down, Throw);
		Host.Frames(2);
		Transform credits = Obj(MM + "CreditsMenu/Credits").transform;
		Assert.StartsWith("Creado por\nRobin Holm\n\nTexturas", credits.GetComponent<TextMesh>().text);

		// Holding Up for two seconds raises the text to between y 5 and 5.5. Four seconds of Down
		// bring it back to between -0.5 and 0.
		Input.SetKey(Up, true);
		Host.Frames(120);
		Input.SetKey(Up, false);
		Assert.InRange(credits.localPosition.y, 5f, 5.5f);
		Input.SetKey(Down, true);
		Host.Frames(240);
		Input.SetKey(Down, false);
		Assert.InRange(credits.localPosition.y, -0.5f, 0f);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void OnePlayerGridShowsUnlockedLevelsAndPlaysTheChosenOneAsJane()
	{
		MainMenuWith(() =>
		{
			// With index 6, level 5 is open and level 7 is greyed. Level 5's score of 1234 shows 3
			// in the tens and 1 in the thousands.
			PlayerPrefs.SetInt("HighestLevelReachedIndex", 6);
			PlayerPrefs.SetInt("OnePlayerGameScores4", 1234);
		});
		Taps(Throw);
		Host.Frames(2);
		Assert.Equal(100f, Obj(MM + "LevelMenu/LevelButtonArray_DoublePlayer").transform.localPosition.x);
		Assert.Equal(0f, Obj(MM + "LevelMenu/LevelButtonArray_SinglePlayer").transform.localPosition.x);
		Transform level5 = LevelButton("SinglePlayer", 5), level7 = LevelButton("SinglePlayer", 7);
		Assert.Equal("numsBlur5", Digit(level5, "Level Number/Num Centre"));
		Assert.Equal("numsGrayBlur7", Digit(level7, "Level Number/Num Centre"));
		Assert.Equal("num3", Digit(level5, "HighScore/10s"));
		Assert.Equal("num1", Digit(level5, "HighScore/1000s"));

		// Row 4 (Play) up to row 3: Dalia, then Jane.
		Taps(Up, Right, Throw);
		Assert.False(GlobalGameVariables.bPlayAsDalia);
		Assert.True(Obj(MM + "LevelMenu/LevelButtonArray_SinglePlayer/PlayerButtons/Jane/Selection").activeSelf);

		// Up to Lvl6, left to Lvl5: chosen; right twice to Lvl7: locked, the choice stays.
		Taps(Up, Up, Left);
		Assert.Equal("num5", Digit(level5, "Level Number/Num Centre"));
		// Level 5 maps to {2, 1}, act 2 puzzle 1, and the highlight moves under it. Picking the
		// locked level 7 leaves the choice at {2, 1}.
		Taps(Throw);
		Assert.Equal(new[] { 2, 1 }, GlobalGameVariables.levelLoadFromMainMenu);
		Assert.Equal(level5, LevelButtonArray.highLight.transform.parent);
		Taps(Right, Right, Throw);
		Assert.Equal("numsGrey7", Digit(level7, "Level Number/Num Centre"));
		Assert.Equal(new[] { 2, 1 }, GlobalGameVariables.levelLoadFromMainMenu);

		// Down to the cut-scene toggle (off), then Play.
		Taps(Down, Down, Down, Throw);
		Assert.False(GlobalGameVariables.showCutScenes);
		// With cut-scenes off, Play loads the puzzle itself instead of Cut-Scene. The choice of
		// Jane is saved as PlayAsDalia 0.
		Taps(Right, Throw);
		Assert.Equal("Act2_Puzzle1", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("PlayAsDalia", 1));
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void TwoPlayerGridHighlightsFurthestLevelAndPlayLoadsItsCutScene()
	{
		MainMenuWith(() =>
		{
			PlayerPrefs.SetInt("HighestLevelReachedIndex", 2);
			PlayerPrefs.SetInt("TwoPlayerP1GameScores1", 20);
			PlayerPrefs.SetInt("TwoPlayerP2GameScores1", 7);
		});
		// Index 2 makes level 2 the furthest, and the grid highlights it. Player 1's 20 fills the
		// tens digit, and player 2's 7 a cloned ones digit.
		Taps(Down, Throw);
		Host.Frames(2);
		Transform level2 = LevelButton("DoublePlayer", 2);
		Assert.Equal("num2", Digit(level2, "HighScore/10s"));
		Assert.Equal("num7", Digit(level2, "HighScore/1s(Clone)"));
		Assert.Equal(level2, LevelButtonArray.highLight.transform.parent);

		// With cut-scenes on, the default, Play goes through Cut-Scene with {1, 2}, so level 2 is
		// act 1 puzzle 2.
		Taps(Throw);
		Assert.Equal("Cut-Scene", Application.loadedLevelName);
		Assert.Equal(new[] { 1, 2 }, GlobalGameVariables.cutSceneToLoad);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void LanguageOptionsAndCharacterComeBackAtTheNextStart()
	{
		// A unique temporary file keeps these preferences apart from other tests. It is loaded
		// after Fresh.Game on both starts and deleted once the second start has read it.
		string file = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid().ToString("N") + ".txt");
		Fresh.Game();
		PlayerPrefs.Load(file);
		Host.Start("LanguageSelection");
		// The first run picks the language, sets anti-aliasing to 2 in the options and chooses
		// Jane before Play. Save then writes everything to the file.
		Taps(Down, Throw, Down, Down, Down, Throw);
		Host.Frames(1);
		OpenOptions();
		Taps(Down, Right, Up, Left, Throw);
		Host.Frames(20);
		Taps(Up, Up, Up, Throw, Up, Right, Throw, Down, Throw);
		Assert.Equal("Cut-Scene", Application.loadedLevelName);
		PlayerPrefs.Save();

		Fresh.Game();
		PlayerPrefs.Load(file);
		Host.Start("MainMenu");
		Host.Frames(1);
		File.Delete(file);
		Assert.Equal(GlobalGameVariables.Language.BrazilianPortuguese, GlobalGameVariables.selectedLanguage);
		Assert.Equal("mainMenuBrPor0", Tex(MM + "1Player"));
		Assert.Equal(2, QualitySettings.antiAliasing);
		Assert.Equal("num2", Tex(MM + "OptionsMenu/Graphics/Anti Aliasing/num"));
		Assert.False(GlobalGameVariables.bPlayAsDalia);
		Taps(Throw);
		Host.Frames(2);
		Assert.True(Obj(MM + "LevelMenu/LevelButtonArray_SinglePlayer/PlayerButtons/Jane/Selection").activeSelf);
		Assert.False(Obj(MM + "LevelMenu/LevelButtonArray_SinglePlayer/PlayerButtons/Dalia/Selection").activeSelf);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void NavigationSlidesToTheChosenScreenEachTwentyEightApart()
	{
		Fresh.Start("MainMenu");
		MainMenuNavigation nav = null;
		// Engine.Place adds the navigation object to the running menu. 600 frames (10 s) give each
		// slide time to finish.
		Engine.Place(() => nav = Build.Obj("Navigation").AddComponent<MainMenuNavigation>());
		Host.Frames(600);
		// Screens sit 28 units apart on y: the first settles at -28, Credits at -56 and Options at
		// 0.
		Assert.Equal(-28f, nav.transform.position.y, 1);
		nav.currScreen = MainMenuNavigation.MenuScreen.Credits;
		Host.Frames(600);
		Assert.Equal(-56f, nav.transform.position.y, 1);
		nav.currScreen = MainMenuNavigation.MenuScreen.Options;
		Host.Frames(600);
		Assert.Equal(0f, nav.transform.position.y, 1);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void AspectCorrectionPlacesTheMenuForA4By3Screen()
	{
		// The 4:3 resolution is set before the start so the menu applies its aspect correction.
		// The expected positions and scales are for 1024×768.
		Screen.SetResolution(1024, 768, true);
		try
		{
			Fresh.Start("MainMenu");
			Host.Frames(1);
			Transform options = Obj(MM + "OptionsMenu").transform;
			Assert.Equal(6.9f, options.localPosition.x, 3);
			Assert.Equal(0.5f, options.localScale.x, 3);
			Assert.Equal(2.45f, Obj(MM + "LevelMenu/Play").transform.localPosition.x, 3);
			Assert.Equal(-1.1f, Obj(MM + "LevelMenu/Back").transform.localPosition.x, 3);
			Assert.Equal(4.7f, Obj("Main Camera/MMCam/Copyright").transform.position.x, 3);
			Assert.Empty(Engine.errors);
		}
		finally
		{
			Screen.SetResolution(1920, 1080, true);
		}
	}
}
