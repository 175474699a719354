/*
 * Drives the cut-scene scene from start to finish. Each test uses Play to save the language,
 * player count and character into PlayerPrefs and GlobalGameVariables and then start the scene. It
 * then steps frames with Host.Frames and taps keys, asserting on the speech TextMesh texts, object
 * positions, materials and audio. Play has to run first, because the scene reads those saved
 * values when it starts. Most tests end by checking which level the scene loads and that
 * Engine.errors stayed empty.
 */
using UnityEngine;
using Xunit;

public class CutSceneTests
{
	/// <summary>
	/// If no object has that name, or the object has no TextMesh, this throws. A missing speaker
	/// therefore fails the test at that line.
	/// </summary>
	static string Text(string name) { return GameObject.Find(name).GetComponent<TextMesh>().text; }

	/// <summary>A fresh game with the saved language, started in the cut-scene of {act, puzzle}.</summary>
	static void Play(int act, int puzzle, int language = 0, bool twoPlayers = true, int playAsDalia = 1)
	{
		Fresh.Game();
		PlayerPrefs.SetInt("Language", language);
		PlayerPrefs.SetInt("PlayAsDalia", playAsDalia);
		PlayerPrefs.SetInt("Music Vol", 3);
		GlobalGameVariables.b2PlayerGame = twoPlayers;
		// Fresh.Game re-runs the initializers, which leave out this one (set to its default): a launch loads again.
		GlobalGameVariables.saveLoaded = false;
		// Holds {act, puzzle}. The typing test shows that {0, 0} counts as unset and plays act 1
		// puzzle 1.
		GlobalGameVariables.cutSceneToLoad = new[] { act, puzzle };
		Host.Start("Cut-Scene");
	}

	[Fact]
	public void DialogueTypesInTheChosenLanguageThenLoadsTheLevel()
	{
		// Language 2 is Spanish. At the fixed step, 80 frames are about 1.33 s, long enough for
		// the whole first line to be typed.
		Play(2, 1, 2);
		Host.Frames(80);
		Assert.Equal("Algunos robots han escapado.", Text("NPC Text"));

		Fresh.Tap(KeyCode.LeftControl);
		Host.Frames(60);
		Assert.Equal("\u00a1Vaya tras ellos!", Text("NPC Text"));

		// A left click held for a single frame moves the dialogue on, as a tap of LeftControl
		// does.
		Input.SetKey(KeyCode.Mouse0, true);
		Host.Frames(1);
		Input.SetKey(KeyCode.Mouse0, false);
		Host.Frames(60);
		// When the reply appears, the NPC line is cleared, and in a two-player game both players
		// say the reply.
		Assert.Equal("", Text("NPC Text"));
		Assert.Equal("\u00a1Est\u00e1 bien!", Text("Player Left Text"));
		Assert.Equal("\u00a1Est\u00e1 bien!", Text("Player Right Text"));

		// Return also moves the dialogue on. After the last line it loads the puzzle named by {2,
		// 1}.
		Fresh.Tap(KeyCode.Return);
		Assert.Equal("Act2_Puzzle1", Application.loadedLevelName);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void ALineTheLanguageLacksIsShownEmptyAndTheSceneGoesOn()
	{
		// Language 1 has no text for the opening NPC line. That line stays empty for a full second
		// but still takes its taps before the reply shows.
		Play(6, 1, 1);
		Host.Frames(60);
		Assert.Equal("", Text("NPC Text"));
		Fresh.Tap(KeyCode.LeftControl);
		Fresh.Tap(KeyCode.LeftControl);
		Host.Frames(20);
		Assert.Equal("Tudo bem!", Text("Player Left Text"));
		Fresh.Tap(KeyCode.LeftControl);
		Assert.Equal("Act6_Puzzle1", Application.loadedLevelName);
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
		// These positions are read after the last line, so the checks below measure one second of
		// the exit. In that second the commander walks about 5 units and the credits rise about 1
		// unit.
		float x = commander.position.x, y = credits.position.y;
		Host.Frames(60);
		Assert.Equal("", Text("NPC Text") + Text("Player Left Text") + Text("Player Right Text"));
		Assert.InRange(commander.position.x - x, 4.5f, 5.5f);
		Assert.InRange(credits.position.y - y, 0.9f, 1.1f);

		// Holding LeftControl speeds the credits up to about 4 units a second. 400 more frames
		// (about 6.7 s) are enough for the scene to load MainMenu.
		Input.SetKey(KeyCode.LeftControl, true);
		y = credits.position.y;
		Host.Frames(60);
		Assert.InRange(credits.position.y - y, 3.9f, 4.1f);
		Host.Frames(400);
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void UnsetSceneIsActOnePuzzleOneTypedACharacterAtATimeAndAPressSkipsTheRest()
	{
		// After 20 frames, the ten characters of "There's be" fix the typing speed at one
		// character every two frames.
		Play(0, 0);
		Host.Frames(20);
		Assert.Equal("There's be", Text("NPC Text"));
		Fresh.Tap(KeyCode.LeftControl);
		Assert.Equal("I", Text("NPC Text"));
		Fresh.Tap(KeyCode.LeftControl);
		Host.Frames(4);
		Assert.Equal("Oka", Text("Player Left Text"));
		Fresh.Tap(KeyCode.LeftControl);
		Assert.Equal("Act1_Puzzle1", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(1, "Player1ControllerObject", "Player2ControllerObject", KeyCode.D)]
	[InlineData(0, "Player2ControllerObject", "Player1ControllerObject", KeyCode.RightArrow)]
	public void OnePlayerSpeaksOnTheLeftOverTheChosenHead(int playAsDalia, string chosen, string other, KeyCode right)
	{
		// With playAsDalia 1, the single player is Player1ControllerObject and moves with D. With
		// 0, it is Player2ControllerObject and moves with the right arrow. Half a second of
		// walking right must carry the head past x 4.4.
		Play(1, 1, 0, false, playAsDalia);
		Input.SetKey(right, true);
		Host.Frames(30);
		Transform head = GameObject.Find(chosen + "/PlayerObject/Player/Armature/hips/spine/ribs/neck/head").transform;
		Assert.True(head.position.x > 4.4f);
		// The left speech text follows the chosen head at 0.5 units to its left. The right one,
		// unused, sits at x 100.5, and the other player's body does not exist.
		Assert.Equal(head.position.x - 0.5f, GameObject.Find("Player Left Text").transform.position.x, 3);
		Assert.Equal(100.5f, GameObject.Find("Player Right Text").transform.position.x, 3);
		Assert.Null(GameObject.Find(other + "/PlayerObject/Player"));
	}

	[Theory]
	[InlineData(1, 1, true)]
	[InlineData(7, 5, false)]
	public void NpcsWearTheirRolesAndOnlyTheLeftmostShowsUnlessTheSceneHidesBoth(int act, int puzzle, bool commanderShown)
	{
		Play(act, puzzle);
		// Both NPCs carry the Player tag. The commander is the one left of x 0 and the traitor the
		// one right of x 50.
		GameObject[] npcs = GameObject.FindGameObjectsWithTag("Player");
		Transform commander = System.Array.Find(npcs, g => g.transform.position.x < 0).transform.Find("PlayerObject/Player");
		Transform traitor = System.Array.Find(npcs, g => g.transform.position.x > 50).transform.Find("PlayerObject/Player");
		// One frame lets the scene apply its roles. Act 7 puzzle 5 hides the commander as well,
		// and the traitor is hidden in both cases.
		Host.Frames(1);
		Assert.Equal(commanderShown, commander.gameObject.activeInHierarchy);
		Assert.False(traitor.gameObject.activeInHierarchy);
		Assert.Equal("commander", commander.Find("NPC").renderer.sharedMaterial.name);
		Assert.Equal("hat", commander.Find("NPC_Hat").renderer.sharedMaterial.name);
		Assert.False(commander.Find("NPC_Cape").gameObject.activeSelf);
		Assert.Equal("traitor", traitor.Find("NPC_Cape").renderer.sharedMaterial.name);
		Assert.False(traitor.Find("NPC_Hat").gameObject.activeSelf);
		Assert.True(traitor.Find("NPC_Spectacles").gameObject.activeSelf);
	}

	[Theory]
	[InlineData(1, "cutscene music", false)]
	[InlineData(5, "ending music", true)]
	public void OnlyTheEndingHasItsMusicConfettiAndFireworks(int act, string music, bool confetti)
	{
		// Act 5 is the ending, the only case here with its own music, confetti and fireworks. Two
		// frames give the music time to start.
		Play(act, 1);
		Host.Frames(2);
		AudioSource source = GameObject.Find("CutSceneControllerObject").audio;
		Assert.Equal(music, source.clip.name);
		Assert.True(source.isPlaying);
		Assert.Equal(0.1f, source.volume, 4);
		Assert.Equal(confetti, GameObject.Find("Confetti 1") != null);
		Assert.Equal(confetti, GameObject.Find("Fireworks Sound") != null);
	}

	[Theory]
	[InlineData(0, "Created by\nRobin Holm")]
	[InlineData(1, "Criado por\nRobin Holm")]
	[InlineData(2, "Creado por\nRobin Holm")]
	public void CreditsAreWrittenInTheSavedLanguage(int language, string start)
	{
		Play(1, 1, language);
		Host.Frames(1);
		Assert.StartsWith(start, Text("Credits"));
	}

	[Fact]
	public void SpeechTextUnclipsOverASecondBesideAWidenedBubble()
	{
		// The text's _ClipAmount is about 0.5 after 30 frames and about 1 after 90. So it unclips
		// at roughly one unit per second and stops at or just above 1.
		Play(1, 1);
		Transform text = GameObject.Find("Speech/Text").transform, bubble = GameObject.Find("Speech/Bubble").transform;
		Host.Frames(30);
		Assert.Equal("speech Text", text.renderer.material.GetTexture("_Diffuse").name);
		Assert.InRange(text.renderer.material.GetFloat("_ClipAmount"), 0.45f, 0.55f);
		Host.Frames(60);
		Assert.InRange(text.renderer.material.GetFloat("_ClipAmount"), 1f, 1.02f);
		Assert.Equal(new Vector3(3.6f, 0.9f, 0.9f), text.localScale);
		Assert.Equal(1f, bubble.renderer.material.GetFloat("_ClipAmount"));
		Vector3[] v = bubble.GetComponent<MeshFilter>().mesh.vertices;
		// The bubble mesh is widened to span x −5.5 to 9, a width of 14.5 units, with its four
		// vertices in that order.
		Assert.Equal(new[] { -5.5f, -5.5f, 9f, 9f }, System.Array.ConvertAll(v, p => p.x));
	}
}
