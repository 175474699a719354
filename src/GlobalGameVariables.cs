/*
 * Static state shared across scenes: language, display and audio options, key bindings, per-level
 * scores and progress. It also converts level names to (act, puzzle) pairs and to a flat index
 * from 0 to 32, and persists everything through PlayerPrefs. LoadSavedGameAndSettings reads all of
 * it once, guarded by saveLoaded, and applies the graphics options at once. The Save methods each
 * write a subset, so a value reaches disk only through the method that covers it.
 */
using UnityEngine;

public static class GlobalGameVariables{
	#region Language
	/// <summary>
	/// Persisted as 0, 1 or 2 in this enum order.
	/// </summary>
	public enum Language { English, BrazilianPortuguese, Spanish }
	public static Language selectedLanguage = Language.English;
	#endregion

	#region Options
	public static int antiAliasing = 0;
	public static int vSync = 1;
	public static bool fullscreen = true;
	/// <summary>
	/// Kept within 30, 60, 120 or 240 by the clamping in GameSettings and in the load routine.
	/// </summary>
	public static int framerate = 60;
	/// <summary>
	/// Cutscene music volume divides this by 9, so 9 gives the full 0.3 scale.
	/// </summary>
	public static int volMusic = 9;
	public static int volSFX = 9;
	/// <summary>
	/// Filled from the current screen by GameSettings.Start and saved by SaveResolutionAndLanguage.
	/// </summary>
	public static Resolution resolution;
	
	/// <summary>
	/// Bindings are saved as KeyCode names and parsed back with Enum.Parse.
	/// </summary>
	public static KeyCode P1Left;
	public static KeyCode P1Right;
	public static KeyCode P1Crouch;
	public static KeyCode P1Up;
	public static KeyCode P1Throw;
	public static KeyCode P1Jump;
	public static KeyCode P1Pause;
	public static KeyCode P2Left;
	public static KeyCode P2Right;
	public static KeyCode P2Crouch;
	public static KeyCode P2Up;
	public static KeyCode P2Throw;
	public static KeyCode P2Jump;
	public static KeyCode P2Pause;
	#endregion
	#region Game
	/// <summary>
	/// Chooses which score arrays UpdateTotalScores sums.
	/// </summary>
	public static bool b2PlayerGame = true;
	public static bool bPlayAsDalia = true;

	/// <summary>
	/// One slot per level, indexed by the 0–32 value from levelStringToLevelIndex.
	/// </summary>
	public static int[] onePlayerGameScores = new int[33];
	public static int[] twoPlayerP1GameScores = new int[33];
	public static int[] twoPlayerP2GameScores = new int[33];
	public static int nP1Score;
	public static int nP2Score;
	public static int[] selectLevelIndex = new int[2];
	public static float timeFromLastLevelLoad;
	
	public static bool showCutScenes = true;
	public static bool gameHasBeenCompleted = false;
	public static bool showLevelSelection;
	public static string lastGameLevelLoadedName;
	public static int highestLevelReachedIndex = 1;
	/// <summary>
	/// Holds the highest act and highest puzzle number, in the {act, puzzle} form that
	/// levelStringToInt returns.
	/// </summary>
	public static int[] highestLevelReached = new int[2];
	public static int[] cutSceneToLoad = new int[2];
	public static int[] levelLoadFromMainMenu = new int[2];

	/// <summary>
	/// Returns {act, puzzle} by substring tests, with acts checked in order 1 to 8. A name with no
	/// known act gives {0, 0}, and a known act with no known puzzle leaves puzzle 0. Act3 accepts
	/// puzzles up to 2, Act7 up to 6, Act8 up to 5 and the rest up to 4. "Act7_Puzzle5" gives {7,
	/// 5}. A null name throws when Contains is called on it.
	/// </summary>
	public static int[] levelStringToInt(string LevelName){
		int[] Level = new int[2];
		if(LevelName.Contains("Act1")){
			Level[0] = 1;

			if(LevelName.Contains("Puzzle1")){
				Level[1] = 1;
			}else if(LevelName.Contains("Puzzle2")){
				Level[1] = 2;
			}else if(LevelName.Contains("Puzzle3")){
				Level[1] = 3;
			}else if(LevelName.Contains("Puzzle4")){
				Level[1] = 4;
			}
		}else if(LevelName.Contains("Act2")){
			Level[0] = 2;

			if(LevelName.Contains("Puzzle1")){
				Level[1] = 1;
			}else if(LevelName.Contains("Puzzle2")){
				Level[1] = 2;
			}else if(LevelName.Contains("Puzzle3")){
				Level[1] = 3;
			}else if(LevelName.Contains("Puzzle4")){
				Level[1] = 4;
			}
		}else if(LevelName.Contains("Act3")){
			Level[0] = 3;
			
			if(LevelName.Contains("Puzzle1")){
				Level[1] = 1;
			}else if(LevelName.Contains("Puzzle2")){
				Level[1] = 2;
			}
		}else if(LevelName.Contains("Act4")){
			Level[0] = 4;

			if(LevelName.Contains("Puzzle1")){
				Level[1] = 1;
			}else if(LevelName.Contains("Puzzle2")){
				Level[1] = 2;
			}else if(LevelName.Contains("Puzzle3")){
				Level[1] = 3;
			}else if(LevelName.Contains("Puzzle4")){
				Level[1] = 4;
			}
		}else if(LevelName.Contains("Act5")){
			Level[0] = 5;

			if(LevelName.Contains("Puzzle1")){
				Level[1] = 1;
			}else if(LevelName.Contains("Puzzle2")){
				Level[1] = 2;
			}else if(LevelName.Contains("Puzzle3")){
				Level[1] = 3;
			}else if(LevelName.Contains("Puzzle4")){
				Level[1] = 4;
			}
		}else if(LevelName.Contains("Act6")){
			Level[0] = 6;

			if(LevelName.Contains("Puzzle1")){
				Level[1] = 1;
			}else if(LevelName.Contains("Puzzle2")){
				Level[1] = 2;
			}else if(LevelName.Contains("Puzzle3")){
				Level[1] = 3;
			}else if(LevelName.Contains("Puzzle4")){
				Level[1] = 4;
			}
		}else if(LevelName.Contains("Act7")){
			Level[0] = 7;

			if(LevelName.Contains("Puzzle1")){
				Level[1] = 1;
			}else if(LevelName.Contains("Puzzle2")){
				Level[1] = 2;
			}else if(LevelName.Contains("Puzzle3")){
				Level[1] = 3;
			}else if(LevelName.Contains("Puzzle4")){
				Level[1] = 4;
			}else if(LevelName.Contains("Puzzle5")){
				Level[1] = 5;
			}else if(LevelName.Contains("Puzzle6")){
				Level[1] = 6;
			}
		}else if(LevelName.Contains("Act8")){
			Level[0] = 8;
			
			if(LevelName.Contains("Puzzle1")){
				Level[1] = 1;
			}else if(LevelName.Contains("Puzzle2")){
				Level[1] = 2;
			}else if(LevelName.Contains("Puzzle3")){
				Level[1] = 3;
			}else if(LevelName.Contains("Puzzle4")){
				Level[1] = 4;
			}else if(LevelName.Contains("Puzzle5")){
				Level[1] = 5;
			}
		}

		// Each half is raised separately, so after Act1_Puzzle4 and then Act2_Puzzle1 the pair
		// reads {2, 4}.
		if(Level[0] > highestLevelReached[0]){
			highestLevelReached[0] = Level[0];
		}
		if(Level[1] > highestLevelReached[1]){
			highestLevelReached[1] = Level[1];
		}

		return Level;
	}

	/// <summary>
	/// Inverse of levelStringToInt. Any pair outside the known levels returns the "Act1_Puzzle1"
	/// default, so {3, 3} gives "Act1_Puzzle1". The array needs at least two elements.
	/// </summary>
	public static string levelIntToString(int[] Level){
		string LevelName = "Act1_Puzzle1";
		if(Level[0] == 1){
			if(Level[1] == 1){
				LevelName = "Act1_Puzzle1";
			}else if(Level[1] == 2){
				LevelName = "Act1_Puzzle2";
			}else if(Level[1] == 3){
				LevelName = "Act1_Puzzle3";
			}else if(Level[1] == 4){
				LevelName = "Act1_Puzzle4";
			}
		}else if(Level[0] == 2){
			if(Level[1] == 1){
				LevelName = "Act2_Puzzle1";
			}else if(Level[1] == 2){
				LevelName = "Act2_Puzzle2";
			}else if(Level[1] == 3){
				LevelName = "Act2_Puzzle3";
			}else if(Level[1] == 4){
				LevelName = "Act2_Puzzle4";
			}
		}else if(Level[0] == 3){
			if(Level[1] == 1){
				LevelName = "Act3_Puzzle1";
			}else if(Level[1] == 2){
				LevelName = "Act3_Puzzle2";
			}
		}else if(Level[0] == 4){
			if(Level[1] == 1){
				LevelName = "Act4_Puzzle1";
			}else if(Level[1] == 2){
				LevelName = "Act4_Puzzle2";
			}else if(Level[1] == 3){
				LevelName = "Act4_Puzzle3";
			}else if(Level[1] == 4){
				LevelName = "Act4_Puzzle4";
			}
		}else if(Level[0] == 5){
			if(Level[1] == 1){
				LevelName = "Act5_Puzzle1";
			}else if(Level[1] == 2){
				LevelName = "Act5_Puzzle2";
			}else if(Level[1] == 3){
				LevelName = "Act5_Puzzle3";
			}else if(Level[1] == 4){
				LevelName = "Act5_Puzzle4";
			}
		}else if(Level[0] == 6){
			if(Level[1] == 1){
				LevelName = "Act6_Puzzle1";
			}else if(Level[1] == 2){
				LevelName = "Act6_Puzzle2";
			}else if(Level[1] == 3){
				LevelName = "Act6_Puzzle3";
			}else if(Level[1] == 4){
				LevelName = "Act6_Puzzle4";
			}
		}else if(Level[0] == 7){
			if(Level[1] == 1){
				LevelName = "Act7_Puzzle1";
			}else if(Level[1] == 2){
				LevelName = "Act7_Puzzle2";
			}else if(Level[1] == 3){
				LevelName = "Act7_Puzzle3";
			}else if(Level[1] == 4){
				LevelName = "Act7_Puzzle4";
			}else if(Level[1] == 5){
				LevelName = "Act7_Puzzle5";
			}else if(Level[1] == 6){
				LevelName = "Act7_Puzzle6";
			}
		}else if(Level[0] == 8){
			if(Level[1] == 1){
				LevelName = "Act8_Puzzle1";
			}else if(Level[1] == 2){
				LevelName = "Act8_Puzzle2";
			}else if(Level[1] == 3){
				LevelName = "Act8_Puzzle3";
			}else if(Level[1] == 4){
				LevelName = "Act8_Puzzle4";
			}else if(Level[1] == 5){
				LevelName = "Act8_Puzzle5";
			}
		}

		return LevelName;
	}

	/// <summary>
	/// Needs an exact name match, unlike the substring tests in levelStringToInt. It numbers levels
	/// 0–32 in act and puzzle order, so "Act3_Puzzle2" is 9. An unknown name returns 1, the same as
	/// "Act1_Puzzle2".
	/// </summary>
	public static int levelStringToLevelIndex(string LevelName){
		int levelIndex = 1;

		if(LevelName == "Act1_Puzzle1"){
			levelIndex = 0;
		}else if(LevelName == "Act1_Puzzle2"){
			levelIndex = 1;
		}else if(LevelName == "Act1_Puzzle3"){
			levelIndex = 2;
		}else if(LevelName == "Act1_Puzzle4"){
			levelIndex = 3;
		}else if(LevelName == "Act2_Puzzle1"){
			levelIndex = 4;
		}else if(LevelName == "Act2_Puzzle2"){
			levelIndex = 5;
		}else if(LevelName == "Act2_Puzzle3"){
			levelIndex = 6;
		}else if(LevelName == "Act2_Puzzle4"){
			levelIndex = 7;
		}else if(LevelName == "Act3_Puzzle1"){
			levelIndex = 8;
		}else if(LevelName == "Act3_Puzzle2"){
			levelIndex = 9;
		}else if(LevelName == "Act4_Puzzle1"){
			levelIndex = 10;
		}else if(LevelName == "Act4_Puzzle2"){
			levelIndex = 11;
		}else if(LevelName == "Act4_Puzzle3"){
			levelIndex = 12;
		}else if(LevelName == "Act4_Puzzle4"){
			levelIndex = 13;
		}else if(LevelName == "Act5_Puzzle1"){
			levelIndex = 14;
		}else if(LevelName == "Act5_Puzzle2"){
			levelIndex = 15;
		}else if(LevelName == "Act5_Puzzle3"){
			levelIndex = 16;
		}else if(LevelName == "Act5_Puzzle4"){
			levelIndex = 17;
		}else if(LevelName == "Act6_Puzzle1"){
			levelIndex = 18;
		}else if(LevelName == "Act6_Puzzle2"){
			levelIndex = 19;
		}else if(LevelName == "Act6_Puzzle3"){
			levelIndex = 20;
		}else if(LevelName == "Act6_Puzzle4"){
			levelIndex = 21;
		}else if(LevelName == "Act7_Puzzle1"){
			levelIndex = 22;
		}else if(LevelName == "Act7_Puzzle2"){
			levelIndex = 23;
		}else if(LevelName == "Act7_Puzzle3"){
			levelIndex = 24;
		}else if(LevelName == "Act7_Puzzle4"){
			levelIndex = 25;
		}else if(LevelName == "Act7_Puzzle5"){
			levelIndex = 26;
		}else if(LevelName == "Act7_Puzzle6"){
			levelIndex = 27;
		}else if(LevelName == "Act8_Puzzle1"){
			levelIndex = 28;
		}else if(LevelName == "Act8_Puzzle2"){
			levelIndex = 29;
		}else if(LevelName == "Act8_Puzzle3"){
			levelIndex = 30;
		}else if(LevelName == "Act8_Puzzle4"){
			levelIndex = 31;
		}else if(LevelName == "Act8_Puzzle5"){
			levelIndex = 32;
		}
		
		return levelIndex;
	}

	#endregion

	#region Saving and Loading
	/** SAVING and LOADING functions **/ 
	public static void UpdateTotalScores(){
		// Totals are zeroed first, so each call is a fresh sum over all 33 slots.
		nP1Score = 0;
		nP2Score = 0;
		for(int i = 0; i < 33; i++){
			if(b2PlayerGame){
				nP1Score += twoPlayerP1GameScores[i];
				nP2Score += twoPlayerP2GameScores[i];
			}else{
				// In one-player mode both totals receive the same one-player sum.
				nP1Score += onePlayerGameScores[i];
				nP2Score += onePlayerGameScores[i];
			}
		}
	}

	public static void SaveResolutionAndLanguage(){
		PlayerPrefs.SetInt("Resolution Width", GlobalGameVariables.resolution.width);
		PlayerPrefs.SetInt("Resolution Height", GlobalGameVariables.resolution.height);

		// Any language other than the first two is written as 2.
		PlayerPrefs.SetInt("Language", (GlobalGameVariables.selectedLanguage == Language.English)? 0 : (GlobalGameVariables.selectedLanguage == Language.BrazilianPortuguese)? 1 : 2);
	}

	/// <summary>
	/// Booleans are stored as 1/0 and key bindings as KeyCode names. Resolution and language are
	/// left to SaveResolutionAndLanguage.
	/// </summary>
	public static void SaveOptions(){
		PlayerPrefs.SetInt("Anti-Aliasing", GlobalGameVariables.antiAliasing);
		PlayerPrefs.SetInt("V-Sync", GlobalGameVariables.vSync);
		PlayerPrefs.SetInt("Fullscreen", GlobalGameVariables.fullscreen? 1 : 0);
		PlayerPrefs.SetInt("Framerate", GlobalGameVariables.framerate);
		PlayerPrefs.SetInt("Music Vol", GlobalGameVariables.volMusic);
		PlayerPrefs.SetInt("SFX Vol", GlobalGameVariables.volSFX);

		PlayerPrefs.SetString("P1Left", GlobalGameVariables.P1Left.ToString());
		PlayerPrefs.SetString("P1Right", GlobalGameVariables.P1Right.ToString());
		PlayerPrefs.SetString("P1Crouch", GlobalGameVariables.P1Crouch.ToString());
		PlayerPrefs.SetString("P1Up", GlobalGameVariables.P1Up.ToString());
		PlayerPrefs.SetString("P1Throw", GlobalGameVariables.P1Throw.ToString());
		PlayerPrefs.SetString("P1Jump", GlobalGameVariables.P1Jump.ToString());
		PlayerPrefs.SetString("P1Pause", GlobalGameVariables.P1Pause.ToString());
		
		PlayerPrefs.SetString("P2Left", GlobalGameVariables.P2Left.ToString());
		PlayerPrefs.SetString("P2Right", GlobalGameVariables.P2Right.ToString());
		PlayerPrefs.SetString("P2Crouch", GlobalGameVariables.P2Crouch.ToString());
		PlayerPrefs.SetString("P2Up", GlobalGameVariables.P2Up.ToString());
		PlayerPrefs.SetString("P2Throw", GlobalGameVariables.P2Throw.ToString());
		PlayerPrefs.SetString("P2Jump", GlobalGameVariables.P2Jump.ToString());
		PlayerPrefs.SetString("P2Pause", GlobalGameVariables.P2Pause.ToString());

		// Stored as 1/0 and read back in the load routine to decide whether saved bindings are
		// parsed.
		PlayerPrefs.SetInt("UseDefaultKeybind", (InputController.useDefault)? 1 : 0);
	}

	public static void SaveGame(){
		
		for(int i = 0; i < 33; i++){
			// Keys carry the level index as a suffix, so slot 7 is "OnePlayerGameScores7".
			PlayerPrefs.SetInt("OnePlayerGameScores" + i.ToString(), onePlayerGameScores[i]);
			PlayerPrefs.SetInt("TwoPlayerP1GameScores" + i.ToString(), twoPlayerP1GameScores[i]);
			PlayerPrefs.SetInt("TwoPlayerP2GameScores" + i.ToString(), twoPlayerP2GameScores[i]);
		}

		PlayerPrefs.SetInt("ShowCutscenes", showCutScenes? 1 : 0);
		PlayerPrefs.SetInt("GameHasBeenCompleted", gameHasBeenCompleted? 1 : 0);
		PlayerPrefs.SetInt("PlayAsDalia", bPlayAsDalia? 1 : 0);
		// highestLevelReachedIndex is saved and loaded, but nothing shown here updates it.
		PlayerPrefs.SetInt("HighestLevelReachedIndex", highestLevelReachedIndex);
		PlayerPrefs.SetInt("HighestLevelReached0", highestLevelReached[0]);
		PlayerPrefs.SetInt("HighestLevelReached1", highestLevelReached[1]);

	}

	public static void SaveCharacterSelection(){
		// Writes the same key that SaveGame writes, so the character choice persists without
		// rewriting scores.
		PlayerPrefs.SetInt("PlayAsDalia", bPlayAsDalia? 1 : 0);
	}


	/// <summary>
	/// Only the first call does any work, because saveLoaded is set after everything is read.
	/// Missing keys fall back to language 0, anti-aliasing 0, vsync 1, fullscreen on, volumes 9,
	/// and the current values for resolution, framerate, scores and progress.
	/// </summary>
	public static void LoadSavedGameAndSettings(){

		if(!saveLoaded){

			int tempLang = PlayerPrefs.GetInt("Language", 0);
			// 0 gives English, 1 gives Brazilian Portuguese and any other number gives Spanish.
			selectedLanguage = (tempLang == 0)?  Language.English : (tempLang == 1)? Language.BrazilianPortuguese : Language.Spanish;

			antiAliasing = PlayerPrefs.GetInt("Anti-Aliasing", 0); 
			vSync = PlayerPrefs.GetInt("V-Sync", 1); 
			fullscreen = (PlayerPrefs.GetInt("Fullscreen", 1) == 1)? true : false;
			// Missing keys fall back to the width and height already in the field. These come from
			// GameSettings.Start if it ran before this call.
			resolution.width = PlayerPrefs.GetInt("Resolution Width", resolution.width);
			resolution.height = PlayerPrefs.GetInt("Resolution Height", resolution.height);
				
			framerate = PlayerPrefs.GetInt("Framerate", framerate);
			// Same clamp as in GameSettings, so a stored 90 loads as 60.
			framerate = (framerate == 30)? 30 : (framerate == 60)? 60 : (framerate == 120)? 120 : (framerate == 240)? 240 : 60;

			// Applies the loaded anti-aliasing, vsync, resolution and framerate to the engine at
			// once, not just to the static fields.
			QualitySettings.antiAliasing = antiAliasing;
			QualitySettings.vSyncCount = vSync;
			Screen.SetResolution(resolution.width, resolution.height, fullscreen);
			Application.targetFrameRate = framerate;
			volMusic = PlayerPrefs.GetInt("Music Vol", 9);
			volSFX = PlayerPrefs.GetInt("SFX Vol", 9);
			InputController.useDefault = (PlayerPrefs.GetInt("UseDefaultKeybind", 1) == 1)? true : false;
			// Saved bindings are parsed only when defaults are off. A stored string that is not a
			// KeyCode name makes Enum.Parse throw before saveLoaded is set, so a later call tries
			// the load again.
			if(!InputController.useDefault){
				P1Left =	(KeyCode) System.Enum.Parse(typeof(KeyCode),PlayerPrefs.GetString("P1Left", P1Left.ToString()));
				P1Right =	(KeyCode) System.Enum.Parse(typeof(KeyCode),PlayerPrefs.GetString("P1Right", P1Right.ToString()));
				P1Crouch =	(KeyCode) System.Enum.Parse(typeof(KeyCode),PlayerPrefs.GetString("P1Crouch", P1Crouch.ToString()));
				P1Up =		(KeyCode) System.Enum.Parse(typeof(KeyCode),PlayerPrefs.GetString("P1Up", P1Up.ToString()));
				P1Throw =	(KeyCode) System.Enum.Parse(typeof(KeyCode),PlayerPrefs.GetString("P1Throw", P1Throw.ToString()));
				P1Jump =	(KeyCode) System.Enum.Parse(typeof(KeyCode),PlayerPrefs.GetString("P1Jump", P1Jump.ToString()));
				P1Pause =	(KeyCode) System.Enum.Parse(typeof(KeyCode),PlayerPrefs.GetString("P1Pause", P1Pause.ToString()));
				
				P2Left =	(KeyCode) System.Enum.Parse(typeof(KeyCode),PlayerPrefs.GetString("P2Left", P2Left.ToString()));
				P2Right =	(KeyCode) System.Enum.Parse(typeof(KeyCode),PlayerPrefs.GetString("P2Right", P2Right.ToString()));
				P2Crouch =	(KeyCode) System.Enum.Parse(typeof(KeyCode),PlayerPrefs.GetString("P2Crouch", P2Crouch.ToString()));
				P2Up =		(KeyCode) System.Enum.Parse(typeof(KeyCode),PlayerPrefs.GetString("P2Up", P2Up.ToString()));
				P2Throw =	(KeyCode) System.Enum.Parse(typeof(KeyCode),PlayerPrefs.GetString("P2Throw", P2Throw.ToString()));
				P2Jump =	(KeyCode) System.Enum.Parse(typeof(KeyCode),PlayerPrefs.GetString("P2Jump", P2Jump.ToString()));
				P2Pause =	(KeyCode) System.Enum.Parse(typeof(KeyCode),PlayerPrefs.GetString("P2Pause", P2Pause.ToString()));
			}

			for(int i = 0; i < 33; i++){
				onePlayerGameScores[i] = PlayerPrefs.GetInt("OnePlayerGameScores" + i.ToString(), onePlayerGameScores[i]);
				twoPlayerP1GameScores[i] = PlayerPrefs.GetInt("TwoPlayerP1GameScores" + i.ToString(), twoPlayerP1GameScores[i]);
				twoPlayerP2GameScores[i] = PlayerPrefs.GetInt("TwoPlayerP2GameScores" + i.ToString(), twoPlayerP2GameScores[i]);
			}
			// Only a stored 1 counts as true here, and for fullscreen and the character choice as
			// well.
			showCutScenes = (PlayerPrefs.GetInt("ShowCutscenes", 1) == 1)? true : false;
			// Here any nonzero value counts as true, unlike the flags that test for 1.
			gameHasBeenCompleted = (PlayerPrefs.GetInt("GameHasBeenCompleted", 0) == 0)? false : true;
			bPlayAsDalia = (PlayerPrefs.GetInt("PlayAsDalia", 1) == 1)? true : false;
			highestLevelReachedIndex = PlayerPrefs.GetInt("HighestLevelReachedIndex", highestLevelReachedIndex);
			highestLevelReached[0] = PlayerPrefs.GetInt("HighestLevelReached0", highestLevelReached[0]);
			highestLevelReached[1] = PlayerPrefs.GetInt("HighestLevelReached1", highestLevelReached[1]);

			// Set last, so a failed load leaves the guard open for a later call.
			saveLoaded = true;
		}
	}

	/// <summary>
	/// Zeros every slot of all three score arrays and saves at once. SaveGame also rewrites the
	/// cutscene, completion, character and progress keys from their current values.
	/// </summary>
	public static void ResetScores(){
		for(int i = 0; i < 33; i++){
			onePlayerGameScores[i] = 0;
			twoPlayerP1GameScores[i] = 0;
			twoPlayerP2GameScores[i] = 0;
		}
		SaveGame();
	}

	/// <summary>
	/// Turns on default bindings, sets the default keys, then persists all options so the reset
	/// survives a restart.
	/// </summary>
	public static void ResetControls(){
		InputController.useDefault = true;
		InputController.SetDefaultKeys();
		SaveOptions();
	}

	/// <summary>
	/// Guard for LoadSavedGameAndSettings. It starts false and is set true only after a full load.
	/// </summary>
	public static bool saveLoaded = false;
	public static float aspectRatio;
	#endregion
}
