using UnityEngine;

/// <summary>
/// Reads both players' key bindings from GlobalGameVariables once a frame into the flags the other
/// scripts poll, and stores the next key pressed as a new binding while a rebind is waiting.
/// </summary>
public class InputController : MonoBehaviour
{
	/// <summary>
	/// True while the bindings are the defaults of SetDefaultKeys; the first rebind clears it.
	/// </summary>
	public static bool useDefault = true;
	
	public bool attack1P1, attack1P1Hold, attack1P1Up;
	public bool attack1P2, attack1P2Hold, attack1P2Up;
	public bool jumpP1, jumpP1Down;
	public bool jumpP2, jumpP2Down;
	public bool P1up, P1upDown;
	public bool P2up, P2upDown;
	public bool crouchP1, crouchP1Down;
	public bool crouchP2, crouchP2Down;
	public bool P1xL, P1xLDown, P1xR, P1xRDown;
	public bool P2xL, P2xLDown, P2xR, P2xRDown;
	public bool pauseP1, pauseP2;
	public bool anyKey, mouse0Down;
	public Vector3 mousePos;
	
	/// <summary>
	/// Set by the controls menu together with one change flag; the next key pressed becomes that
	/// binding.
	/// </summary>
	public bool setNewKey;
	public bool changeP1Left, changeP1Right, changeP1Crouch, changeP1Up, changeP1Throw, changeP1Jump, changeP1Pause;
	public bool changeP2Left, changeP2Right, changeP2Crouch, changeP2Up, changeP2Throw, changeP2Jump, changeP2Pause;
	
	private bool readActions;
	
	void Awake()
	{
		// Loads only once per session; the saved flag decides whether the saved keys or the
		// defaults are used.
		GlobalGameVariables.LoadSavedGameAndSettings();
		
		if(useDefault)
		{
			SetDefaultKeys();
		}
	}
	
	void Update()
	{
		anyKey = Input.anyKeyDown;
		mouse0Down = Input.GetMouseButtonDown(0);
		mousePos = Input.mousePosition;
		
		// While a rebind waits, and in the frame that takes its key, every action reads idle, so
		// the key being bound neither moves the menu nor starts another rebind.
		readActions = !setNewKey;
		
		if(setNewKey)
		{
			takeNewKey();
		}
		
		attack1P1		= pressed(GlobalGameVariables.P1Throw);
		attack1P1Hold	= held(GlobalGameVariables.P1Throw);
		attack1P1Up		= released(GlobalGameVariables.P1Throw);
		jumpP1			= held(GlobalGameVariables.P1Jump);
		jumpP1Down		= pressed(GlobalGameVariables.P1Jump);
		P1up			= held(GlobalGameVariables.P1Up);
		P1upDown		= pressed(GlobalGameVariables.P1Up);
		crouchP1		= held(GlobalGameVariables.P1Crouch);
		crouchP1Down	= pressed(GlobalGameVariables.P1Crouch);
		P1xL			= held(GlobalGameVariables.P1Left);
		P1xLDown		= pressed(GlobalGameVariables.P1Left);
		P1xR			= held(GlobalGameVariables.P1Right);
		P1xRDown		= pressed(GlobalGameVariables.P1Right);
		pauseP1			= pressed(GlobalGameVariables.P1Pause);
		
		attack1P2		= pressed(GlobalGameVariables.P2Throw);
		attack1P2Hold	= held(GlobalGameVariables.P2Throw);
		attack1P2Up		= released(GlobalGameVariables.P2Throw);
		jumpP2			= held(GlobalGameVariables.P2Jump);
		jumpP2Down		= pressed(GlobalGameVariables.P2Jump);
		P2up			= held(GlobalGameVariables.P2Up);
		P2upDown		= pressed(GlobalGameVariables.P2Up);
		crouchP2		= held(GlobalGameVariables.P2Crouch);
		crouchP2Down	= pressed(GlobalGameVariables.P2Crouch);
		P2xL			= held(GlobalGameVariables.P2Left);
		P2xLDown		= pressed(GlobalGameVariables.P2Left);
		P2xR			= held(GlobalGameVariables.P2Right);
		P2xRDown		= pressed(GlobalGameVariables.P2Right);
		pauseP2			= pressed(GlobalGameVariables.P2Pause);
	}
	
	bool held(KeyCode Key)
	{
		return readActions && Input.GetKey(Key);
	}
	
	bool pressed(KeyCode Key)
	{
		return readActions && Input.GetKeyDown(Key);
	}
	
	bool released(KeyCode Key)
	{
		return readActions && Input.GetKeyUp(Key);
	}
	
	/// <summary>
	/// Runs only in frames after the one whose Throw press started the rebind, since the menu sets
	/// setNewKey after this Update has run; that press is never taken as the new key.
	/// </summary>
	void takeNewKey()
	{
		foreach(KeyCode key in System.Enum.GetValues(typeof(KeyCode)))
		{
			// Mouse buttons stay with the pointer, so a click on the menu is not bound.
			if(key == KeyCode.None || (key >= KeyCode.Mouse0 && key <= KeyCode.Mouse6))
			{
				continue;
			}
			
			if(Input.GetKeyDown(key))
			{
				if(changeP1Left)	GlobalGameVariables.P1Left = key;
				if(changeP1Right)	GlobalGameVariables.P1Right = key;
				if(changeP1Crouch)	GlobalGameVariables.P1Crouch = key;
				if(changeP1Up)		GlobalGameVariables.P1Up = key;
				if(changeP1Throw)	GlobalGameVariables.P1Throw = key;
				if(changeP1Jump)	GlobalGameVariables.P1Jump = key;
				if(changeP1Pause)	GlobalGameVariables.P1Pause = key;
				if(changeP2Left)	GlobalGameVariables.P2Left = key;
				if(changeP2Right)	GlobalGameVariables.P2Right = key;
				if(changeP2Crouch)	GlobalGameVariables.P2Crouch = key;
				if(changeP2Up)		GlobalGameVariables.P2Up = key;
				if(changeP2Throw)	GlobalGameVariables.P2Throw = key;
				if(changeP2Jump)	GlobalGameVariables.P2Jump = key;
				if(changeP2Pause)	GlobalGameVariables.P2Pause = key;
				
				useDefault = false;
				setNewKey = false;
				changeP1Left = changeP1Right = changeP1Crouch = changeP1Up = changeP1Throw = changeP1Jump = changeP1Pause = false;
				changeP2Left = changeP2Right = changeP2Crouch = changeP2Up = changeP2Throw = changeP2Jump = changeP2Pause = false;
				return;
			}
		}
	}
	
	/// <summary>
	/// Player 1 on the left of the keyboard, player 2 on the arrows with Return to throw; no key
	/// is shared, and every key has its own icon in the controls menu.
	/// </summary>
	public static void SetDefaultKeys()
	{
		GlobalGameVariables.P1Left = KeyCode.A;
		GlobalGameVariables.P1Right = KeyCode.D;
		GlobalGameVariables.P1Crouch = KeyCode.S;
		GlobalGameVariables.P1Up = KeyCode.W;
		GlobalGameVariables.P1Throw = KeyCode.LeftControl;
		GlobalGameVariables.P1Jump = KeyCode.Space;
		GlobalGameVariables.P1Pause = KeyCode.Escape;
		
		GlobalGameVariables.P2Left = KeyCode.LeftArrow;
		GlobalGameVariables.P2Right = KeyCode.RightArrow;
		GlobalGameVariables.P2Crouch = KeyCode.DownArrow;
		GlobalGameVariables.P2Up = KeyCode.UpArrow;
		GlobalGameVariables.P2Throw = KeyCode.Return;
		GlobalGameVariables.P2Jump = KeyCode.RightShift;
		GlobalGameVariables.P2Pause = KeyCode.P;
	}
}
