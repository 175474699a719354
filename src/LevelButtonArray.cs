/*
 * Holds a grid of level buttons and shows or hides it according to the player-count mode. Awake
 * takes the child LevelButton as a template for clones, claims the shared highlight if no array
 * has yet, and computes a shown position and a hidden one 100 units further along x. Each frame,
 * Update first resets the local position to (0,1,0). It then overwrites that position with the
 * shown or hidden one for the arrays named LevelButtonArray_SinglePlayer or
 * LevelButtonArray_DoublePlayer; an array with any other name stays at (0,1,0).
 */
using UnityEngine;

public class LevelButtonArray : MonoBehaviour 
{
	GameObject _btn;
	/// <summary>
	/// Shared by every instance: the first array to run Awake fills it from its parent's
	/// LevelIconHighlight child, and later arrays keep that value.
	/// </summary>
	[HideInInspector]
	public static GameObject highLight;
	public static Vector3 levelsMenuOffset		= Vector3.up * 0.6f;
	Vector3 _initPos;
	Vector3 _hiddenPos;
	InputController IC;
	float _hiddenPosOffset 				= 100;
	int _levelNum						= 0;
	float _btnSpacerX					= 0.5f;
	float _btnSpacerY					= 0.25f;
	float _gridPosOffset				= 0.33f;
	
	GameObject _numLeft;
	GameObject _numRight;
	GameObject _numCentre;
	
	InGameGUI IGG;
	void Awake()
	{
		IC = GameObject.Find("GameControllerObject").GetComponent<InputController>();
		_btn 		= transform.Find("LevelButton").gameObject;
		
		if(highLight == null)
		{
			highLight = transform.parent.Find("LevelIconHighlight").gameObject;
		}

		_initPos 	= Vector3.zero + levelsMenuOffset;
		_hiddenPos 	= _initPos; 
		_hiddenPos.x+= _hiddenPosOffset;
		initBtn(); 
	}
	void Update()
	{
		gridOffset();
		toggleVisibleScores();
	}
	
	private void toggleVisibleScores()
	{
		if(transform.name == "LevelButtonArray_DoublePlayer")
		{
			if(GlobalGameVariables.b2PlayerGame == false)
			{
				transform.localPosition = _hiddenPos;
			}
			else
			{
				transform.localPosition = _initPos;
			}
		}
		else if(transform.name == "LevelButtonArray_SinglePlayer")
		{
			if(GlobalGameVariables.b2PlayerGame == true)
			{
				transform.localPosition = _hiddenPos;
			}
			else
			{
				transform.localPosition = _initPos;
			}
		}
	}
	
	private void gridOffset()
	{
		transform.localPosition = new Vector3(0,1,0);
	}
	
	/// <summary>
	/// Clamps both entries of highestLevelReached to at least 1, writing into the global array
	/// because r is the same array. It then creates highestLevelReached[1] buttons in row -Act. The
	/// per-act limits of 4, 2, 6 and 5 only log a message and do not cap the loop.
	/// </summary>
	private int[] _btnsToCreate(int Act)
	{
		if(GlobalGameVariables.highestLevelReached[0] < 1)
		{
			GlobalGameVariables.highestLevelReached[0] = 1;
		}
		if(GlobalGameVariables.highestLevelReached[1] < 1)
		{
			GlobalGameVariables.highestLevelReached[1] = 1;
		}
		
		int[] r = GlobalGameVariables.highestLevelReached;
		
		if(Act == 0 || Act == 1 || Act == 3 || Act == 4 || Act == 5)
		{
			if(r[1] > 4)
			{
				Debug.Log("Button array has more than 4 buttons!");
			}
			for (int i = 0; i < r[1]; i++) 
			{
				createBtn(new Vector3(i, -Act, 0));
			}
		}
		else if(Act == 2)
		{
			if(r[1] > 2)
			{
				Debug.Log("Button array has more than 2 buttons!");
			}
			for (int i = 0; i < r[1]; i++) 
			{
				createBtn(new Vector3(i, -Act, 0));
			}
		}
		else if(Act == 6)
		{
			if(r[1] > 6)
			{
				Debug.Log("Button array has more than 6 buttons!");
			}
			for (int i = 0; i < r[1]; i++) 
			{
				createBtn(new Vector3(i, -Act, 0));
			}
		}
		else if(Act == 7)
		{
			if(r[1] > 5)
			{
				Debug.Log("Button array has more than 5 buttons!");
			}
			for (int i = 0; i < r[1]; i++) 
			{
				createBtn(new Vector3(i, -Act, 0));
			}
		}
		return r;
	}
	
	/// <summary>
	/// Spreads the cells by scaling x by 1.5 and y by 1.25, so cell (2,-3) lands at (3,-3.75).
	/// _levelNum counts this instance's clones starting from 1. From 10 on, the side digits show
	/// tens and units (12 gives num[1] and num[2]) and the centre digit is hidden. IGG must already
	/// be set by initBtn.
	/// </summary>
	private void createBtn(Vector3 Position)
	{
		Position.x += _btnSpacerX * Position.x;
		Position.y += _btnSpacerY * Position.y;
		GameObject temp = Instantiate(_btn, _btn.transform.position, _btn.transform.rotation) as GameObject;
		temp.transform.parent = transform;
		temp.transform.localPosition = Position;
		temp.SetActive(true);
		Transform myNumLeft = temp.transform.Find("Level Number/Num Left");
		Transform myNumRight = temp.transform.Find("Level Number/Num Right");
		Transform myNumCentre = temp.transform.Find("Level Number/Num Centre");
		_levelNum++;
		if(_levelNum > 9)
		{
			myNumCentre.gameObject.SetActive(false);
			myNumRight.renderer.material.mainTexture = IGG.num[_levelNum%10];
			myNumLeft.renderer.material.mainTexture = IGG.num[(_levelNum/10)%10];
		}
		else
		{
			myNumLeft.gameObject.SetActive(false);
			myNumRight.gameObject.SetActive(false);
			myNumCentre.renderer.material.mainTexture = IGG.num[_levelNum];
		}
	}
	private void initBtn()
	{
		_numLeft		= transform.Find("LevelButton/Level Number/Num Left").gameObject;
		_numRight		= transform.Find("LevelButton/Level Number/Num Right").gameObject;
		_numCentre		= transform.Find("LevelButton/Level Number/Num Centre").gameObject;
		IGG = GameObject.Find("GameControllerObject").GetComponent<InGameGUI>();
	}
}
