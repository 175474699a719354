/*
 * Shows, on this object, a texture for the key currently bound to the button of its parent's
 * InGameButton. Awake runs its setup only in the MainMenu scene: it caches the parent's
 * InGameButton, the InGameGUI on GameControllerObject and MainMenuAssets, and shrinks the object
 * to 80%. In any other scene the object destroys itself. Every frame, Update calls findKeyTex,
 * which reads that button's KeyCode from GlobalGameVariables and passes it to getTex to pick a
 * texture. Because the lookup repeats each frame, a rebinding shows up on the next frame without
 * any notification.
 */
using UnityEngine;

public class KeyBindTexture : MonoBehaviour 
{
	/// <summary>
	/// These references are filled in Awake only in MainMenu, the one scene where the object is
	/// kept.
	/// </summary>
	InGameButton IGB;
	InGameGUI IGG;
	MainMenuAssets MMA;
	void Awake()
	{
		// The scene name is compared as an exact string, so a renamed menu scene would destroy
		// every instance.
		if(Application.loadedLevelName == "MainMenu")
		{
			IGB 	= transform.parent.GetComponent<InGameButton>();
			IGG 	= GameObject.Find("GameControllerObject").GetComponent<InGameGUI>();
			MMA 	= GameObject.Find("MainMenuAssets").GetComponent<MainMenuAssets>();
			
			// Multiplying keeps the prefab's proportions: a scale of (1,1,1) becomes
			// (0.8,0.8,0.8).
			transform.localScale *= 0.8f;
		}
		else
		{
			Destroy(gameObject);
		}
	}
	
	/// <summary>
	/// The texture is recomputed every frame rather than on change, so no other code has to tell
	/// this object about a new binding.
	/// </summary>
	void Update () 
	{
		findKeyTex();
	}
	
	/// <summary>
	/// Each of the fourteen P1 and P2 Button values pairs with its own GlobalGameVariables key
	/// field; if myButton matches none of them, the material keeps whatever texture it last had.
	/// </summary>
	private void findKeyTex()
	{
		if(IGB.myButton == Button.P1_Left)
		{
			// Reading renderer.material gives this renderer its own material instance, so other
			// objects that share the original material are not retextured.
			renderer.material.mainTexture = getTex(GlobalGameVariables.P1Left);
		}
		else if(IGB.myButton == Button.P1_Right)
		{
			renderer.material.mainTexture = getTex(GlobalGameVariables.P1Right);
		}
		else if(IGB.myButton == Button.P1_Up)
		{
			renderer.material.mainTexture = getTex(GlobalGameVariables.P1Up);
		}
		else if(IGB.myButton == Button.P1_Crouch)
		{
			renderer.material.mainTexture = getTex(GlobalGameVariables.P1Crouch);
		}
		else if(IGB.myButton == Button.P1_Throw)
		{
			renderer.material.mainTexture = getTex(GlobalGameVariables.P1Throw);
		}
		else if(IGB.myButton == Button.P1_Jump)
		{
			renderer.material.mainTexture = getTex(GlobalGameVariables.P1Jump);
		}
		else if(IGB.myButton == Button.P1_Pause)
		{
			renderer.material.mainTexture = getTex(GlobalGameVariables.P1Pause);
		}

		else if(IGB.myButton == Button.P2_Left)
		{
			// The player 2 branches mirror player 1 and read the P2 key fields.
			renderer.material.mainTexture = getTex(GlobalGameVariables.P2Left);
		}
		else if(IGB.myButton == Button.P2_Right)
		{
			renderer.material.mainTexture = getTex(GlobalGameVariables.P2Right);
		}
		else if(IGB.myButton == Button.P2_Up)
		{
			renderer.material.mainTexture = getTex(GlobalGameVariables.P2Up);
		}
		else if(IGB.myButton == Button.P2_Crouch)
		{
			renderer.material.mainTexture = getTex(GlobalGameVariables.P2Crouch);
		}
		else if(IGB.myButton == Button.P2_Throw)
		{
			renderer.material.mainTexture = getTex(GlobalGameVariables.P2Throw);
		}
		else if(IGB.myButton == Button.P2_Jump)
		{
			renderer.material.mainTexture = getTex(GlobalGameVariables.P2Jump);
		}
		else if(IGB.myButton == Button.P2_Pause)
		{
			renderer.material.mainTexture = getTex(GlobalGameVariables.P2Pause);
		}
	}
	
	/// <summary>
	/// The chained comparisons map letters A–Z to chars[0..25], and keypad, navigation, modifier
	/// and punctuation keys to chars[26..74]. The number-row keys Alpha0–Alpha9 reuse InGameGUI's
	/// digit textures num[0..9], JoystickButton0–9 use chars[75..84], and Joystick1Button0–9 use
	/// chars[85..94]. Any other key, including None, falls through to chars[95], so MMA.chars needs
	/// at least 96 entries and IGG.num at least 10. Example: KeyCode.C gives chars[2] and
	/// KeyCode.Alpha7 gives num[7].
	/// </summary>
	private Texture2D getTex(KeyCode Key)
	{
		return 
			(Key == KeyCode.A)? 				MMA.chars[0]: 
			(Key == KeyCode.B)? 				MMA.chars[1]: 
			(Key == KeyCode.C)? 				MMA.chars[2]: 
			(Key == KeyCode.D)? 				MMA.chars[3]: 
			(Key == KeyCode.E)? 				MMA.chars[4]: 
			(Key == KeyCode.F)? 				MMA.chars[5]: 
			(Key == KeyCode.G)? 				MMA.chars[6]: 
			(Key == KeyCode.H)? 				MMA.chars[7]: 
			(Key == KeyCode.I)? 				MMA.chars[8]: 
			(Key == KeyCode.J)? 				MMA.chars[9]: 
			(Key == KeyCode.K)? 				MMA.chars[10]: 
			(Key == KeyCode.L)? 				MMA.chars[11]: 
			(Key == KeyCode.M)? 				MMA.chars[12]: 
			(Key == KeyCode.N)? 				MMA.chars[13]: 
			(Key == KeyCode.O)? 				MMA.chars[14]: 
			(Key == KeyCode.P)? 				MMA.chars[15]: 
			(Key == KeyCode.Q)? 				MMA.chars[16]: 
			(Key == KeyCode.R)? 				MMA.chars[17]: 
			(Key == KeyCode.S)? 				MMA.chars[18]: 
			(Key == KeyCode.T)? 				MMA.chars[19]: 
			(Key == KeyCode.U)? 				MMA.chars[20]: 
			(Key == KeyCode.V)? 				MMA.chars[21]: 
			(Key == KeyCode.W)? 				MMA.chars[22]: 
			(Key == KeyCode.X)? 				MMA.chars[23]: 
			(Key == KeyCode.Y)? 				MMA.chars[24]: 
			(Key == KeyCode.Z)? 				MMA.chars[25]: 
			(Key == KeyCode.Keypad0)? 			MMA.chars[26]: 
			(Key == KeyCode.Keypad1)? 			MMA.chars[27]: 
			(Key == KeyCode.Keypad2)? 			MMA.chars[28]: 
			(Key == KeyCode.Keypad3)? 			MMA.chars[29]: 
			(Key == KeyCode.Keypad4)? 			MMA.chars[30]: 
			(Key == KeyCode.Keypad5)? 			MMA.chars[31]: 
			(Key == KeyCode.Keypad6)? 			MMA.chars[32]: 
			(Key == KeyCode.Keypad7)? 			MMA.chars[33]: 
			(Key == KeyCode.Keypad8)? 			MMA.chars[34]: 
			(Key == KeyCode.Keypad9)? 			MMA.chars[35]: 
			(Key == KeyCode.KeypadDivide)? 		MMA.chars[36]: 
			(Key == KeyCode.KeypadMultiply)? 	MMA.chars[37]: 
			(Key == KeyCode.KeypadPlus)? 		MMA.chars[38]: 
			(Key == KeyCode.KeypadMinus)? 		MMA.chars[39]: 
			(Key == KeyCode.KeypadEnter)? 		MMA.chars[40]: 
			(Key == KeyCode.KeypadPeriod)? 		MMA.chars[41]: 
			(Key == KeyCode.Insert)? 			MMA.chars[42]: 
			(Key == KeyCode.Home)? 				MMA.chars[43]: 
			(Key == KeyCode.Delete)? 			MMA.chars[44]: 
			(Key == KeyCode.End)? 				MMA.chars[45]: 
			(Key == KeyCode.PageUp)? 			MMA.chars[46]: 
			(Key == KeyCode.PageDown)? 			MMA.chars[47]: 
			(Key == KeyCode.Pause)? 			MMA.chars[48]: 
			(Key == KeyCode.UpArrow)? 			MMA.chars[49]: 
			(Key == KeyCode.DownArrow)? 		MMA.chars[50]: 
			(Key == KeyCode.LeftArrow)? 		MMA.chars[51]: 
			(Key == KeyCode.RightArrow)? 		MMA.chars[52]: 
			(Key == KeyCode.LeftAlt)? 			MMA.chars[53]: 
			(Key == KeyCode.RightAlt)? 			MMA.chars[54]: 
			(Key == KeyCode.LeftShift)? 		MMA.chars[55]: 
			(Key == KeyCode.RightShift)? 		MMA.chars[56]: 
			(Key == KeyCode.LeftControl)? 		MMA.chars[57]: 
			(Key == KeyCode.RightControl)? 		MMA.chars[58]: 
			(Key == KeyCode.LeftCommand)? 		MMA.chars[59]: 
			(Key == KeyCode.RightCommand)? 		MMA.chars[60]: 
			(Key == KeyCode.Slash)? 			MMA.chars[61]: 
			(Key == KeyCode.Backslash)? 		MMA.chars[62]: 
			(Key == KeyCode.Period)? 			MMA.chars[63]: 
			(Key == KeyCode.Comma)? 			MMA.chars[64]: 
			(Key == KeyCode.Quote)? 			MMA.chars[65]: 
			(Key == KeyCode.Semicolon)? 		MMA.chars[66]: 
			(Key == KeyCode.LeftBracket)? 		MMA.chars[67]: 
			(Key == KeyCode.RightBracket)? 		MMA.chars[68]: 
			(Key == KeyCode.Return)? 			MMA.chars[69]: 
			(Key == KeyCode.Equals)? 			MMA.chars[70]: 
			(Key == KeyCode.Minus)? 			MMA.chars[71]: 
			(Key == KeyCode.Escape)? 			MMA.chars[72]: 
			(Key == KeyCode.Menu)? 				MMA.chars[73]: 
			(Key == KeyCode.Space)? 			MMA.chars[74]: 
			
			(Key == KeyCode.Alpha0)? 			IGG.num[0]: 
			(Key == KeyCode.Alpha1)? 			IGG.num[1]: 
			(Key == KeyCode.Alpha2)? 			IGG.num[2]: 
			(Key == KeyCode.Alpha3)? 			IGG.num[3]: 
			(Key == KeyCode.Alpha4)? 			IGG.num[4]: 
			(Key == KeyCode.Alpha5)? 			IGG.num[5]: 
			(Key == KeyCode.Alpha6)? 			IGG.num[6]: 
			(Key == KeyCode.Alpha7)? 			IGG.num[7]: 
			(Key == KeyCode.Alpha8)? 			IGG.num[8]: 
			(Key == KeyCode.Alpha9)? 			IGG.num[9]: 
			
			(Key == KeyCode.JoystickButton0)? 	MMA.chars[75]: 
			(Key == KeyCode.JoystickButton1)? 	MMA.chars[76]: 
			(Key == KeyCode.JoystickButton2)? 	MMA.chars[77]: 
			(Key == KeyCode.JoystickButton3)? 	MMA.chars[78]: 
			(Key == KeyCode.JoystickButton4)? 	MMA.chars[79]: 
			(Key == KeyCode.JoystickButton5)? 	MMA.chars[80]: 
			(Key == KeyCode.JoystickButton6)? 	MMA.chars[81]: 
			(Key == KeyCode.JoystickButton7)? 	MMA.chars[82]: 
			(Key == KeyCode.JoystickButton8)? 	MMA.chars[83]: 
			(Key == KeyCode.JoystickButton9)? 	MMA.chars[84]: 
			
			(Key == KeyCode.Joystick1Button0)? 	MMA.chars[85]: 
			(Key == KeyCode.Joystick1Button1)? 	MMA.chars[86]: 
			(Key == KeyCode.Joystick1Button2)? 	MMA.chars[87]: 
			(Key == KeyCode.Joystick1Button3)? 	MMA.chars[88]: 
			(Key == KeyCode.Joystick1Button4)? 	MMA.chars[89]: 
			(Key == KeyCode.Joystick1Button5)? 	MMA.chars[90]: 
			(Key == KeyCode.Joystick1Button6)? 	MMA.chars[91]: 
			(Key == KeyCode.Joystick1Button7)? 	MMA.chars[92]: 
			(Key == KeyCode.Joystick1Button8)? 	MMA.chars[93]: 
			(Key == KeyCode.Joystick1Button9)? 	MMA.chars[94]: 
			MMA.chars[95];
	}
}
