/*
 * Builds the language-selection and main-menu scenes as trees of named objects, made through Build
 * paths so that a path used twice refers to the same object. Menu buttons are quads carrying an
 * InGameButton with a Button value, option rows get a Left and Right arrow pair, and each number
 * display is a row of digit quads from 1s to 10000s. BlankArt fills an asset component's public
 * art fields with placeholders by reflection, and sizes empty texture arrays from "prefix=length"
 * strings. LevelGrid makes 14 level buttons per grid whose Button values count up from Lvl1.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>The front end: the language screen and the main menu with its options, credits and level grids.</summary>
public static partial class Scenes
{
	static partial void LanguageSelection()
	{
		GameObject controller = Build.Obj("LanguageSelectionControllerObject");
		controller.AddComponent<InputController>();
		// With no sizes given, a null Texture2D[] field matches no prefix and stays null; only
		// single fields and already assigned arrays get placeholders.
		BlankArt(controller.AddComponent<LangController>());
		// Any null texture array whose name starts with texContinue or reso gets two entries.
		BlankArt(Build.Add<LangSceneTextures>("LangSceneTextures"), "texContinue=2", "reso=2");
		Build.Obj("Camera").AddComponent<Camera>();
		foreach (string language in new[] { "00 English", "01 Brazilian Portuguese", "02 Spanish" })
			Build.Quad("Menu/Languages/" + language).AddComponent<InGameButton>();
		// The empty part makes the Resolution row itself a quad; the others are its children.
		foreach (string part in new[] { "", "/x", "/Buttons/+", "/Buttons/-" }) Build.Quad("Menu/Resolution" + part);
		Digits("Menu/Resolution/width");
		Digits("Menu/Resolution/height");
		Build.Quad("Continue Object/Continue").AddComponent<InGameButton>().myButton = Button.Continue;
		foreach (string text in new[] { "Controls Text 1", "Controls Text 2", "P1 Keys", "P2 Keys", "P1 Sym", "P2 Sym" })
			Build.Add<TextMesh>("Text/" + text);
	}

	static partial void MainMenu()
	{
		// The bindings and saved settings load in InputController.Awake: it wakes first.
		GameObject game = Build.Obj("GameControllerObject");
		game.AddComponent<InputController>();
		InGameGUI gui = game.AddComponent<InGameGUI>();
		// Prefixes match several fields at once: quit=2 gives each of quitEng, quitBrPor and
		// quitSpa two textures, named quitEng0 and quitEng1 and so on.
		BlankArt(gui, "texNext=2", "texChapter=2", "texRetry=2", "quit=2", "texGameOver=3");
		game.AddComponent<GameSettings>();
		game.AddComponent<MousePointer>();
		Build.Add<MainMenu>("MainMenuControllerObject");
		// Where two prefixes both start a name, the longer one wins: a field starting
		// optionsMenuGraphicsItems matches both optionsMenu=3 and optionsMenuGraphicsItems=6 and
		// gets 6 entries.
		BlankArt(Build.Add<MainMenuAssets>("MainMenuAssets"), "nums=10", "chars=96", "mainMenu=4", "play=2", "cutscene=2", "back=2",
			"optionsMenu=3", "optionsMenuGraphicsItems=6", "optionsMenuAudioItems=2", "optionsMenuControlsItems=7");
		GameObject camera = Build.Obj("Main Camera");
		camera.AddComponent<Camera>();
		// BlankArt runs before the AudioSource reads bgmMainMenu, so that field already holds a
		// placeholder clip when it is copied into the source.
		BlankArt(camera.AddComponent<GameMusic>());
		AudioSource music = camera.AddComponent<AudioSource>();
		music.clip = camera.GetComponent<GameMusic>().bgmMainMenu;
		music.loop = true;
		camera.AddComponent<PlayerCamera>();
		Build.Add<ParticleSystem>("Particles/Particles Pickup");
		Build.Obj("Level End");
		Build.Obj("Player1ControllerObject");
		Build.Obj("Player2ControllerObject");

		const string mm = "Main Camera/MMCam/MMGUI/";
		// The two arrays run in parallel and must keep the same length and order.
		Button[] main = { Button.OnePlayer, Button.TwoPlayer, Button.Credits, Button.Options, Button.Quit };
		string[] mainNames = { "1Player", "2Player", "Credits", "Options", "Quit" };
		// Items step down half a unit each: y is 1, 0.5, 0, -0.5 and -1 for i from 0 to 4.
		for (int i = 0; i < main.Length; i++) Key(mm + mainNames[i], main[i], new Vector3(0, 1 - 0.5f * i, 0));
		// Build.Obj returns the 2Player button the loop just made, so this adds the MeshFilter to
		// that button.
		Build.Obj(mm + "2Player").AddComponent<MeshFilter>();

		// Build.Add returns the TextMesh, so Credits goes on the same object, with all three
		// language lists empty.
		Credits credits = Build.Add<TextMesh>(mm + "CreditsMenu/Credits").gameObject.AddComponent<Credits>();
		credits.English = new List<string>();
		credits.BrazilianPortuguese = new List<string>();
		credits.Spanish = new List<string>();
		// With no position given, Key places the button at local zero.
		Key(mm + "CreditsMenu/Back", Button.Back).AddComponent<AspectCorrection>();

		Key(mm + "LevelMenu/Back", Button.Back, new Vector3(-2, -4, 0)).AddComponent<AspectCorrection>();
		Key(mm + "LevelMenu/CutSceneToggle", Button.CutSceneToggle, new Vector3(0, -4, 0));
		Build.Quad(mm + "LevelMenu/CutScenes");
		Key(mm + "LevelMenu/Play", Button.Play, new Vector3(2, -4, 0)).AddComponent<AspectCorrection>();
		LevelGrid(mm + "LevelMenu/LevelButtonArray_SinglePlayer", true);
		LevelGrid(mm + "LevelMenu/LevelButtonArray_DoublePlayer", false);
		// This creates PlayerButtons inside the single-player grid, next to its 14 level buttons.
		Build.Obj(mm + "LevelMenu/LevelButtonArray_SinglePlayer/PlayerButtons").AddComponent<AspectCorrection>();
		Key(mm + "LevelMenu/LevelButtonArray_SinglePlayer/PlayerButtons/Dalia", Button.SelectDalia);
		Key(mm + "LevelMenu/LevelButtonArray_SinglePlayer/PlayerButtons/Jane", Button.SelectJane);
		Build.Quad(mm + "LevelMenu/LevelButtonArray_SinglePlayer/PlayerButtons/Dalia/Selection");
		Build.Quad(mm + "LevelMenu/LevelButtonArray_SinglePlayer/PlayerButtons/Jane/Selection");
		Build.Quad(mm + "LevelMenu/LevelIconHighlight").AddComponent<LevelHighlight>();

		const string options = mm + "OptionsMenu/";
		Build.Obj(mm + "OptionsMenu").AddComponent<AspectCorrection>();
		Key(options + "Graphics", Button.Graphics);
		Key(options + "Audio", Button.Audio);
		Key(options + "Controls", Button.Controls);
		Key(options + "Back", Button.Back);
		Key(options + "Graphics/Full Screen/Box", Button.FullScreen);
		foreach (string part in new[] { "Full Screen", "Anti Aliasing", "Anti Aliasing/num", "Anti Aliasing/x", "V Sync", "V Sync/num", "V Sync/x",
			"Resolution", "Resolution/x", "FrameLimit", "FrameLimit/num0", "FrameLimit/num10", "FrameLimit/num100" })
			Build.Quad(options + "Graphics/" + part);
		Digits(options + "Graphics/Resolution/width");
		Digits(options + "Graphics/Resolution/height");
		Arrows(options + "Graphics/Anti Aliasing", InGameButton.OptionsArrow.AA_L);
		Arrows(options + "Graphics/V Sync", InGameButton.OptionsArrow.VSync_L);
		Arrows(options + "Graphics/Resolution", InGameButton.OptionsArrow.Resolution_L);
		Arrows(options + "Graphics/FrameLimit", InGameButton.OptionsArrow.FrameLimit_L);
		foreach (string part in new[] { "SFX Vol", "SFX Vol/num", "Music Vol", "Music Vol/num" }) Build.Quad(options + "Audio/" + part);
		Arrows(options + "Audio/SFX Vol", InGameButton.OptionsArrow.SFXVol_L);
		Arrows(options + "Audio/Music Vol", InGameButton.OptionsArrow.MusicVol_L);
		Build.Quad(options + "Controls/Dalia");
		Build.Quad(options + "Controls/Jane");
		string[] actions = { "Left", "Right", "Up", "Crouch", "Throw", "Jump", "Pause" };
		for (int i = 0; i < actions.Length; i++)
		{
			Build.Quad(options + "Controls/" + actions[i]);
			// Button values are reached by offset: the Dalia buttons take P1_Left to P1_Left + 6
			// in the order of actions (Jump, at i = 5, gets P1_Left + 5), and the Jane buttons
			// take the same offsets from P2_Left.
			Key(options + "Controls/Dalia/buttons/" + actions[i], Button.P1_Left + i);
			Build.Quad(options + "Controls/Dalia/buttons/" + actions[i] + "/Key").AddComponent<KeyBindTexture>();
			Key(options + "Controls/Jane/buttons/" + actions[i], Button.P2_Left + i);
			Build.Quad(options + "Controls/Jane/buttons/" + actions[i] + "/Key").AddComponent<KeyBindTexture>();
		}

		// Build.Add returns the TextMesh on Tips/Text; the Tips component goes on its parent, the
		// Tips object.
		Build.Add<TextMesh>("Main Camera/MMCam/Tips/Text").transform.parent.gameObject.AddComponent<Tips>();
		GameObject copyright = Build.Quad("Main Camera/MMCam/Copyright");
		copyright.transform.localScale = Vector3.one * 3;
		// These two corner buttons use MMGUIButtons and its own Button enum, not InGameButton.
		copyright.AddComponent<MMGUIButtons>().myButton = MMGUIButtons.Button.WWW;
		copyright.AddComponent<AspectCorrection>();
		GameObject exit = Build.Quad("Main Camera/MMCam/Exit");
		exit.transform.localPosition = new Vector3(7, 4.5f, 0);
		exit.transform.localScale = Vector3.one * 3;
		exit.AddComponent<MMGUIButtons>().myButton = MMGUIButtons.Button.Quit;
	}

	/// <summary>A menu button: a quad with an InGameButton.</summary>
	static GameObject Key(string path, Button button, Vector3 localPosition = default(Vector3))
	{
		GameObject g = Build.Quad(path);
		g.transform.localPosition = localPosition;
		g.AddComponent<InGameButton>().myButton = button;
		return g;
	}

	/// <summary>The left and right arrows of an option row (the right one follows the left in the enum).</summary>
	static void Arrows(string row, InGameButton.OptionsArrow left)
	{
		// GetComponent finds the InGameButton that Key has just added; the right arrow takes the
		// enum value one above the left.
		Key(row + "/Left", Button.OptionsArrow).GetComponent<InGameButton>().myArrow = left;
		Key(row + "/Right", Button.OptionsArrow).GetComponent<InGameButton>().myArrow = left + 1;
	}

	static void Digits(string path)
	{
		// Five places, ones to ten-thousands, each a quad under the given path.
		foreach (string d in new[] { "1s", "10s", "100s", "1000s", "10000s" }) Build.Quad(path + "/" + d);
	}

	/// <summary>
	/// A grid of the 14 level buttons, Lvl1..Lvl14 in rows of 4, 4, 2 and 4; LevelButtonNumber reads the level from
	/// the position (1.5 apart), the keys walk the rows by myButton.
	/// </summary>
	static void LevelGrid(string path, bool singlePlayer)
	{
		// Only the grid comes from Build; its buttons are made with new GameObject and all share
		// the name LevelButton, so a path lookup reaches the first of them only, and they differ
		// just by position and myButton.
		GameObject grid = Build.Obj(path);
		grid.AddComponent<LevelButtonArray>();
		int[] rows = { 4, 4, 2, 4 };
		int n = 0;
		for (int row = 0; row < rows.Length; row++)
		{
			for (int col = 0; col < rows[row]; col++)
			{
				GameObject button = new GameObject("LevelButton");
				button.transform.parent = grid.transform;
				// Buttons sit 1.5 apart, rows going down: the tenth button (n = 9) is in row 2,
				// column 1, at (1.5, -3, 0).
				button.transform.localPosition = new Vector3(col * 1.5f, -row * 1.5f, 0);
				GameObject number = new GameObject("Level Number");
				number.transform.parent = button.transform;
				// The Level Number child carries an InGameButton of its own with no myButton set.
				number.AddComponent<InGameButton>();
				foreach (string digit in new[] { "Num Centre", "Num Left", "Num Right" }) Quad(number, digit);
				GameObject score = new GameObject("HighScore");
				score.transform.parent = button.transform;
				foreach (string digit in new[] { "1s", "10s", "100s", "1000s", "10000s" }) Quad(score, digit);
				InGameButton key = button.AddComponent<InGameButton>();
				// n counts across both loops, so the fourteen buttons take Lvl1 to Lvl1 + 13 in
				// row order.
				key.myButton = Button.Lvl1 + n++;
				key.singlePlayerButton = singlePlayer;
				button.AddComponent<LevelButtonNumber>();
			}
		}
	}

	/// <summary>
	/// Unlike Build.Quad, this always makes a new child even if one with that name exists, and
	/// gives it a MeshRenderer at local zero.
	/// </summary>
	static void Quad(GameObject parent, string name)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent.transform;
		g.transform.localPosition = Vector3.zero;
		g.AddComponent<MeshRenderer>();
	}

	/// <summary>
	/// Fills a component's art fields with blank placeholders, named after the field: each texture, clip, mesh and
	/// material, and each entry of its texture arrays. An array the scene sizes (none yet) takes the length of the
	/// longest "prefix=length" that starts its name.
	/// </summary>
	static void BlankArt(Component c, params string[] sizes)
	{
		// Only public instance fields are visited.
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// Fields already set are kept; only null ones get a placeholder named after the field.
			if (f.FieldType == typeof(Texture2D) && f.GetValue(c) == null) f.SetValue(c, Build.Tex(f.Name));
			else if (f.FieldType == typeof(AudioClip) && f.GetValue(c) == null) f.SetValue(c, Build.Clip(f.Name));
			else if (f.FieldType == typeof(Mesh) && f.GetValue(c) == null) f.SetValue(c, new Mesh { name = f.Name });
			else if (f.FieldType == typeof(Material) && f.GetValue(c) == null) f.SetValue(c, new Material { name = f.Name });
			else if (f.FieldType == typeof(Texture2D[]))
			{
				// An array that is already assigned keeps its length, but each of its entries is
				// replaced.
				Texture2D[] array = (Texture2D[])f.GetValue(c);
				if (array == null)
				{
					int length = 0, matched = 0;
					foreach (string size in sizes)
					{
						string[] kv = size.Split('=');
						if (f.Name.StartsWith(kv[0]) && kv[0].Length > matched) { matched = kv[0].Length; length = int.Parse(kv[1]); }
					}
					// A null array that no prefix matches is left null.
					if (matched == 0) continue;
					array = new Texture2D[length];
				}
				// Entries are named after the field plus their index, for example texContinue0 and
				// texContinue1.
				for (int i = 0; i < array.Length; i++) array[i] = Build.Tex(f.Name + i);
				f.SetValue(c, array);
			}
		}
	}
}
