/*
 * Slides this menu object between three resting points, one per MenuScreen. Each frame it eases a
 * cached position toward the target for currScreen and writes that position to the transform.
 * Start works out the targets from the object's starting position.
 */
using UnityEngine;

public class MainMenuNavigation : MonoBehaviour {

	public enum MenuScreen{
		MainMenu,
		Options,
		Credits
	}

	public MenuScreen currScreen;

	Transform trMainMenu;
	Transform trOptions;
	Transform trCredits;
	
	Vector3 mainMenuPos;
	Vector3 optionsPos;
	Vector3 creditsPos;
	Vector3 menuPos;

	float yScreenOffset = 28;

	//Default position for each screen
	Vector3 defMenuPos;
	Vector3 defOptionsPos;
	Vector3 defCreditsPos;

	void Start () {	
	
		trMainMenu = transform.Find("MainMenu");
		trOptions = transform.Find("Options");
		trCredits = transform.Find("Credits");

		// Options sits at the starting position, the main menu 28 below it, and credits 28 below
		// the main menu.
		menuPos = defMenuPos = transform.position;
		defOptionsPos = defMenuPos;
		defMenuPos.y -= yScreenOffset;
		defCreditsPos = defMenuPos;
		defCreditsPos.y -= yScreenOffset;
	}

	void Update () {
	
		screenState();
		transform.position = menuPos;
	}

	void screenState(){
		switch(currScreen){
			case MenuScreen.MainMenu:
				// Vector3.Slerp treats both points as vectors from the world origin, so the path
				// bends around the origin. With t = deltaTime it moves about 1/60 of the way per
				// frame at 60 fps. Unity's != on vectors is approximate.
				if(menuPos != defMenuPos){
					menuPos = Vector3.Slerp(menuPos,defMenuPos,Time.deltaTime);
				}
			break;

			case MenuScreen.Options:
				if(menuPos != defOptionsPos){
					menuPos = Vector3.Slerp(menuPos,defOptionsPos,Time.deltaTime);
				}
			break;

			case MenuScreen.Credits:
				if(menuPos != defCreditsPos){
					menuPos = Vector3.Slerp(menuPos,defCreditsPos,Time.deltaTime);
				}
			break;
		}
	}

	Vector3 menuScreenOffset(Vector3 CurrentPos, Vector3 TargetPos){
		if(CurrentPos != TargetPos){
			CurrentPos = Vector3.Slerp(CurrentPos,TargetPos,Time.deltaTime);
		}

		return CurrentPos;
	}
}
