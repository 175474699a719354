/*
 * Drives an InputController through engine frames and checks the flag fields it exposes. The throw
 * key's pressed, held and released flags should each appear on its own frame. A rebind that starts
 * while the throw key is held should take the next key instead. Options saved to PlayerPrefs
 * should come back in a new controller's Awake. Controller gives every test a reset game and
 * engine before it adds the component to an object named GameControllerObject.
 */
using UnityEngine;
using Xunit;

public class InputTests
{
	static InputController Controller()
	{
		Fresh.Game();
		Engine.Reset();
		return new GameObject("GameControllerObject").AddComponent<InputController>();
	}

	[Fact]
	public void ThrowShowsPressedHeldAndReleasedOnTheirFrames()
	{
		InputController IC = Controller();
		Input.SetKey(GlobalGameVariables.P1Throw, true);
		Engine.Frame();
		// On the press frame the pressed and held flags are both set, while up stays clear.
		Assert.True(IC.attack1P1 && IC.attack1P1Hold && !IC.attack1P1Up);
		Engine.Frame();
		Assert.True(!IC.attack1P1 && IC.attack1P1Hold);
		Input.SetKey(GlobalGameVariables.P1Throw, false);
		Engine.Frame();
		Assert.True(!IC.attack1P1Hold && IC.attack1P1Up);
		Assert.False(IC.attack1P2 || IC.attack1P2Hold);
	}

	[Fact]
	public void RebindTakesTheNextKeyNotTheThrowThatStartedIt()
	{
		InputController IC = Controller();
		KeyCode throwKey = GlobalGameVariables.P1Throw;
		Input.SetKey(throwKey, true);
		Engine.Frame();
		// The rebind flags are set while the throw key is still down, so the next frame shows
		// whether the controller takes a key that was already held.
		IC.setNewKey = true;
		IC.changeP2Left = true;
		Engine.Frame();
		Assert.NotEqual(throwKey, GlobalGameVariables.P2Left);
		Input.SetKey(throwKey, false);
		Input.SetKey(KeyCode.J, true);
		Engine.Frame();
		Assert.Equal(KeyCode.J, GlobalGameVariables.P2Left);
		Assert.False(IC.setNewKey || IC.changeP2Left || InputController.useDefault);
	}

	[Fact]
	public void SavedSettingsComeBackInANewControllersAwake()
	{
		Controller();
		string file = System.IO.Path.GetTempFileName();
		PlayerPrefs.Load(file);
		GlobalGameVariables.P1Jump = KeyCode.K;
		InputController.useDefault = false;
		GlobalGameVariables.volMusic = 4;
		GlobalGameVariables.highestLevelReachedIndex = 7;
		GlobalGameVariables.SaveOptions();
		GlobalGameVariables.SaveGame();

		// The file is reloaded after a second Fresh.Game, so the asserted key, volume and level
		// index can only come from what was written here.
		PlayerPrefs.Save();

		Fresh.Game();
		PlayerPrefs.Load(file);
		Engine.Reset();
		new GameObject("GameControllerObject").AddComponent<InputController>();
		Assert.Equal(KeyCode.K, GlobalGameVariables.P1Jump);
		Assert.Equal(4, GlobalGameVariables.volMusic);
		Assert.Equal(7, GlobalGameVariables.highestLevelReachedIndex);
		Assert.False(InputController.useDefault);
	}
}
