using UnityEngine;
using Xunit;

public class CutSceneTests
{
	static string Text(string name) { return GameObject.Find(name).GetComponent<TextMesh>().text; }

	/// <summary>A fresh game with the saved language, started in the cut-scene of {act, puzzle}.</summary>
	static void Play(int act, int puzzle, int language = 0)
	{
		Fresh.Game();
		PlayerPrefs.SetInt("Language", language);
		// Fresh.Game re-runs the initializers, which leave out this one (set to its default): a launch loads again.
		GlobalGameVariables.saveLoaded = false;
		GlobalGameVariables.cutSceneToLoad = new[] { act, puzzle };
		Host.Start("Cut-Scene");
	}

	[Fact]
	public void DialogueTypesInTheChosenLanguageThenLoadsTheLevel()
	{
		Play(2, 1, 2);
		Host.Frames(80);
		Assert.Equal("Algunos robots han escapado.", Text("NPC Text"));

		Fresh.Tap(KeyCode.LeftControl);
		Host.Frames(60);
		Assert.Equal("\u00a1Vaya tras ellos!", Text("NPC Text"));

		Input.SetKey(KeyCode.Mouse0, true);
		Host.Frames(1);
		Input.SetKey(KeyCode.Mouse0, false);
		Host.Frames(60);
		Assert.Equal("", Text("NPC Text"));
		Assert.Equal("\u00a1Est\u00e1 bien!", Text("Player Left Text"));
		Assert.Equal("\u00a1Est\u00e1 bien!", Text("Player Right Text"));

		Fresh.Tap(KeyCode.Return);
		Assert.Equal("Act2_Puzzle1", Application.loadedLevelName);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void EndingWalksTheCommanderOffRollsTheCreditsThenLoadsMainMenu()
	{
		Play(5, 1);
		Transform commander = GameObject.Find("NPCControllerObject").transform;
		Transform credits = GameObject.Find("Credits").transform;
		Host.Frames(60);
		Assert.Equal("Congratulations!", Text("NPC Text"));
		Fresh.Tap(KeyCode.LeftControl);
		Host.Frames(60);
		Assert.Equal("You've saved the world!", Text("NPC Text"));
		Fresh.Tap(KeyCode.Return);
		Host.Frames(60);
		Assert.Equal("...", Text("Player Right Text"));
		Fresh.Tap(KeyCode.LeftControl);
		Host.Frames(60);
		Assert.Equal("Yay!", Text("Player Left Text"));
		Fresh.Tap(KeyCode.LeftControl);
		Assert.StartsWith("Created by\nRobin Holm", Text("Credits"));
		float x = commander.position.x, y = credits.position.y;
		Host.Frames(60);
		Assert.Equal("", Text("NPC Text") + Text("Player Left Text") + Text("Player Right Text"));
		Assert.InRange(commander.position.x - x, 4.5f, 5.5f);
		Assert.InRange(credits.position.y - y, 0.9f, 1.1f);
		Assert.True(GameObject.Find("Fireworks Sound").audio.isPlaying);

		Input.SetKey(KeyCode.LeftControl, true);
		y = credits.position.y;
		Host.Frames(60);
		Assert.InRange(credits.position.y - y, 3.9f, 4.1f);
		Host.Frames(400);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Empty(Engine.errors);
	}
}
