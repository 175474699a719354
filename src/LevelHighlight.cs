/*
 * Places the level highlight on the button whose level equals
 * GlobalGameVariables.highestLevelReachedIndex, and records that button's [row, column] as the
 * level and cut scene to load. Awake does this only in MainMenu, and the array references stay
 * null in other scenes.
 */
using UnityEngine;

public class LevelHighlight : MonoBehaviour 
{
	Transform trDoublePlayer;
	Transform trSinglePlayer;

	LevelButtonNumber LBN;
	
	void Awake()
	{
		if(Application.loadedLevelName == "MainMenu")
		{
			trDoublePlayer = transform.parent.Find("LevelButtonArray_DoublePlayer");
			trSinglePlayer = transform.parent.Find("LevelButtonArray_SinglePlayer");
			updatePos();
		}
	}
	
	/// <summary>
	/// Scans the direct children of the array for the current mode, checking the name first so that
	/// levelNum runs only on LevelButton children. A match reparents the highlight to that button
	/// at its origin; if several match, the last one wins.
	/// </summary>
	public void updatePos()
	{
		if(GlobalGameVariables.b2PlayerGame)
		{
			foreach(Transform tr in trDoublePlayer)
			{
				LBN = tr.GetComponent<LevelButtonNumber>();
				if(tr.name == "LevelButton" && GlobalGameVariables.highestLevelReachedIndex == LBN.levelNum())
				{
					transform.parent = tr;
					transform.localPosition = Vector3.zero;
					LevelButtonArray.highLight.transform.localScale = Vector3.one * 0.4f;
					GlobalGameVariables.levelLoadFromMainMenu = LBN.positionToLevel();
					GlobalGameVariables.cutSceneToLoad = LBN.positionToLevel();
				}
			}
		}
		else
		{
			foreach(Transform tr in trSinglePlayer)
			{
				LBN = tr.GetComponent<LevelButtonNumber>();
				if(tr.name == "LevelButton" && GlobalGameVariables.highestLevelReachedIndex == LBN.levelNum())
				{
					transform.parent = tr;
					transform.localPosition = Vector3.zero;
					LevelButtonArray.highLight.transform.localScale = Vector3.one * 0.4f;
					GlobalGameVariables.levelLoadFromMainMenu = LBN.positionToLevel();
					GlobalGameVariables.cutSceneToLoad = LBN.positionToLevel();
				}
			}
		}
	}
	
	/// <summary>
	/// Does the same search as updatePos but only writes the load targets, leaving the highlight
	/// where it is.
	/// </summary>
	public void selectLevel()
	{
		if(GlobalGameVariables.b2PlayerGame)
		{
			foreach(Transform tr in trDoublePlayer)
			{
				LBN = tr.GetComponent<LevelButtonNumber>();
				if(tr.name == "LevelButton" && GlobalGameVariables.highestLevelReachedIndex == LBN.levelNum())
				{
					GlobalGameVariables.levelLoadFromMainMenu = LBN.positionToLevel();
					GlobalGameVariables.cutSceneToLoad = LBN.positionToLevel();
				}
			}
		}
		else
		{
			foreach(Transform tr in trSinglePlayer)
			{
				LBN = tr.GetComponent<LevelButtonNumber>();
				if(tr.name == "LevelButton" && GlobalGameVariables.highestLevelReachedIndex == LBN.levelNum())
				{
					GlobalGameVariables.levelLoadFromMainMenu = LBN.positionToLevel();
					GlobalGameVariables.cutSceneToLoad = LBN.positionToLevel();
				}
			}
		}
	}
}
