/*
 * Partial of a button component that sizes the button while either player holds attack and handles
 * presses on level buttons. The sizing routines scale the transform by buttonPressedScale and
 * shrink the box collider to match. showMainMenu is a coroutine that switches the menu state after
 * a short wait. levelButtonPress moves the shared level highlight and writes the chosen level into
 * global variables.
 */
using UnityEngine;
using System.Collections;

public partial class InGameButton : MonoBehaviour {

	public enum OptionsArrow
	{
		NotArrow = 0,
		AA_L,
		AA_R,
		VSync_L,
		VSync_R,
		Resolution_L,
		Resolution_R,
		FrameLimit_L,
		FrameLimit_R,
		MusicVol_L,
		MusicVol_R,
		SFXVol_L,
		SFXVol_R,
	};
	
	/// <summary>
	/// Either player's held attack enlarges the button by buttonPressedScale and shrinks its
	/// collider by 0.3/buttonPressedScale, e.g. 1.5 gives a collider at 0.2 of default. Releasing
	/// restores both.
	/// </summary>
	void buttonSize()
	{
		if(IC.attack1P1Hold || IC.attack1P2Hold)
		{
			transform.localScale = defButtonScale*buttonPressedScale;
			BC.size = defBoxColliderSize*(0.3f/buttonPressedScale);
		}
		else
		{
			transform.localScale = defButtonScale;
			BC.size = defBoxColliderSize;
		}
	}
	
	/// <summary>
	/// Called every frame per button by a selection screen: true gets the pressed size, while false
	/// under a held attack resets only the scale and leaves the collider size as it is.
	/// </summary>
	public void buttonSize(bool ButtonIsActive)
	{
		if(IC.attack1P1Hold || IC.attack1P2Hold)
		{
			if(ButtonIsActive)
			{
				transform.localScale = defButtonScale*buttonPressedScale;
				BC.size = defBoxColliderSize*(0.3f/buttonPressedScale);
			}
			else
			{
				transform.localScale = defButtonScale;
			}
		}
		else
		{
			transform.localScale = defButtonScale;
			BC.size = defBoxColliderSize;
		}
	}
	
	void buttonSizeLevels()
	{
		if(IC.attack1P1Hold || IC.attack1P2Hold)
		{
			transform.localScale = defButtonScale*buttonPressedScale;
			// Shrinks from a fixed 5x5x5 box instead of the default size, e.g. buttonPressedScale
			// 1.5 gives a collider 1 unit per side.
			BC.size = new Vector3(5,5,5)*(0.3f/buttonPressedScale);
		}
		else
		{
			transform.localScale = defButtonScale;
			BC.size = defBoxColliderSize;
		}
	}
	
	private IEnumerator showMainMenu()
	{
		// Run with StartCoroutine; the state changes 0.2 seconds after starting.
		yield return new WaitForSeconds(0.2f);
		MM.myMenuState = MainMenu.MenuState.ShowMainMenu;
	}
		
	void initHighlight()
	{
		
	}
	
	void levelButtonPress()
	{
		if(LBN.selectable)
		{
			InGameGUI.playSFXBtnPress();
			
			// The highlight moves only when this button's single-player flag matches the game
			// mode, but the level and cutscene below are set either way.
			if(GlobalGameVariables.b2PlayerGame && !singlePlayerButton)
			{
				LevelButtonArray.highLight.transform.parent = transform;
				LevelButtonArray.highLight.transform.localPosition = Vector3.zero;
				LevelButtonArray.highLight.transform.localScale = Vector3.one*0.4f;
			}
			else if(!GlobalGameVariables.b2PlayerGame && singlePlayerButton)
			{
				LevelButtonArray.highLight.transform.parent = transform;
				LevelButtonArray.highLight.transform.localPosition = Vector3.zero;
				LevelButtonArray.highLight.transform.localScale = Vector3.one*0.4f;
			}
			
			GlobalGameVariables.levelLoadFromMainMenu = LBN.positionToLevel();
			GlobalGameVariables.cutSceneToLoad = LBN.positionToLevel();
		}
		else
		{
			// A button that is not selectable only plays the highlight sound.
			InGameGUI.playSFXBtnHighlight();
		}
	}
}
