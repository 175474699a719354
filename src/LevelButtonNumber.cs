/*
 * Drives one main-menu level button: it derives its level from its local position, draws the level
 * number and stored high scores with digit textures, and tracks whether the level is unlocked.
 * Awake caches references, clones the five score digits into a second row, stores the derived
 * level in _level and on the InGameButton, and then draws. Update recomputes selectable each frame
 * and redraws the scores while Tips.updateScores is set. Because the level comes from position,
 * moving a button changes which level and scores it shows.
 */
using UnityEngine;
using System.Collections;

public class LevelButtonNumber : MonoBehaviour 
{	
	public int[] _level			= new int[2];
	GameObject _numCentre;
	GameObject _numLeft;
	GameObject _numRight;
	InGameGUI IGG;
	InGameButton IGB;
	MainMenuAssets MMA;
	[HideInInspector]
	public bool highlighted;
	[HideInInspector]
	public bool selectable;
	
	float _offsetX				= 1.5f;
	float _offsetY				= 1.5f;
	
	/// <summary>
	/// _score1 holds the scene's digit objects from units up to ten-thousands, and _score2 holds
	/// their clones for a second row.
	/// </summary>
	GameObject[] _score1		= new GameObject[5];
	GameObject[] _score2		= new GameObject[5];
	
	int _maxScore				= 99999;
	
	public int[] level
	{
		get{return _level;}
	}
	void Awake()
	{
		IGG 	= GameObject.Find("GameControllerObject").GetComponent<InGameGUI>();
		IGB 	= transform.Find("Level Number").GetComponent<InGameButton>();
		
		_numCentre 	= transform.Find("Level Number/Num Centre").gameObject;
		_numLeft 	= transform.Find("Level Number/Num Left").gameObject;
		_numRight 	= transform.Find("Level Number/Num Right").gameObject;
		
		_score1[0] = transform.Find("HighScore/1s").gameObject;
		_score1[1] = transform.Find("HighScore/10s").gameObject;
		_score1[2] = transform.Find("HighScore/100s").gameObject;
		_score1[3] = transform.Find("HighScore/1000s").gameObject;
		_score1[4] = transform.Find("HighScore/10000s").gameObject;
		float _spacer = -0.5f;
		for (int i = 0; i < 5; i++) 
		{
			_score2[i] = Instantiate(_score1[i], _score1[i].transform.position, _score1[i].transform.rotation) as GameObject;
			_score2[i].transform.parent = _score1[i].transform.parent;
			// Vector3.down times -0.5 is (0,0.5,0), so subtracting it places each clone 0.5 local
			// units below its original.
			_score2[i].transform.localPosition -= Vector3.down * _spacer;
		}
		
		_level			= positionToLevel();
		IGB.level 		= _level;
		setLevelNumTextures();
		setScoreTextures();
		initHighlight();
	}
	
	/// <summary>
	/// Start runs after Awake, so the clones already exist when each one gets the units digit's
	/// scale.
	/// </summary>
	void Start()
	{
		for (int i = 0; i < _score2.Length; i++) 
		{
			_score2[i].transform.localScale = _score1[0].transform.localScale;
		}
	}
	/// <summary>
	/// Levels 1–9 (rows 1 and 2, and row 3 column 1) use the centre digit; higher levels use the
	/// left and right pair, so level 13 shows 1 and 3. Selectable and highlighted uses IGG.num,
	/// selectable only uses numsBlur, highlighted only uses numsGrey, and neither uses
	/// numsGrayBlur. The scale of 5 is applied in every scene.
	/// </summary>
	public void setLevelNumTextures()
	{
		if(Application.loadedLevelName == "MainMenu")
		{
			MMA = GameObject.Find("MainMenuAssets").GetComponent<MainMenuAssets>();
			if(_level[0] == 1 || _level[0] == 2 || (_level[0] == 3 && _level[1] == 1))
			{
				_numLeft.SetActive(false);
				_numRight.SetActive(false);
				
				if(selectable)
				{
					if(highlighted)
					{
						_numCentre.renderer.material.mainTexture = IGG.num[levelNum()%10];
					}
					else
					{
						_numCentre.renderer.material.mainTexture = MMA.numsBlur[levelNum()%10];
					}
				}
				else
				{
					if(highlighted)
					{
						_numCentre.renderer.material.mainTexture = MMA.numsGrey[levelNum()%10];
					}
					else
					{
						_numCentre.renderer.material.mainTexture = MMA.numsGrayBlur[levelNum()%10];
					}
				}
			}
			else
			{
				_numCentre.SetActive(false);
				if(selectable)
				{
					if(highlighted)
					{
						_numLeft.renderer.material.mainTexture = IGG.num[(levelNum()/10)%10];
						_numRight.renderer.material.mainTexture = IGG.num[levelNum()%10];
					}
					else
					{
						_numLeft.renderer.material.mainTexture = MMA.numsBlur[(levelNum()/10)%10];
						_numRight.renderer.material.mainTexture = MMA.numsBlur[levelNum()%10];
					}
				}
				else
				{
					if(highlighted)
					{
						_numLeft.renderer.material.mainTexture = MMA.numsGrey[(levelNum()/10)%10];
						_numRight.renderer.material.mainTexture = MMA.numsGrey[levelNum()%10];
					}
					else
					{
						_numLeft.renderer.material.mainTexture = MMA.numsGrayBlur[(levelNum()/10)%10];
						_numRight.renderer.material.mainTexture = MMA.numsGrayBlur[levelNum()%10];
					}
				}
			}
		}
		transform.localScale = Vector3.one * 5;
	}
	/// <summary>
	/// Raises the global highestLevelReached entries to at least 1 in place, then deactivates this
	/// object if its row or column is past the stored one.
	/// </summary>
	private void showButton()
	{
		int[] _levels = GlobalGameVariables.highestLevelReached;
		
		if(_levels[0] < 1)
		{
			_levels[0] = 1;
		}
		if(_levels[1] < 1)
		{
			_levels[1] = 1;
		}
		
		if(positionToLevel()[0] > GlobalGameVariables.highestLevelReached[0])
		{
			gameObject.SetActive(false);
		}
		if(positionToLevel()[1] > GlobalGameVariables.highestLevelReached[1])
		{
			gameObject.SetActive(false);
		}
	}
	/// <summary>
	/// Converts the local position to [row, column], counted from 1, at 1.5 units per cell; the
	/// sign of y is dropped and the int cast truncates. For example, (3,-4.5) gives [4,3] and
	/// (2.9,0) gives [1,2].
	/// </summary>
	public int[] positionToLevel()
	{
		float[] rowColumnFloat 		= new float[2];
		rowColumnFloat[0] 	= (Mathf.Abs(transform.localPosition.y) / _offsetY) + 1;
		rowColumnFloat[1] 	= (transform.localPosition.x / _offsetX) + 1;
		
		int[] rowColumn = new int[2];
		rowColumn[0] 	= (int)rowColumnFloat[0];
		rowColumn[1] 	= (int)rowColumnFloat[1];
		
		return rowColumn;
	}
	/// <summary>
	/// Numbers the levels row by row, with row lengths 4, 4, 2, 4, 4, 4, 6 and 5, so [4,3] is level
	/// 13 and [8,5] is 33. Any cell outside these rows and columns returns 1.
	/// </summary>
	public int levelNum()
	{
		int _num = 1;
		if(positionToLevel()[0] == 1)
		{
			if(positionToLevel()[1] == 1)
				_num = 1;
			else if(positionToLevel()[1] == 2)
				_num = 2;
			else if(positionToLevel()[1] == 3)
				_num = 3;
			else if(positionToLevel()[1] == 4)
				_num = 4;
		}
		else if(positionToLevel()[0] == 2)
		{
			if(positionToLevel()[1] == 1)
				_num = 5;
			else if(positionToLevel()[1] == 2)
				_num = 6;
			else if(positionToLevel()[1] == 3)
				_num = 7;
			else if(positionToLevel()[1] == 4)
				_num = 8;
		}
		else if(positionToLevel()[0] == 3)
		{
			if(positionToLevel()[1] == 1)
				_num = 9;
			else if(positionToLevel()[1] == 2)
				_num = 10;
		}
		else if(positionToLevel()[0] == 4)
		{
			if(positionToLevel()[1] == 1)
				_num = 11;
			else if(positionToLevel()[1] == 2)
				_num = 12;
			else if(positionToLevel()[1] == 3)
				_num = 13;
			else if(positionToLevel()[1] == 4)
				_num = 14;
		}
		else if(positionToLevel()[0] == 5)
		{
			if(positionToLevel()[1] == 1)
				_num = 15;
			else if(positionToLevel()[1] == 2)
				_num = 16;
			else if(positionToLevel()[1] == 3)
				_num = 17;
			else if(positionToLevel()[1] == 4)
				_num = 18;
		}
		else if(positionToLevel()[0] == 6)
		{
			if(positionToLevel()[1] == 1)
				_num = 19;
			else if(positionToLevel()[1] == 2)
				_num = 20;
			else if(positionToLevel()[1] == 3)
				_num = 21;
			else if(positionToLevel()[1] == 4)
				_num = 22;
		}
		else if(positionToLevel()[0] == 7)
		{
			if(positionToLevel()[1] == 1)
				_num = 23;
			else if(positionToLevel()[1] == 2)
				_num = 24;
			else if(positionToLevel()[1] == 3)
				_num = 25;
			else if(positionToLevel()[1] == 4)
				_num = 26;
			else if(positionToLevel()[1] == 5)
				_num = 27;
			else if(positionToLevel()[1] == 6)
				_num = 28;
		}
		else if(positionToLevel()[0] == 8)
		{
			if(positionToLevel()[1] == 1)
				_num = 29;
			else if(positionToLevel()[1] == 2)
				_num = 30;
			else if(positionToLevel()[1] == 3)
				_num = 31;
			else if(positionToLevel()[1] == 4)
				_num = 32;
			else if(positionToLevel()[1] == 5)
				_num = 33;
		}
		return _num;
	}
	
	/// <summary>
	/// Scores are read at index levelNum()-1. The double-player array shows both players' rows, and
	/// the single-player array shows one row and hides the clones.
	/// </summary>
	private void setScoreTextures()
	{	
		int[] P1Game 		= scoreIntToArray(GlobalGameVariables.twoPlayerP1GameScores[levelNum()-1]);
		int[] P2Game 		= scoreIntToArray(GlobalGameVariables.twoPlayerP2GameScores[levelNum()-1]);
		int[] ONEPlayerGame = scoreIntToArray(GlobalGameVariables.onePlayerGameScores[levelNum()-1]);
		
		if(transform.parent.name == "LevelButtonArray_DoublePlayer")
		{
			for (int i = 0; i < 5; i++) 
			{
				_score1[i].renderer.material.mainTexture = IGG.num[P1Game[i]];
				_score2[i].renderer.material.mainTexture = IGG.num[P2Game[i]];
			}
		}
		else if(transform.parent.name == "LevelButtonArray_SinglePlayer")
		{
			for (int i = 0; i < 5; i++) 
			{
				_score1[i].renderer.material.mainTexture = IGG.num[ONEPlayerGame[i]];
				_score2[i].renderer.enabled = false;
			}
		}
	}
	
	private void initHighlight()
	{
		int _num = GlobalGameVariables.levelStringToLevelIndex(GlobalGameVariables.levelIntToString(GlobalGameVariables.levelLoadFromMainMenu))+1;
	}
	
	/// <summary>
	/// Splits a score into five digits from the units upward to match _score1's order, capping it
	/// at 99999: 1234 gives [4,3,2,1,0].
	/// </summary>
	private int[] scoreIntToArray(int score)
	{
		if(score > _maxScore)
		{
			score = _maxScore;
		}
		int[] digits = new int[5];
		
		for (int i = 0; i < digits.Length; i++) 
		{
			digits[i] = score%10;
			score /= 10;
		}
		
		return digits;
	}
	
	void Update()
	{
		// Level n counts as unlocked once the reached index is at least n.
		if(GlobalGameVariables.highestLevelReachedIndex >= levelNum())
		{
			selectable = true;
		}
		else
		{
			selectable = false;
		}
		
		// While the shared flag is set, every button redraws each frame and starts another delay;
		// the first delay to finish clears the flag after 0.25 s, which gives all buttons time to
		// refresh.
		if(Tips.updateScores == true)
		{
			setScoreTextures();
			StartCoroutine(disableUpdateScoreDelay());
		}
	}
	
	IEnumerator disableUpdateScoreDelay()
	{
		yield return new WaitForSeconds(0.25f);
		Tips.updateScores = false;
	}
}
