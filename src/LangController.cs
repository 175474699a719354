/*
 * Runs a setup screen where the players choose a language and a screen resolution and see their
 * key bindings. Awake looks up the scene objects and builds each player's key text, filling the
 * symbol arrays through stringToSym. Start finds the resolution index that matches the current
 * screen. Each Update moves a five-row cursor and applies the choices, redraws the textures from
 * row and resoIndex, and rebuilds the localized control text when updateText is set. Rows 0 to 2
 * pick a language, row 3 changes the resolution with left and right, and row 4 applies the
 * resolution, saves and loads the main menu.
 */
using UnityEngine;

public class LangController : MonoBehaviour {
	
	Transform trEnglish;
	Transform trBrPortuguese;
	Transform trSpanish;
	Transform trResolution;
	Transform trX;
	Transform trRightArrow;
	Transform trLeftArrow;
	/// <summary>
	/// Digit slots for the resolution display: index 0 is the ones place and index 4 the
	/// ten-thousands place, so only five digits can be shown.
	/// </summary>
	Transform[] trResoWidth = new Transform[5];
	Transform[] trResoHeight = new Transform[5];
	Transform trContinue;
	
	LangSceneTextures LST;
	
	InGameButton IGB_English;
	InGameButton IGB_BrPortuguese;
	InGameButton IGB_Spanish;
	InGameButton IGB_Continue;
	
	Resolution[] resolutions;
	
	GameObject sfxGO;
	/// <summary>
	/// Index into resolutions; Start sets it, and the row 3 arrows step it within the array bounds.
	/// </summary>
	int resoIndex = 0;
	/// <summary>
	/// Cursor row from 0 to 4, wrapped at both ends in selection.
	/// </summary>
	int row = 0;
	AudioSource sfxGO_AS;
	public AudioClip sfxBtnHl;
	public AudioClip sfxBtnPress;
	/// <summary>
	/// Scaled by the global SFX volume and divided by 9 before each sound is played.
	/// </summary>
	float sfxBaseVol = 0.05f;
	
	/// <summary>
	/// Index 0 is the heading and 1 to 7 are one action label each, each starting with a newline,
	/// in the same order as keysP1, keysP2, symP1 and symP2.
	/// </summary>
	string[] controlsEng = new string[8];
	string[] controlsBrPor = new string[8];
	string[] controlsSpa = new string[8];
	
	/// <summary>
	/// Starts true so the first Update writes the control text.
	/// </summary>
	bool updateText = true;
	
	/// <summary>
	/// Per action, the key label text for each player; index 0 is a heading slot that controlsText
	/// fills.
	/// </summary>
	string[] keysP1 = new string[8];
	string[] keysP2 = new string[8];
	
	/// <summary>
	/// Per action, characters that stringToSym adds for keys shown with a symbol; they are drawn by
	/// their own TextMesh so they line up with keysP1 and keysP2.
	/// </summary>
	string[] symP1 = new string[8];
	string[] symP2 = new string[8];
	
	TextMesh tmControls1;
	TextMesh tmControls2;
	TextMesh tmP1;
	TextMesh tmP2;
	TextMesh tmP1Sym;
	TextMesh tmP2Sym;
	
	void Awake()
	{
		// Every lookup depends on these exact scene paths; a missing object makes GameObject.Find
		// return null and the chained call fails.
		LST = GameObject.Find("LangSceneTextures").GetComponent<LangSceneTextures>();
		
		trEnglish = GameObject.Find("Menu/Languages/00 English").transform;
		trBrPortuguese = GameObject.Find("Menu/Languages/01 Brazilian Portuguese").transform;
		trSpanish = GameObject.Find("Menu/Languages/02 Spanish").transform;
		trResolution = GameObject.Find("Menu/Resolution").transform;
		trX = trResolution.Find("x").transform;
		trRightArrow = trResolution.Find("Buttons/+").transform;
		trLeftArrow = trResolution.Find("Buttons/-").transform;
		trContinue = GameObject.Find("Continue Object/Continue").transform;
		
		trResoWidth[0] = trResolution.Find("width/1s").transform;
		trResoWidth[1] = trResolution.Find("width/10s").transform;
		trResoWidth[2] = trResolution.Find("width/100s").transform;
		trResoWidth[3] = trResolution.Find("width/1000s").transform;
		trResoWidth[4] = trResolution.Find("width/10000s").transform;
		
		trResoHeight[0] = trResolution.Find("height/1s").transform;
		trResoHeight[1] = trResolution.Find("height/10s").transform;
		trResoHeight[2] = trResolution.Find("height/100s").transform;
		trResoHeight[3] = trResolution.Find("height/1000s").transform;
		trResoHeight[4] = trResolution.Find("height/10000s").transform;
		
		IGB_English = trEnglish.GetComponent<InGameButton>();
		IGB_BrPortuguese = trBrPortuguese.GetComponent<InGameButton>();
		IGB_Spanish = trSpanish.GetComponent<InGameButton>();
		IGB_Continue = trContinue.GetComponent<InGameButton>();
		
		
		
		// Dedicated object placed at the camera that carries the one AudioSource both button
		// sounds share.
		sfxGO = new GameObject();
		sfxGO.transform.position = GameObject.Find("Camera").transform.position;
		sfxGO_AS = sfxGO.AddComponent<AudioSource>();
		
		tmControls1 = GameObject.Find("Text/Controls Text 1").GetComponent<TextMesh>();
		tmControls2 = GameObject.Find("Text/Controls Text 2").GetComponent<TextMesh>();
		tmP1 = GameObject.Find("Text/P1 Keys").GetComponent<TextMesh>();
		tmP2 = GameObject.Find("Text/P2 Keys").GetComponent<TextMesh>();
		tmP1Sym = GameObject.Find("Text/P1 Sym").GetComponent<TextMesh>();
		tmP2Sym = GameObject.Find("Text/P2 Sym").GetComponent<TextMesh>();
		
		controlsEng[0] = "                                                                            Controls\n";
		controlsEng[1] = "\nUp";
		controlsEng[2] = "\nCrouch";
		controlsEng[3] = "\nRight";
		controlsEng[4] = "\nLeft";
		controlsEng[5] = "\nThrow";
		controlsEng[6] = "\nJump";
		controlsEng[7] = "\nPause";
		
		controlsBrPor[0] = "                                                                            Controles\n";
		controlsBrPor[1] = "\nPara cima";
		controlsBrPor[2] = "\nAgachar";
		controlsBrPor[3] = "\nDireita";
		controlsBrPor[4] = "\nEsquerda";
		controlsBrPor[5] = "\nArremessar";
		controlsBrPor[6] = "\nPular";
		controlsBrPor[7] = "\nPausa";
		
		controlsSpa[0] = "                                                                            Controles\n";
		controlsSpa[1] = "\nPara arriba";
		controlsSpa[2] = "\nAgacharse";
		controlsSpa[3] = "\nDerecha";
		controlsSpa[4] = "\nIzquierda";
		controlsSpa[5] = "\nLanzar";
		controlsSpa[6] = "\nSaltar";
		controlsSpa[7] = "\nPausa";
		
		// Each slot starts as a newline so the symbol lines match the key lines; stringToSym then
		// appends to these slots, so they must be set first.
		for(int g=0; g<symP1.Length; g++)
		{
			symP1[g] = "\n";
			symP2[g] = "\n";
		}	
		
		// Placeholder heading line, replaced with a localized heading by controlsText.
		keysP1[0] = "\n";
		keysP1[1] = "\n:    " + stringToSym(1,1,GlobalGameVariables.P1Up.ToString());
		keysP1[2] = "\n:    " + stringToSym(2,1,GlobalGameVariables.P1Crouch.ToString());
		keysP1[3] = "\n:    " + stringToSym(3,1,GlobalGameVariables.P1Right.ToString());
		keysP1[4] = "\n:    " + stringToSym(4,1,GlobalGameVariables.P1Left.ToString());
		keysP1[5] = "\n:    " + stringToSym(5,1,GlobalGameVariables.P1Throw.ToString());
		keysP1[6] = "\n:    " + stringToSym(6,1,GlobalGameVariables.P1Jump.ToString());
		keysP1[7] = "\n:    " + stringToSym(7,1,GlobalGameVariables.P1Pause.ToString());
		
		keysP2[0] = "\n";
		// Player 2 lines have extra leading spaces so they sit under their own heading.
		keysP2[1] = "\n     :    " + stringToSym(1,2,GlobalGameVariables.P2Up.ToString());
		keysP2[2] = "\n     :    " + stringToSym(2,2,GlobalGameVariables.P2Crouch.ToString());
		keysP2[3] = "\n     :    " + stringToSym(3,2,GlobalGameVariables.P2Right.ToString());
		keysP2[4] = "\n     :    " + stringToSym(4,2,GlobalGameVariables.P2Left.ToString());
		keysP2[5] = "\n     :    " + stringToSym(5,2,GlobalGameVariables.P2Throw.ToString());
		keysP2[6] = "\n     :    " + stringToSym(6,2,GlobalGameVariables.P2Jump.ToString());
		keysP2[7] = "\n     :    " + stringToSym(7,2,GlobalGameVariables.P2Pause.ToString());
		
		tmP1.text = keysP1[0] + keysP1[1] + keysP1[2] + keysP1[3] + keysP1[4] + keysP1[5] + keysP1[6] + keysP1[7];
		tmP2.text = keysP2[0] + keysP2[1] + keysP2[2] + keysP2[3] + keysP2[4] + keysP2[5] + keysP2[6] + keysP2[7];
		
		// Must come after the stringToSym calls above, because those calls fill symP1 and symP2.
		tmP1Sym.text = symP1[0] + symP1[1] + symP1[2] + symP1[3] + symP1[4] + symP1[5] + symP1[6] + symP1[7];
		tmP2Sym.text = symP2[0] + symP2[1] + symP2[2] + symP2[3] + symP2[4] + symP2[5] + symP2[6] + symP2[7];
	}
	
	/// <summary>
	/// Turns a KeyCode name into display text. Some keys return a short or empty label and append a
	/// symbol character to symP1 or symP2 at Index, chosen by Player; a Player value other than 1
	/// or 2 appends nothing. Names that match no branch come back unchanged. For example, "Keypad3"
	/// gives "Num3" and no symbol, while "LeftShift" gives "Shift" and appends a padded symbol. The
	/// symbol text is appended, so a second call for the same Index adds to it.
	/// </summary>
	string stringToSym (int Index, int Player, string InStr)
	{
		string keyStr = InStr;
		 
		if(keyStr == "UpArrow")
		{
			keyStr = string.Empty;
			
			if (Player == 1)
			symP1[Index] += "C";
			
			if (Player == 2)
			symP2[Index] += "C";
		}
		else if(keyStr == "DownArrow")
		{
			keyStr = string.Empty;
			
			if (Player == 1)
			symP1[Index] += "D";
			
			if (Player == 2)
			symP2[Index] += "D";
			
		}
		else if(keyStr == "RightArrow")
		{
			keyStr = string.Empty;
			
			if (Player == 1)
			symP1[Index] += "A";
			
			if (Player == 2)
			symP2[Index] += "A";
		}
		else if(keyStr == "LeftArrow")
		{
			keyStr = string.Empty;
			
			if (Player == 1)
			symP1[Index] += "B";
			
			if (Player == 2)
			symP2[Index] += "B";
		}
		else if(keyStr == "KeypadEnter")
		{
			// The label keeps "Num" and the symbol is padded with spaces so it sits after that
			// text.
			keyStr = "Num";
			
			if (Player == 1)
			symP1[Index] += "   o";
			
			if (Player == 2)
			symP2[Index] += "   o";
		}
		else if(keyStr == "Return")
		{
			keyStr = string.Empty;
			
			if (Player == 1)
			symP1[Index] += "o";
			
			if (Player == 2)
			symP2[Index] += "o";
		}
		else if(keyStr == "Keypad0")
		{
			// Numpad keys get a "Num" prefix and no symbol.
			keyStr = "Num0";
		}
		else if(keyStr == "Keypad1")
		{
			keyStr = "Num1";
		}
		else if(keyStr == "Keypad2")
		{
			keyStr = "Num2";
		}
		else if(keyStr == "Keypad3")
		{
			keyStr = "Num3";
		}
		else if(keyStr == "Keypad4")
		{
			keyStr = "Num4";
		}
		else if(keyStr == "Keypad5")
		{
			keyStr = "Num5";
		}
		else if(keyStr == "Keypad6")
		{
			keyStr = "Num6";
		}
		else if(keyStr == "Keypad7")
		{
			keyStr = "Num7";
		}
		else if(keyStr == "Keypad8")
		{
			keyStr = "Num8";
		}
		else if(keyStr == "Keypad9")
		{
			keyStr = "Num9";
		}
		else if(keyStr == "KeypadDivide")
		{
			keyStr = "Num/";
		}
		else if(keyStr == "KeypadMultiply")
		{
			keyStr = "Num*";
		}
		else if(keyStr == "KeypadPlus")
		{
			keyStr = "Num+";
		}
		else if(keyStr == "KeypadMinus")
		{
			keyStr = "Num-";
		}
		else if(keyStr == "KeypadPeriod")
		{
			keyStr = "Num.";
		}
		else if(keyStr == "LeftAlt")
		{
			// Left and right modifier keys share one label and differ only in the symbol they
			// append.
			keyStr = "Alt";
			
			if (Player == 1)
			symP1[Index] += "   R";
			
			if (Player == 2)
			symP2[Index] += "   R";
		}
		else if(keyStr == "RightAlt")
		{
			keyStr = "Alt";
			
			if (Player == 1)
			symP1[Index] += "   Q";
			
			if (Player == 2)
			symP2[Index] += "   Q";
		}
		else if(keyStr == "LeftShift")
		{
			keyStr = "Shift";
			
			if (Player == 1)
			symP1[Index] += "    R";
			
			if (Player == 2)
			symP2[Index] += "    R";
		}
		else if(keyStr == "RightShift")
		{
			keyStr = "Shift";
			
			if (Player == 1)
			symP1[Index] += "    Q";
			
			if (Player == 2)
			symP2[Index] += "    Q";
		}
		else if(keyStr == "LeftControl")
		{
			keyStr = "Ctrl";
			
			if (Player == 1)
			symP1[Index] += "    R";
			
			if (Player == 2)
			symP2[Index] += "    R";
		}
		else if(keyStr == "RightControl")
		{
			keyStr = "Ctrl";
			
			if (Player == 1)
			symP1[Index] += "    Q";
			
			if (Player == 2)
			symP2[Index] += "    Q";
		}
		else if(keyStr == "LeftCommand")
		{
			keyStr = "Cmd";
			
			if (Player == 1)
			symP1[Index] += "   R";
			
			if (Player == 2)
			symP2[Index] += "   R";
		}
		else if(keyStr == "RightCommand")
		{
			keyStr = "Cmd";
			
			if (Player == 1)
			symP1[Index] += "   Q";
			
			if (Player == 2)
			symP2[Index] += "   Q";
		}
		else if(keyStr == "Menu")
		{
			// Empty label, so only the symbol shows.
			keyStr = string.Empty;
			
			if (Player == 1)
			symP1[Index] += "e";
			
			if (Player == 2)
			symP2[Index] += "e";
		}
		else if(keyStr == "Slash")
		{
			// Punctuation keys are shown as their own character.
			keyStr = "/";
		}
		else if(keyStr == "Backslash")
		{
			keyStr = "\\";
		}
		else if(keyStr == "Period")
		{
			keyStr = ".";
		}
		else if(keyStr == "Comma")
		{
			keyStr = ",";
		}
		else if(keyStr == "Quote")
		{
			keyStr = "'";
		}
		else if(keyStr == "Semicolon")
		{
			keyStr = ";";
		}
		else if(keyStr == "LeftBracket")
		{
			keyStr = "[";
		}
		else if(keyStr == "RightBracket")
		{
			keyStr = "]";
		}
		else if(keyStr == "Equals")
		{
			keyStr = "=";
		}
		else if(keyStr == "Minus")
		{
			keyStr = "-";
		}
		else if(keyStr == "Escape")
		{
			keyStr = "Esc";
		}
		else if(keyStr == "JoystickButton0")
		{
			// Only buttons 0 to 9 on these two joystick names are shortened; any other joystick
			// name passes through unchanged.
			keyStr = "Joy0Btn0";
		}
		else if(keyStr == "JoystickButton1")
		{
			keyStr = "Joy0Btn1";
		}
		else if(keyStr == "JoystickButton2")
		{
			keyStr = "Joy0Btn2";
		}
		else if(keyStr == "JoystickButton3")
		{
			keyStr = "Joy0Btn3";
		}
		else if(keyStr == "JoystickButton4")
		{
			keyStr = "Joy0Btn4";
		}
		else if(keyStr == "JoystickButton5")
		{
			keyStr = "Joy0Btn5";
		}
		else if(keyStr == "JoystickButton6")
		{
			keyStr = "Joy0Btn6";
		}
		else if(keyStr == "JoystickButton7")
		{
			keyStr = "Joy0Btn7";
		}
		else if(keyStr == "JoystickButton8")
		{
			keyStr = "Joy0Btn8";
		}
		else if(keyStr == "JoystickButton9")
		{
			keyStr = "Joy0Btn9";
		}
		else if(keyStr == "Joystick1Button0")
		{
			keyStr = "Joy1Btn0";
		}
		else if(keyStr == "Joystick1Button1")
		{
			keyStr = "Joy1Btn1";
		}
		else if(keyStr == "Joystick1Button2")
		{
			keyStr = "Joy1Btn2";
		}
		else if(keyStr == "Joystick1Button3")
		{
			keyStr = "Joy1Btn3";
		}
		else if(keyStr == "Joystick1Button4")
		{
			keyStr = "Joy1Btn4";
		}
		else if(keyStr == "Joystick1Button5")
		{
			keyStr = "Joy1Btn5";
		}
		else if(keyStr == "Joystick1Button6")
		{
			keyStr = "Joy1Btn6";
		}
		else if(keyStr == "Joystick1Button7")
		{
			keyStr = "Joy1Btn7";
		}
		else if(keyStr == "Joystick1Button8")
		{
			keyStr = "Joy1Btn8";
		}
		else if(keyStr == "Joystick1Button9")
		{
			keyStr = "Joy1Btn9";
		}
		
		return keyStr;	}
	
	// Use this for initialization
	void Start () {
		
		// Looks for an exact width and height match with the current screen and stops at the first
		// one.
		resolutions = Screen.resolutions;
		
		bool nearestResoFound = false;
		
		for(int i = 0; i < resolutions.Length; i++)
		{
			if(resolutions[i].width == Screen.currentResolution.width)
			{
				if(resolutions[i].height == Screen.currentResolution.height)
				{
					resoIndex = i;
					nearestResoFound = true;
					break;
				}
			}
		}
		
		// With no match, the last listed resolution is chosen and applied at once.
		if(!nearestResoFound)
		{
			resoIndex = resolutions.Length-1;
			Screen.SetResolution(resolutions[resoIndex].width, resolutions[resoIndex].height, GlobalGameVariables.fullscreen);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
		// Order matters: selection updates row and resoIndex before textureUpdate draws them in
		// the same frame.
		selection();
		textureUpdate();
		
		controlsText();
	}

	void selection()
	{
		// Crouch moves the cursor down and Up moves it up; Crouch is checked first, so pressing
		// both in one frame only moves down.
		if(Input.GetKeyDown(GlobalGameVariables.P1Crouch) || Input.GetKeyDown(GlobalGameVariables.P2Crouch))
		{
			row++;
			playSFXBtnHighlight();
		}
		else if(Input.GetKeyDown(GlobalGameVariables.P1Up) || Input.GetKeyDown(GlobalGameVariables.P2Up))
		{
			row--;
			playSFXBtnHighlight();
		}

		// Wraps the cursor at both ends, so -1 becomes 4 and 5 becomes 0.
		row = row<0? 4:row>4? 0:row;
		
		if(row == 0)
		{
			IGB_English.buttonSize(true);
			IGB_BrPortuguese.buttonSize(false);
			IGB_Spanish.buttonSize(false);
			IGB_Continue.buttonSize(false);
		}
		else if(row == 1)
		{
			IGB_English.buttonSize(false);
			IGB_BrPortuguese.buttonSize(true);
			IGB_Spanish.buttonSize(false);
			IGB_Continue.buttonSize(false);
		}
		else if(row == 2)
		{
			IGB_English.buttonSize(false);
			IGB_BrPortuguese.buttonSize(false);
			IGB_Spanish.buttonSize(true);
			IGB_Continue.buttonSize(false);
		}
		else if(row == 4)
		{
			IGB_English.buttonSize(false);
			IGB_BrPortuguese.buttonSize(false);
			IGB_Spanish.buttonSize(false);
			IGB_Continue.buttonSize(true);
		}
		else
		{
			IGB_English.buttonSize(false);
			IGB_BrPortuguese.buttonSize(false);
			IGB_Spanish.buttonSize(false);
			IGB_Continue.buttonSize(false);
		}
		
		// Choices take effect when Throw is released, not when it is pressed.
		if(Input.GetKeyUp(GlobalGameVariables.P1Throw) || Input.GetKeyUp(GlobalGameVariables.P2Throw))
		{
			if(row == 0)
			{
				GlobalGameVariables.selectedLanguage = GlobalGameVariables.Language.English;
				updateText = true;
				playSFXBtnPress();
			}
			else if(row == 1)
			{
				GlobalGameVariables.selectedLanguage = GlobalGameVariables.Language.BrazilianPortuguese;
				updateText = true;
				playSFXBtnPress();
			}
			else if(row == 2)
			{
				GlobalGameVariables.selectedLanguage = GlobalGameVariables.Language.Spanish;
				updateText = true;
				playSFXBtnPress();
			}
			else if(row == 4)
			{
				// Stores, applies and saves the chosen resolution along with the language, then
				// leaves for the main menu.
				GlobalGameVariables.resolution = resolutions[resoIndex];
				Screen.SetResolution(resolutions[resoIndex].width, resolutions[resoIndex].height, GlobalGameVariables.fullscreen);
				GlobalGameVariables.SaveResolutionAndLanguage();
				playSFXBtnPress();
				
				Application.LoadLevel("MainMenu");

			}
		}
		
		// Right and left act on release and are clamped, so pressing Right at the last resolution
		// leaves the index unchanged.
		if(row == 3)
		{
			if(Input.GetKeyUp(GlobalGameVariables.P1Right) || Input.GetKeyUp(GlobalGameVariables.P2Right))
			{
				resoIndex++;
				resoIndex = Mathf.Clamp(resoIndex, 0, resolutions.Length-1 );
				playSFXBtnPress();
			}
			else if(Input.GetKeyUp(GlobalGameVariables.P1Left) || Input.GetKeyUp(GlobalGameVariables.P2Left))
			{
				resoIndex--;
				resoIndex = Mathf.Clamp(resoIndex, 0, resolutions.Length-1 );
				playSFXBtnPress();
			}
		}
	}
	
	void textureUpdate()
	{
		
		if(row == 3)
		{
			// The arrows use the plain texture while held and the blurred one otherwise; outside
			// row 3 both are blurred.
			if(Input.GetKey(GlobalGameVariables.P1Right) || Input.GetKey(GlobalGameVariables.P2Right))
			{
				trRightArrow.renderer.material.mainTexture = LST.texRArrow;
			}
			else
			{
				trRightArrow.renderer.material.mainTexture = LST.texRArrowBlur;
			}
			
			if(Input.GetKey(GlobalGameVariables.P1Left) || Input.GetKey(GlobalGameVariables.P2Left))
			{
				trLeftArrow.renderer.material.mainTexture = LST.texLArrow;
			}
			else
			{
				trLeftArrow.renderer.material.mainTexture = LST.texLArrowBlur;
			}
		}
		else
		{
			trRightArrow.renderer.material.mainTexture = LST.texRArrowBlur;
			trLeftArrow.renderer.material.mainTexture = LST.texLArrowBlur;
			
		}
		
		trX.renderer.material.mainTexture = LST.texX;
		// Each slot shows one decimal digit of the value: 1920 gives 0, 2, 9, 1, 0 from the ones
		// slot up. Leading zeros are drawn with the zero texture, and larger values show only
		// their lowest five digits.
		trResoWidth[0].renderer.material.mainTexture = LST.nums[resolutions[resoIndex].width%10];
		trResoWidth[1].renderer.material.mainTexture = LST.nums[resolutions[resoIndex].width/10%10];
		trResoWidth[2].renderer.material.mainTexture = LST.nums[resolutions[resoIndex].width/100%10];
		trResoWidth[3].renderer.material.mainTexture = LST.nums[resolutions[resoIndex].width/1000%10];
		trResoWidth[4].renderer.material.mainTexture = LST.nums[resolutions[resoIndex].width/10000%10];
		
		trResoHeight[0].renderer.material.mainTexture = LST.nums[resolutions[resoIndex].height%10];
		trResoHeight[1].renderer.material.mainTexture = LST.nums[resolutions[resoIndex].height/10%10];
		trResoHeight[2].renderer.material.mainTexture = LST.nums[resolutions[resoIndex].height/100%10];
		trResoHeight[3].renderer.material.mainTexture = LST.nums[resolutions[resoIndex].height/1000%10];
		trResoHeight[4].renderer.material.mainTexture = LST.nums[resolutions[resoIndex].height/10000%10];
	
		// For the selected language and for the resolution and continue labels, index 0 means the
		// cursor is on that row and 1 means it is not. The other language buttons use 2 and 3 the
		// same way; for example, with English selected and row 1, brazilianPortuguese[2] is used.
		switch(GlobalGameVariables.selectedLanguage)
		{
		case GlobalGameVariables.Language.English:
			trResolution.renderer.material.mainTexture = LST.resoEnglish[row == 3? 0:1];
			trEnglish.renderer.material.mainTexture = LST.english[row == 0? 0:1];
			trBrPortuguese.renderer.material.mainTexture = LST.brazilianPortuguese[row == 1? 2:3];
			trSpanish.renderer.material.mainTexture = LST.spanish[row == 2? 2:3];
			trContinue.renderer.material.mainTexture = LST.texContinueEng[row == 4? 0:1];
		break;
			
		case GlobalGameVariables.Language.BrazilianPortuguese:
			trResolution.renderer.material.mainTexture = LST.resoBrasilPort[row == 3? 0:1];
			trEnglish.renderer.material.mainTexture = LST.english[row == 0? 2:3];
			trBrPortuguese.renderer.material.mainTexture = LST.brazilianPortuguese[row == 1? 0:1];
			trSpanish.renderer.material.mainTexture = LST.spanish[row == 2? 2:3];
			trContinue.renderer.material.mainTexture = LST.texContinueBrPor[row == 4? 0:1];
		break;
			
		case GlobalGameVariables.Language.Spanish:
			trResolution.renderer.material.mainTexture = LST.resoSpanish[row == 3? 0:1];
			trEnglish.renderer.material.mainTexture = LST.english[row == 0? 2:3];
			trBrPortuguese.renderer.material.mainTexture = LST.brazilianPortuguese[row == 1? 2:3];
			trSpanish.renderer.material.mainTexture = LST.spanish[row == 2? 0:1];
			trContinue.renderer.material.mainTexture = LST.texContinueSpa[row == 4? 0:1];
		break;
		}
	}
	
	void playSFXBtnHighlight()
	{
		// For example, a volSFX of 9 gives a volume of 0.05. Both sounds use the same AudioSource,
		// so a new sound stops the one that is playing.
		sfxGO_AS.volume = (sfxBaseVol*GlobalGameVariables.volSFX)/9;
		sfxGO_AS.clip = sfxBtnHl;
		sfxGO_AS.Play();
	}
	
	void playSFXBtnPress()
	{
		sfxGO_AS.volume = (sfxBaseVol*GlobalGameVariables.volSFX)/9;
		sfxGO_AS.clip = sfxBtnPress;
		sfxGO_AS.Play();
	}
	
	void controlsText()
	{
		if(updateText)
		{
			switch(GlobalGameVariables.selectedLanguage)
			{
			case GlobalGameVariables.Language.English:
				
				// Fills the heading slot; tmControls2 replaces its heading with one newline, so
				// its lines match the other text.
				keysP1[0] = "\n\n     Player 1 Controls";
				keysP2[0] = "\n\n          Player 2 Controls";
				
				tmP1.text = keysP1[0] + keysP1[1] + keysP1[2] + keysP1[3] + keysP1[4] + keysP1[5] + keysP1[6] + keysP1[7];
				tmP2.text = keysP2[0] + keysP2[1] + keysP2[2] + keysP2[3] + keysP2[4] + keysP2[5] + keysP2[6] + keysP2[7];
				
				tmControls1.text = controlsEng[0] + controlsEng[1] + controlsEng[2] + controlsEng[3] + controlsEng[4] + controlsEng[5] + controlsEng[6] + controlsEng[7];
				tmControls2.text = "\n" + controlsEng[1] + controlsEng[2] + controlsEng[3] + controlsEng[4] + controlsEng[5] + controlsEng[6] + controlsEng[7];
				
				break;
				
			case GlobalGameVariables.Language.BrazilianPortuguese:
				
				keysP1[0] = "\n\n     Controle Jogador 1";
				keysP2[0] = "\n\n          Controle Jogador 2";
				
				tmP1.text = keysP1[0] + keysP1[1] + keysP1[2] + keysP1[3] + keysP1[4] + keysP1[5] + keysP1[6] + keysP1[7];
				tmP2.text = keysP2[0] + keysP2[1] + keysP2[2] + keysP2[3] + keysP2[4] + keysP2[5] + keysP2[6] + keysP2[7];
				
				tmControls1.text = controlsBrPor[0] + controlsBrPor[1] + controlsBrPor[2] + controlsBrPor[3] + controlsBrPor[4] + controlsBrPor[5] + controlsBrPor[6] + controlsBrPor[7];
				tmControls2.text = "\n" + controlsBrPor[1] + controlsBrPor[2] + controlsBrPor[3] + controlsBrPor[4] + controlsBrPor[5] + controlsBrPor[6] + controlsBrPor[7];
				
				break;
				
			case GlobalGameVariables.Language.Spanish:
				
				keysP1[0] = "\n\n     Control Jugador 1";
				keysP2[0] = "\n\n          Control Jugador 2";
				
				tmP1.text = keysP1[0] + keysP1[1] + keysP1[2] + keysP1[3] + keysP1[4] + keysP1[5] + keysP1[6] + keysP1[7];
				tmP2.text = keysP2[0] + keysP2[1] + keysP2[2] + keysP2[3] + keysP2[4] + keysP2[5] + keysP2[6] + keysP2[7];
				
				tmControls1.text = controlsSpa[0] + controlsSpa[1] + controlsSpa[2] + controlsSpa[3] + controlsSpa[4] + controlsSpa[5] + controlsSpa[6] + controlsSpa[7];
				tmControls2.text = "\n" + controlsSpa[1] + controlsSpa[2] + controlsSpa[3] + controlsSpa[4] + controlsSpa[5] + controlsSpa[6] + controlsSpa[7];
				
				break;
			}
			
			// Cleared so the text is only rebuilt after another language is picked.
			updateText = false;
		}
	}
}
