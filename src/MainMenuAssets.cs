/*
 * Holds texture arrays that are filled in the Unity inspector and has no behaviour of its own.
 * Other components read these images through a reference to this component. The arrays come in
 * parallel sets that differ only by the suffix Eng, BrPor or Spa, and many sets have a matching
 * Blur array.
 */
using UnityEngine;

public class MainMenuAssets : MonoBehaviour {

	/// <summary>
	/// Digit and character image sets, with the digits in blurred, grey and grey-blurred forms.
	/// </summary>
	public Texture2D[] numsBlur;
	public Texture2D[] numsGrey;
	public Texture2D[] numsGrayBlur;
	public Texture2D[] chars;
	public Texture2D[] mainMenuEng;
	public Texture2D[] mainMenuBrPor;
	public Texture2D[] mainMenuSpa;
	public Texture2D[] mainMenuEngBlur;
	public Texture2D[] mainMenuBrPorBlur;
	public Texture2D[] mainMenuSpaBlur;
	public Texture2D[] playEng;
	public Texture2D[] playBrPor;
	public Texture2D[] playSpa;
	public Texture2D[] cutsceneEng;
	public Texture2D[] cutsceneBrPor;
	public Texture2D[] cutsceneSpa;
	public Texture2D[] backEng;
	public Texture2D[] backBrPor;
	public Texture2D[] backSpa;
	
	/// <summary>
	/// Options menu images are grouped by graphics, audio and controls: a header set, an item set
	/// and a blurred item set for each, each repeated per suffix.
	/// </summary>
	public Texture2D[] optionsMenuGraphicsEng;
	public Texture2D[] optionsMenuGraphicsBrPor;
	public Texture2D[] optionsMenuGraphicsSpa;
	public Texture2D[] optionsMenuAudioEng;
	public Texture2D[] optionsMenuAudioBrPor;
	public Texture2D[] optionsMenuAudioSpa;
	public Texture2D[] optionsMenuControlsEng;
	public Texture2D[] optionsMenuControlsBrPor;
	public Texture2D[] optionsMenuControlsSpa;
	public Texture2D[] optionsMenuGraphicsItemsEng;
	public Texture2D[] optionsMenuGraphicsItemsBrPor;
	public Texture2D[] optionsMenuGraphicsItemsSpa;
	public Texture2D[] optionsMenuAudioItemsEng;
	public Texture2D[] optionsMenuAudioItemsBrPor;
	public Texture2D[] optionsMenuAudioItemsSpa;
	public Texture2D[] optionsMenuControlsItemsEng;
	public Texture2D[] optionsMenuControlsItemsBrPor;
	public Texture2D[] optionsMenuControlsItemsSpa;
	public Texture2D[] optionsMenuGraphicsItemsEngBlur;
	public Texture2D[] optionsMenuGraphicsItemsBrPorBlur;
	public Texture2D[] optionsMenuGraphicsItemsSpaBlur;
	public Texture2D[] optionsMenuAudioItemsEngBlur;
	public Texture2D[] optionsMenuAudioItemsBrPorBlur;
	public Texture2D[] optionsMenuAudioItemsSpaBlur;
	public Texture2D[] optionsMenuControlsItemsEngBlur;
	public Texture2D[] optionsMenuControlsItemsBrPorBlur;
	public Texture2D[] optionsMenuControlsItemsSpaBlur;
}
