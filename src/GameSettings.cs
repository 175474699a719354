/*
 * Hides the cursor and keeps display options in step with the static settings in
 * GlobalGameVariables. Start caches the platform's resolution list, records the current resolution
 * and forces the stored framerate into the allowed set. The public methods step the resolution
 * through that list, step the framerate, or set anti-aliasing, vsync and fullscreen. Framerate
 * changes only touch the static value, and Update applies it as the engine's target each frame.
 */
using UnityEngine;

public class GameSettings : MonoBehaviour {

	public enum GameType {NotInGame, SinglePlayer, TwoPlayer, TwoPlayerOnline};
	public GameType currGameType;

	/// <summary>
	/// Start replaces this with Screen.resolutions, and the stepping methods search whichever array
	/// is here at call time.
	/// </summary>
	Resolution[] resolutions = new Resolution[4];

	void Awake(){
		Screen.showCursor = false;
	}
	
	// Use this for initialization
	void Start () {
		resolutions = Screen.resolutions;
		GlobalGameVariables.resolution.width = Screen.currentResolution.width;
		GlobalGameVariables.resolution.height = Screen.currentResolution.height;

		// Any value outside 30, 60, 120 and 240 becomes 60, so a stored 75 turns into 60.
		GlobalGameVariables.framerate = (GlobalGameVariables.framerate == 30)? 30 : (GlobalGameVariables.framerate == 60)? 60 : (GlobalGameVariables.framerate == 120)? 120 : (GlobalGameVariables.framerate == 240)? 240 : 60;

	}
	
	/// <summary>
	/// Finds the list entry whose width and height match the current resolution and applies the
	/// entry after it, keeping GlobalGameVariables.fullscreen. When the match is the last entry the
	/// loop stops and nothing changes.
	/// </summary>
	public void setResolutionUp(){
		for(int i = 0; i < resolutions.Length; i++){
			if(resolutions[i].width == Screen.currentResolution.width){
				if(resolutions[i].height == Screen.currentResolution.height){
					if(i < resolutions.Length - 1){
						Screen.SetResolution(resolutions[i+1].width, resolutions[i+1].height, GlobalGameVariables.fullscreen);
					}else{
						break;
					}

				}
			}
		}
	}

	/// <summary>
	/// Mirror of setResolutionUp: applies the entry before the match, and a match at index 0
	/// changes nothing.
	/// </summary>
	public void setResolutionDown(){
		for(int i = 0; i < resolutions.Length; i++){
			if(resolutions[i].width == Screen.currentResolution.width){
				if(resolutions[i].height == Screen.currentResolution.height){
					if(i > 0){
						Screen.SetResolution(resolutions[i-1].width, resolutions[i-1].height, GlobalGameVariables.fullscreen);
					}else{
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Steps 30→60→120→240 and leaves 240 or any other value as it is. Update applies the new
	/// value.
	/// </summary>
	public void setFrameRateUp(){
		if(GlobalGameVariables.framerate == 30)
			GlobalGameVariables.framerate = 60;
		else if (GlobalGameVariables.framerate == 60)
			GlobalGameVariables.framerate = 120;
		else if (GlobalGameVariables.framerate == 120)
			GlobalGameVariables.framerate = 240;
	}

	/// <summary>
	/// Steps 240→120→60→30, leaving 30 or any other value unchanged.
	/// </summary>
	public void setFrameRateDown(){
		if(GlobalGameVariables.framerate == 240)
			GlobalGameVariables.framerate = 120;
		else if (GlobalGameVariables.framerate == 120)
			GlobalGameVariables.framerate = 60;
		else if (GlobalGameVariables.framerate == 60)
			GlobalGameVariables.framerate = 30;
	}

	/// <summary>
	/// An argument of 6 is stored as 8. Every other value goes to QualitySettings unchanged.
	/// </summary>
	public void setAntiAliasing(int antiAliasing){
		if(antiAliasing != 6)
			QualitySettings.antiAliasing = antiAliasing;
		else
			QualitySettings.antiAliasing = 8;
	}

	public void setVSync(int vSyncCount){
		QualitySettings.vSyncCount = vSyncCount;
	}

	/// <summary>
	/// The flag means windowed, so true turns fullscreen off.
	/// </summary>
	public void setFullscreen(bool windowed){
		Screen.fullScreen = !windowed;
	}


	
	// Update is called once per frame
	void Update () {
		forceCorrectFrameLimit();
	}

	/// <summary>
	/// Acts only when vsync is off (vSyncCount 0), because the engine ignores targetFrameRate while
	/// vsync is on. It clamps the static value first, so an invalid value is applied as 60 rather
	/// than as is.
	/// </summary>
	private void forceCorrectFrameLimit(){
		if(Application.targetFrameRate != GlobalGameVariables.framerate && QualitySettings.vSyncCount == 0){
			GlobalGameVariables.framerate = (GlobalGameVariables.framerate == 30)? 30 : (GlobalGameVariables.framerate == 60)? 60 : (GlobalGameVariables.framerate == 120)? 120 : (GlobalGameVariables.framerate == 240)? 240 : 60;
			Application.targetFrameRate = GlobalGameVariables.framerate;
		}
	}



}
