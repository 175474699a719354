/*
 * Drives the main menu scene. Each frame the current MenuState is turned into three panel flags,
 * the menu GUI root slides sideways toward a default or a side position, and the credits, level
 * and options panels are shown or hidden from those flags and the root's x. Awake caches the scene
 * objects and screen-based sizes, and Start can open straight onto the level list when a global
 * flag asks for it. Two levelSelector overloads map between act and puzzle numbers and level
 * names.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {
	
	public enum MenuState { 
		ShowMainMenu,
		ShowCredits,
		ShowLevels,
		ShowSaves,
		ShowOptions
	}

	Transform _trMenuGUI,
	_trLevels,
	_trOptions,
	_trCredits;
	
	/// <summary>
	/// _menuSidePos is _menuDefPos moved 20 units left on x, and the root slides between these two
	/// points.
	/// </summary>
	Vector3 _menuDefPos,
	_menuSidePos;
	
	/// <summary>
	/// Update reads this every frame, so setting it from elsewhere is enough to switch panels.
	/// </summary>
	public MenuState myMenuState;
	
	Rect _infoRect,
	_creditsRect,
	_creditsRectFullArea;
	int _infoRectW = 280,
	_infoRectH = 25,
	_creditsRectVertOffset = 25,
	_creditsShowPosX,
	_creditsHeight = 1130,
	_levelsHeight;
	public string strCredits;
	
	InGameGUI _IGG;
	
	Vector2 _scrollViewVector = Vector2.zero;
	
	int _fontScale = 52,
	_relativeFontSize,
	_fontSizeClamp = 18;
	
	bool levelCursorInitialized;
	
	/// <summary>
	/// Lerp multiplier: each frame the root covers _slideSpeed * deltaTime of the remaining gap.
	/// </summary>
	float _slideSpeed = 10.0f;
	bool _toggleCredits,
	_toggleLevels,
	_toggleOptions;
	
	/// <summary>
	/// One-shot static request. When it is set and a state other than ShowMainMenu is active, the
	/// next menuButtonPos jumps the root straight to the side position and clears the flag.
	/// </summary>
	public static bool snapLevelSelectionToView;
	
	void Awake(){

		// Awake needs these named objects in the scene. GameObject.Find returns null for a missing
		// one, and the call chained onto it then throws.
		_IGG = GameObject.Find("GameControllerObject").GetComponent<InGameGUI>();
		_trMenuGUI = GameObject.Find("Main Camera/MMCam/MMGUI").transform;
		_trLevels = _trMenuGUI.Find("LevelMenu");
		_trOptions = _trMenuGUI.Find("OptionsMenu");
		_trCredits = _trMenuGUI.Find("CreditsMenu");
	
		_menuDefPos = _trMenuGUI.position;
		_menuSidePos = new Vector3(_menuDefPos.x - 20f,_menuDefPos.y,_menuDefPos.z);
	
		// Integer arithmetic on the screen width. On a 1200 px screen the show x is 600 - 200 =
		// 400, and the credits rect is 600 + 200 = 800 wide, starting at x = 1200 just past the
		// right edge.
		_creditsShowPosX = (Screen.width / 2) - (Screen.width / 6);
		
		_creditsRect.x = Screen.width;
		_creditsRect.y = 0;
		_creditsRect.width = (Screen.width / 2) + (Screen.width / 6);
		_creditsRect.height = Screen.height;
		_creditsRectFullArea = _creditsRect;
		_creditsRectFullArea.width -= _creditsRectVertOffset;
		_creditsRectFullArea.height = _creditsHeight;
	}

	void Start () {
		
		// Clearing the global flag makes it act only once. The options panel is hidden up front
		// because togglingOptions hides it only after the root's x reaches -0.1 or more.
		if(GlobalGameVariables.showLevelSelection){
			
			myMenuState = MenuState.ShowLevels;
			GlobalGameVariables.showLevelSelection = false;
			_trOptions.gameObject.SetActive(false);
		}
		
		// Time.deltaTime scales with timeScale, so at 0 the Lerp slides in menuButtonPos would not
		// move.
		Time.timeScale = 1;
	}

	void Update () {
		
		// Each state turns on at most one toggle. ShowSaves turns on none, like ShowMainMenu, but
		// menuButtonPos still slides the root to the side because only ShowMainMenu slides it
		// back.
		switch (myMenuState){
			
			case MenuState.ShowMainMenu:
			_toggleCredits = false;
			_toggleLevels = false;
			_toggleOptions = false;
			break;
			
			case MenuState.ShowCredits:
			_toggleCredits = true;
			_toggleLevels = false;
			_toggleOptions = false;
			break;
			
			case MenuState.ShowLevels:
			_toggleCredits = false;
			_toggleLevels = true;
			
			initLevelCursor();

			_toggleOptions = false;
			break;
			
			case MenuState.ShowSaves:
			_toggleCredits = false;
			_toggleLevels = false;
			_toggleOptions = false;
			break;
			
			case MenuState.ShowOptions:
			_toggleCredits = false;
			_toggleLevels = false;
			_toggleOptions = true;
			break;

		}
		
		// _relativeFontSize starts at 0, so the first frame computes Screen.height / 52 with
		// integer division. Once that reaches 18, the next frame pins it to 18. For example, 720
		// px gives 13 and is recomputed every frame, while 1080 px gives 20 and then 18.
		if(_relativeFontSize < _fontSizeClamp){
			
		_relativeFontSize = Screen.height / _fontScale; 
		}
		else{

		_relativeFontSize = _fontSizeClamp;
		}
		
		//Slide Main Menu when clicked
		menuButtonPos();
		
		//Toggle Credits Menu
		togglingCredits();
		
		//Toggle Levels Menu
		togglingLevels();
		
		//Toggle Options Menu
		togglingOptions();
	}

	void initLevelCursor(){
	}
	
	void menuButtonPos(){

		// transform.position returns a copy, so the copy is edited and then written back once at
		// the end.
		Vector3 vectTempPos = _trMenuGUI.position;
		if(myMenuState == MenuState.ShowMainMenu)
		{
			// The root only moves right toward the default. With t = 10 * deltaTime it covers
			// about a sixth of the gap per frame at 60 fps and never quite arrives, but a frame
			// longer than 0.1 s clamps t to 1 and lands it on the target.
			if(vectTempPos.x < _menuDefPos.x){
				vectTempPos.x = Mathf.Lerp(vectTempPos.x,_menuDefPos.x,_slideSpeed*Time.deltaTime);
			}
		}
		else
		{
			//Special case for controls menu align, it gets revealed
			//after option gui has been slid back to its position, so
			//the align is wrong but after the conditional
			//if menu is different to a main value, 
			//a special menu side position is required to be centered
			//on screen when revealed
			if(snapLevelSelectionToView){
				vectTempPos.x = _menuSidePos.x;
				
				snapLevelSelectionToView = false;
			}
			else if(vectTempPos.x > _menuSidePos.x){
				vectTempPos.x = Mathf.Lerp(vectTempPos.x,_menuSidePos.x,_slideSpeed*Time.deltaTime);
			}
		}
		_trMenuGUI.position = vectTempPos;
	}
	
	void togglingCredits(){
		// Panels show at once but hide only when the root's world x is at least -0.1, so a panel
		// stays up while the root is still further left. Credits also hides at once when the level
		// list is requested.
		if(_toggleCredits){
				
			_trCredits.gameObject.SetActive(true);

		}
		else{
		
			if(_trMenuGUI.position.x >= -0.1f || _toggleLevels){

				_trCredits.gameObject.SetActive(false);	
			}
		}
	}
	
	void togglingLevels(){
		
		if(_toggleLevels){
		
			_trLevels.gameObject.SetActive(true);
			
		}
		else{
		
			if(_trMenuGUI.position.x >= -0.1f ){
			
				_trLevels.gameObject.SetActive(false);
			}
		}
	}
	
	void togglingOptions(){
		
		if(_toggleOptions){
		
			_trOptions.gameObject.SetActive(true);
			
		}
		else{
		
			if(_trMenuGUI.position.x >= -0.1f ){
			
				_trOptions.gameObject.SetActive(false);
			}
		}
	}
	
	void OnGUI(){
	}

	string levelSelector(int Act,int SubAct){

		// Returns the ToString() of the matching LevelList member. Acts 1, 2, 4, 5, 6 and 8 accept
		// puzzles 1 to 4, act 3 accepts 1 and 2, and act 7 accepts 1 to 6. Any other pair falls
		// through to the message string.
		if(Act == 1){
			if(SubAct == 1){
				return LevelList.Act1_Puzzle1.ToString();
			}
			else if(SubAct == 2){
				return LevelList.Act1_Puzzle2.ToString();
			}
			else if(SubAct == 3){
				return LevelList.Act1_Puzzle3.ToString();
			}
			else if(SubAct == 4){
				return LevelList.Act1_Puzzle4.ToString();
			}
		}	
		else if(Act == 2){
			if(SubAct == 1){
				return LevelList.Act2_Puzzle1.ToString();
			}
			else if(SubAct == 2){
				return LevelList.Act2_Puzzle2.ToString();
			}
			else if(SubAct == 3){
				return LevelList.Act2_Puzzle3.ToString();
			}
			else if(SubAct == 4){
				return LevelList.Act2_Puzzle4.ToString();
			}
		}
		else if(Act == 3){
			if(SubAct == 1){
				return LevelList.Act3_Puzzle1.ToString();
			}
			else if(SubAct == 2){
				return LevelList.Act3_Puzzle2.ToString();
			}
		}
		else if(Act == 4){
			if(SubAct == 1){
				return LevelList.Act4_Puzzle1.ToString();
			}
			else if(SubAct == 2){
				return LevelList.Act4_Puzzle2.ToString();
			}
			else if(SubAct == 3){
				return LevelList.Act4_Puzzle3.ToString();
			}
			else if(SubAct == 4){
				return LevelList.Act4_Puzzle4.ToString();
			}
		}
		else if(Act == 5){
			if(SubAct == 1){
				return LevelList.Act5_Puzzle1.ToString();
			}
			else if(SubAct == 2){
				return LevelList.Act5_Puzzle2.ToString();
			}
			else if(SubAct == 3){
				return LevelList.Act5_Puzzle3.ToString();
			}
			else if(SubAct == 4){
				return LevelList.Act5_Puzzle4.ToString();
			}
		}
		else if(Act == 6){
			if(SubAct == 1){
				return LevelList.Act6_Puzzle1.ToString();
			}
			else if(SubAct == 2){
				return LevelList.Act6_Puzzle2.ToString();
			}
			else if(SubAct == 3){
				return LevelList.Act6_Puzzle3.ToString();
			}
			else if(SubAct == 4){
				return LevelList.Act6_Puzzle4.ToString();
			}
		}
		else if(Act == 7){
			if(SubAct == 1){
				return LevelList.Act7_Puzzle1.ToString();
			}
			else if(SubAct == 2){
				return LevelList.Act7_Puzzle2.ToString();
			}
			else if(SubAct == 3){
				return LevelList.Act7_Puzzle3.ToString();
			}
			else if(SubAct == 4){
				return LevelList.Act7_Puzzle4.ToString();
			}
			else if(SubAct == 5){
				return LevelList.Act7_Puzzle5.ToString();
			}
			else if(SubAct == 6){
				return LevelList.Act7_Puzzle6.ToString();
			}
		}
		else if(Act == 8){
			if(SubAct == 1){
				return LevelList.Act8_Puzzle1.ToString();
			}
			else if(SubAct == 2){
				return LevelList.Act8_Puzzle2.ToString();
			}
			else if(SubAct == 3){
				return LevelList.Act8_Puzzle3.ToString();
			}
			else if(SubAct == 4){
				return LevelList.Act8_Puzzle4.ToString();
			}
		}
		return "No level to load!";
	}
	
	int[] levelSelector(string LevelName){
		
		// Reverse lookup by substring: the first ActN found sets element 0, then the first
		// matching PuzzleM sets element 1. "Act7_Puzzle5" gives {7, 5}, a name with no known act
		// gives {0, 0}, and a known act without a matching puzzle leaves element 1 at 0. A null
		// name throws on the first Contains.
		int[] ActSubAct = new int[2];
		
		if(LevelName.Contains("Act1")){
			
			ActSubAct[0] = 1;
			if(LevelName.Contains("Puzzle1")){
				ActSubAct[1] = 1;
			}
			else if(LevelName.Contains("Puzzle2")){
				ActSubAct[1] = 2;
			}
			else if(LevelName.Contains("Puzzle3")){
				ActSubAct[1] = 3;
			}
			else if(LevelName.Contains("Puzzle4")){
				ActSubAct[1] = 4;
			}
		}
		else if(LevelName.Contains("Act2")){
			
			ActSubAct[0] = 2;
			if(LevelName.Contains("Puzzle1")){
				ActSubAct[1] = 1;
			}
			else if(LevelName.Contains("Puzzle2")){
				ActSubAct[1] = 2;
			}
			else if(LevelName.Contains("Puzzle3")){
				ActSubAct[1] = 3;
			}
			else if(LevelName.Contains("Puzzle4")){
				ActSubAct[1] = 4;
			}
		}
		else if(LevelName.Contains("Act3")){
			
			ActSubAct[0] = 3;
			if(LevelName.Contains("Puzzle1")){
				ActSubAct[1] = 1;
			}
			else if(LevelName.Contains("Puzzle2")){
				ActSubAct[1] = 2;
			}
		}
		else if(LevelName.Contains("Act4")){
			
			ActSubAct[0] = 4;
			if(LevelName.Contains("Puzzle1")){
				ActSubAct[1] = 1;
			}
			else if(LevelName.Contains("Puzzle2")){
				ActSubAct[1] = 2;
			}
			else if(LevelName.Contains("Puzzle3")){
				ActSubAct[1] = 3;
			}
			else if(LevelName.Contains("Puzzle4")){
				ActSubAct[1] = 4;
			}
		}
		else if(LevelName.Contains("Act5")){
			
			ActSubAct[0] = 5;
			if(LevelName.Contains("Puzzle1")){
				ActSubAct[1] = 1;
			}
			else if(LevelName.Contains("Puzzle2")){
				ActSubAct[1] = 2;
			}
			else if(LevelName.Contains("Puzzle3")){
				ActSubAct[1] = 3;
			}
			else if(LevelName.Contains("Puzzle4")){
				ActSubAct[1] = 4;
			}
		}
		else if(LevelName.Contains("Act6")){
			
			ActSubAct[0] = 6;
			if(LevelName.Contains("Puzzle1")){
				ActSubAct[1] = 1;
			}
			else if(LevelName.Contains("Puzzle2")){
				ActSubAct[1] = 2;
			}
			else if(LevelName.Contains("Puzzle3")){
				ActSubAct[1] = 3;
			}
			else if(LevelName.Contains("Puzzle4")){
				ActSubAct[1] = 4;
			}
		}
		else if(LevelName.Contains("Act7")){
			
			ActSubAct[0] = 7;
			if(LevelName.Contains("Puzzle1")){
				ActSubAct[1] = 1;
			}
			else if(LevelName.Contains("Puzzle2")){
				ActSubAct[1] = 2;
			}
			else if(LevelName.Contains("Puzzle3")){
				ActSubAct[1] = 3;
			}
			else if(LevelName.Contains("Puzzle4")){
				ActSubAct[1] = 4;
			}
			else if(LevelName.Contains("Puzzle5")){
				ActSubAct[1] = 5;
			}
			else if(LevelName.Contains("Puzzle6")){
				ActSubAct[1] = 6;
			}
		}
		else if(LevelName.Contains("Act8")){
			
			ActSubAct[0] = 8;
			if(LevelName.Contains("Puzzle1")){
				ActSubAct[1] = 1;
			}
			else if(LevelName.Contains("Puzzle2")){
				ActSubAct[1] = 2;
			}
			else if(LevelName.Contains("Puzzle3")){
				ActSubAct[1] = 3;
			}
			else if(LevelName.Contains("Puzzle4")){
				ActSubAct[1] = 4;
			}
		}
		
		return ActSubAct;
	}
}
