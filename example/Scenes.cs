using UnityEngine;

/// <summary>The builder of each scene: the objects its scripts look up, as the scene holds them.</summary>
public static partial class Scenes
{
	public static void RegisterAll()
	{
		Host.Register("SplashScreen", SplashScreen);
		Host.Register("LanguageSelection", () => LanguageSelection());
		Host.Register("MainMenu", () => MainMenu());
		Host.Register("Cut-Scene", () => CutScene());
		foreach (string level in System.Enum.GetNames(typeof(LevelList))) Host.Register(level, () => Level());
	}

	static partial void LanguageSelection();
	static partial void MainMenu();
	static partial void CutScene();
	/// <summary>One builder serves all the Act levels; Application.loadedLevelName tells which.</summary>
	static partial void Level();

	static void SplashScreen()
	{
		Build.Obj("Main Camera").AddComponent<Camera>();
		// The game's first scene reads config.ini (in the folder the host runs from) once.
		Build.Obj("Main Camera").AddComponent<RW_Config>();
		Build.Quad("Splash").AddComponent<global::SplashScreen>();
	}
}
