/*
 * Drives keyboard and gamepad navigation for every menu in the game, run separately by each
 * InGameButton instance. It reads the per-call input flags on IC, moves a selection index, wraps
 * or clamps that index, and then restyles this object only when its myButton or myArrow matches
 * the selected entry. The scene name picks the menu family: on MainMenu the MM.myMenuState value
 * chooses the main, options, credits or level-selection screen, and inside a level the IGG flags
 * choose the pause, game-over or post-game menu, checked in that order. Selection indices keep
 * their values between calls, so the method expects one call per frame with fresh input. Settings
 * are written to GlobalGameVariables and, for graphics, passed on through GS, while starting a
 * level, reloading, quitting or returning to the menu fire on the attack Up flags.
 */
using UnityEngine;

public partial class InGameButton : MonoBehaviour 
{
	// -----------------------------------------------------------
	private void buttonKeySelect()
	{
		// Everything inside this branch handles the front-end scene. Any other scene name skips it
		// entirely and falls through to the in-game branch at the bottom, which returns early for
		// the language-selection scene and otherwise serves the pause, game-over and post-game
		// menus.
		if( Application.loadedLevelName == "MainMenu" )
		{
			// MM.myMenuState selects exactly one screen per call. The four screen states are
			// tested one after another, and a state that matches none of them leaves this call
			// without reading input or changing any texture on this scene.
			if( MM.myMenuState == MainMenu.MenuState.ShowMainMenu )
			{	//-------------------------------------------------------------------------------
				// 							MAIN MENU
				//-------------------------------------------------------------------------------

				if( IC.crouchP1Down || IC.crouchP2Down )
				{
					// Down moves the cursor to the next entry in the order OnePlayer (0),
					// TwoPlayer (1), Credits (2), Options (3), Quit (4). Because of the else-if, a
					// down press wins over an up press reported in the same call, and each move
					// also plays the highlight sound.
					selectMainMenuIndex ++;
					InGameGUI.playSFXBtnHighlight();
				}
				else if( IC.P1upDown || IC.P2upDown )
				{
					// Up moves back toward OnePlayer. The index can briefly become -1 here, which
					// the wrap on the next statement turns into 4 before anything compares it.
					selectMainMenuIndex --;
					InGameGUI.playSFXBtnHighlight();
				}
				
				// The list is circular rather than clamped. From Quit (4) a down press gives 5,
				// which becomes 0 (OnePlayer); from OnePlayer an up press gives -1, which becomes
				// 4 (Quit). The wrap has to run before the comparisons below, or an out-of-range
				// index would match no branch and nothing would be highlighted for that call.
				selectMainMenuIndex = ( selectMainMenuIndex > 4 ? 0 : ( selectMainMenuIndex < 0 ? 4 : selectMainMenuIndex ) );
				
				// Each index branch restyles all five main-menu buttons. The selected one gets its
				// plain texture and a buttonSize() call, and the others get the matching Blur
				// texture, so exactly one entry looks selected in every state.
				if( selectMainMenuIndex == 0 )
				{	// one player
					if( myButton == Button.OnePlayer )
					{
						// langIndex 0 selects the Eng arrays, 1 the BrPor arrays and any other
						// value the Spa arrays. The array slot matches the button's position in
						// the list, so OnePlayer always reads slot 0, TwoPlayer slot 1, Credits
						// slot 2 and Options slot 3.
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.mainMenuEng[0] : ( langIndex == 1 ? MMA.mainMenuBrPor[0] : MMA.mainMenuSpa[0] ) );
						// buttonSize() is called only on the currently selected button, so
						// whatever it applies follows the highlight from button to button as the
						// index changes.
						buttonSize();
						// The plain attack flags only play the press sound here. The action itself
						// waits for the Up flags, tested after the button branches, so the sound
						// and the action come from two different input flags.
						if( IC.attack1P1 || IC.attack1P2 )
						{
							InGameGUI.playSFXBtnPress();
						}
					}
					else if( myButton == Button.TwoPlayer )
					{
						// Unselected entries use the Blur arrays with the same slot number as
						// their selected texture, here slot 1 for TwoPlayer.
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.mainMenuEngBlur[1] : ( langIndex == 1 ? MMA.mainMenuBrPorBlur[1] : MMA.mainMenuSpaBlur[1] ) );
					}
					else if( myButton == Button.Credits )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.mainMenuEngBlur[2] : ( langIndex == 1 ? MMA.mainMenuBrPorBlur[2] : MMA.mainMenuSpaBlur[2] ) );
					}
					else if( myButton == Button.Options )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.mainMenuEngBlur[3] : ( langIndex == 1 ? MMA.mainMenuBrPorBlur[3] : MMA.mainMenuSpaBlur[3] ) );
					}
					else if( myButton == Button.Quit )
					{
						// Quit textures come from IGG rather than MMA and use a two-slot scheme:
						// slot 1 is the unselected look used here, and slot 0 is shown only when
						// Quit is the selected entry.
						renderer.material.mainTexture = ( langIndex == 0 ? IGG.quitEng[1] : ( langIndex == 1 ? IGG.quitBrPor[1] : IGG.quitSpa[1] ) );
					}
					// This test sits outside the myButton branches, so it runs on every instance
					// that reaches index 0, not just on the OnePlayer button. Confirming clears
					// b2PlayerGame, records Time.time as the last load time, switches MM to the
					// level grid and calls updatePos on the LevelHighlight component found on
					// LevelButtonArray.highLight.
					if( IC.attack1P1Up || IC.attack1P2Up )
					{
						GlobalGameVariables.b2PlayerGame = false;
						GlobalGameVariables.timeFromLastLevelLoad = Time.time;
						MM.myMenuState = MainMenu.MenuState.ShowLevels;
						// updatePos runs in the same call as the switch to ShowLevels, so the
						// level highlight is placed before the first call that handles the level
						// grid.
						LevelButtonArray.highLight.GetComponent<LevelHighlight>().updatePos();
					}
				}
				else if( selectMainMenuIndex == 1 )
				{	// Two players
					// Two-player branch: OnePlayer now takes mainMenuEngBlur[0] and TwoPlayer
					// takes the plain mainMenuEng[1]; the other three buttons keep the same
					// unselected textures as in every other branch.
					if( myButton == Button.OnePlayer )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.mainMenuEngBlur[0] : ( langIndex == 1 ? MMA.mainMenuBrPorBlur[0] : MMA.mainMenuSpaBlur[0] ) );
					}
					else if( myButton == Button.TwoPlayer )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.mainMenuEng[1] : ( langIndex == 1 ? MMA.mainMenuBrPor[1] : MMA.mainMenuSpa[1] ) );
						// Only the selected TwoPlayer button gets buttonSize() and the press sound
						// in this branch.
						buttonSize();
						if( IC.attack1P1 || IC.attack1P2 )
						{
							InGameGUI.playSFXBtnPress();
						}
					}
					else if( myButton == Button.Credits )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.mainMenuEngBlur[2] : ( langIndex == 1 ? MMA.mainMenuBrPorBlur[2] : MMA.mainMenuSpaBlur[2] ) );
					}
					else if( myButton == Button.Options )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.mainMenuEngBlur[3] : ( langIndex == 1 ? MMA.mainMenuBrPorBlur[3] : MMA.mainMenuSpaBlur[3] ) );
					}
					else if( myButton == Button.Quit )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? IGG.quitEng[1] : ( langIndex == 1 ? IGG.quitBrPor[1] : IGG.quitSpa[1] ) );
					}
					// The same confirmation as the one-player entry, except b2PlayerGame is set to
					// true. The level grid reads that flag later to decide whether row 3 stops at
					// Lvl14 or extends to the two character boxes in columns 4 and 5.
					if( IC.attack1P1Up || IC.attack1P2Up )
					{
						GlobalGameVariables.b2PlayerGame = true;
						GlobalGameVariables.timeFromLastLevelLoad = Time.time;
						MM.myMenuState = MainMenu.MenuState.ShowLevels;
						LevelButtonArray.highLight.GetComponent<LevelHighlight>().updatePos();
					}
				}
				else if( selectMainMenuIndex == 2 )
				{	// Credits
					// Credits branch: slot 2 is the only entry drawn with its plain texture and
					// buttonSize().
					if( myButton == Button.OnePlayer )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.mainMenuEngBlur[0] : ( langIndex == 1 ? MMA.mainMenuBrPorBlur[0] : MMA.mainMenuSpaBlur[0] ) );
					}
					else if( myButton == Button.TwoPlayer )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.mainMenuEngBlur[1] : ( langIndex == 1 ? MMA.mainMenuBrPorBlur[1] : MMA.mainMenuSpaBlur[1] ) );
					}
					else if( myButton == Button.Credits )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.mainMenuEng[2] : ( langIndex == 1 ? MMA.mainMenuBrPor[2] : MMA.mainMenuSpa[2] ) );
						buttonSize();
						if( IC.attack1P1 || IC.attack1P2 )
						{
							InGameGUI.playSFXBtnPress();
						}
					}
					else if( myButton == Button.Options )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.mainMenuEngBlur[3] : ( langIndex == 1 ? MMA.mainMenuBrPorBlur[3] : MMA.mainMenuSpaBlur[3] ) );
					}
					else if( myButton == Button.Quit )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? IGG.quitEng[1] : ( langIndex == 1 ? IGG.quitBrPor[1] : IGG.quitSpa[1] ) );
					}
					// Confirming Credits only switches MM to ShowCredits. Unlike the two play
					// entries it touches no global flag and leaves timeFromLastLevelLoad
					// unchanged.
					if( IC.attack1P1Up || IC.attack1P2Up )
					{
						MM.myMenuState = MainMenu.MenuState.ShowCredits;
					}
				}
				else if( selectMainMenuIndex == 3 )
				{	// Options
					// Options branch: slot 3 is the plain texture here and every other entry is
					// dimmed.
					if( myButton == Button.OnePlayer )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.mainMenuEngBlur[0] : ( langIndex == 1 ? MMA.mainMenuBrPorBlur[0] : MMA.mainMenuSpaBlur[0] ) );
					}
					else if( myButton == Button.TwoPlayer )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.mainMenuEngBlur[1] : ( langIndex == 1 ? MMA.mainMenuBrPorBlur[1] : MMA.mainMenuSpaBlur[1] ) );
					}
					else if( myButton == Button.Credits )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.mainMenuEngBlur[2] : ( langIndex == 1 ? MMA.mainMenuBrPorBlur[2] : MMA.mainMenuSpaBlur[2] ) );
					}
					else if( myButton == Button.Options )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.mainMenuEng[3] : ( langIndex == 1 ? MMA.mainMenuBrPor[3] : MMA.mainMenuSpa[3] ) );
						buttonSize();
						if( IC.attack1P1 || IC.attack1P2 )
						{
							InGameGUI.playSFXBtnPress();
						}
					}
					else if( myButton == Button.Quit )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? IGG.quitEng[1] : ( langIndex == 1 ? IGG.quitBrPor[1] : IGG.quitSpa[1] ) );
					}
					// Confirming Options switches MM to ShowOptions. The options sub-indices are
					// not reset here, so the options screen opens with whatever tab and item
					// indices they already hold.
					if( IC.attack1P1Up || IC.attack1P2Up )
					{
						MM.myMenuState = MainMenu.MenuState.ShowOptions;
					}
				}
				else if( selectMainMenuIndex == 4 )
				{
					// Quit branch: all four MMA buttons are dimmed and the Quit button switches to
					// its IGG slot 0 texture.
					if( myButton == Button.OnePlayer )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.mainMenuEngBlur[0] : ( langIndex == 1 ? MMA.mainMenuBrPorBlur[0] : MMA.mainMenuSpaBlur[0] ) );
					}
					else if( myButton == Button.TwoPlayer )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.mainMenuEngBlur[1] : ( langIndex == 1 ? MMA.mainMenuBrPorBlur[1] : MMA.mainMenuSpaBlur[1] ) );
					}
					else if( myButton == Button.Credits )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.mainMenuEngBlur[2] : ( langIndex == 1 ? MMA.mainMenuBrPorBlur[2] : MMA.mainMenuSpaBlur[2] ) );
					}
					else if( myButton == Button.Options )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.mainMenuEngBlur[3] : ( langIndex == 1 ? MMA.mainMenuBrPorBlur[3] : MMA.mainMenuSpaBlur[3] ) );
					}
					else if( myButton == Button.Quit )
					{
						// The selected Quit texture is IGG slot 0, the only place in this menu
						// where that slot is used.
						renderer.material.mainTexture = ( langIndex == 0 ? IGG.quitEng[0] : ( langIndex == 1 ? IGG.quitBrPor[0] : IGG.quitSpa[0] ) );
						buttonSize();
						if( IC.attack1P1 || IC.attack1P2 )
						{
							InGameGUI.playSFXBtnPress();
						}
					}
					// Application.Quit ends a built player; the Unity editor ignores the call, so
					// when testing there the menu simply stays on screen after confirming.
					if( IC.attack1P1Up || IC.attack1P2Up )
					{
						Application.Quit();
					}
				}
			}
			else if( MM.myMenuState == MainMenu.MenuState.ShowOptions )
			{
				//-------------------------------------------------------------------------------
				//  								 SHOW OPTIONS
				//-------------------------------------------------------------------------------
                   
				// Not in a submenu then select options
				if( selectGraphicsIndex == 0 && selectAudioIndex == 0 && selectControlsIndex == 0 )
				{
					// Tab switching with left and right is allowed only while all three
					// sub-indices are 0, that is while no item inside a tab is entered. Once the
					// player moves down into a tab, the same left and right presses are handled
					// further down as arrow or player-column input instead.
					if( IC.P1xRDown || IC.P2xRDown )
					{
						selectOptionsIndex ++;
						InGameGUI.playSFXBtnHighlight();
					}
					else if( IC.P1xLDown || IC.P2xLDown )
					{
						selectOptionsIndex --;
						InGameGUI.playSFXBtnHighlight();
					}
				}
				// Tabs wrap through 0..3: Graphics (0), Audio (1), Controls (2) and Back (3). From
				// Back a right press gives 4, which becomes 0; from Graphics a left press gives
				// -1, which becomes 3.
				selectOptionsIndex = ( selectOptionsIndex > 3 ? 0 : ( selectOptionsIndex < 0 ? 3 : selectOptionsIndex ) );
				
				// Graphics tab. Its label uses three slots: 0 while the tab is selected with no
				// item entered, 2 once an item inside the tab is entered, and 1 whenever another
				// tab is selected.
				if( selectOptionsIndex == 0 )
				{	// graphics
					if( myButton == Button.Graphics )
					{
						if( selectGraphicsIndex != 0 )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsEng[2] : ( langIndex == 1 ? MMA.optionsMenuGraphicsBrPor[2] : MMA.optionsMenuGraphicsSpa[2] ) );
						}
						else
						{
							renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsEng[0] : ( langIndex == 1 ? MMA.optionsMenuGraphicsBrPor[0] : MMA.optionsMenuGraphicsSpa[0] ) );
						}
					}
					else if( myButton == Button.Audio )
					{
						// The Audio and Controls labels show slot 1, their unselected look, while
						// the Graphics tab is active; the Back label shows backEng[1] and friends
						// for the same reason.
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuAudioEng[1] : ( langIndex == 1 ? MMA.optionsMenuAudioBrPor[1] : MMA.optionsMenuAudioSpa[1] ) );
					}
					else if( myButton == Button.Controls )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsEng[1] : ( langIndex == 1 ? MMA.optionsMenuControlsBrPor[1] : MMA.optionsMenuControlsSpa[1] ) );
					}
					else if( myButton == Button.Back )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.backEng[1] : ( langIndex == 1 ? MMA.backBrPor[1] : MMA.backSpa[1] ) );
					}
					
					// Up and down move through the graphics items. These presses are read even
					// when selectGraphicsIndex is 0, so the first down press enters the tab at
					// item 1 and from then on left and right are no longer used for tab switching.
					if( IC.crouchP1Down || IC.crouchP2Down )
					{
						selectGraphicsIndex ++;
						InGameGUI.playSFXBtnHighlight();
					}
					else if( IC.P1upDown || IC.P2upDown )
					{
						selectGraphicsIndex --;
						InGameGUI.playSFXBtnHighlight();
					}
					
					// Items wrap through 0..5, where 0 means no item is entered, 1 anti-aliasing,
					// 2 v-sync, 3 full screen, 4 resolution and 5 frame limit. From item 5 a down
					// press gives 6, which becomes 0 and frees left and right for the tabs again;
					// from 0 an up press jumps straight to item 5.
					selectGraphicsIndex = ( selectGraphicsIndex > 5 ? 0 : ( selectGraphicsIndex < 0 ? 5 : selectGraphicsIndex ) );
					
					// With no item entered, every label in all three tabs is set to its Blur
					// texture and every arrow to its blurred form, which clears any highlight left
					// over from an item that was active in an earlier call.
					if( selectGraphicsIndex == 0 )
					{
						IGG.trAA.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[0] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[0] : MMA.optionsMenuGraphicsItemsSpaBlur[0] ) );
						IGG.trVSync.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[1] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[1] : MMA.optionsMenuGraphicsItemsSpaBlur[1] ) );
						IGG.trFullScreen.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[2] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[2] : MMA.optionsMenuGraphicsItemsSpaBlur[2] ) );
						IGG.trResolution.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[3] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[3] : MMA.optionsMenuGraphicsItemsSpaBlur[3] ) );
						// The frame-limit label has two texture slots: 5 while vSync is above 0
						// and 4 while it is 0. The same test appears in every graphics item, so
						// the label follows the current v-sync setting no matter which item is
						// selected.
						if( GlobalGameVariables.vSync > 0 )
						{
							IGG.trFrameLimit.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[5] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[5] : MMA.optionsMenuGraphicsItemsSpaBlur[5] ) );
						}
						else
						{
							IGG.trFrameLimit.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[4] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[4] : MMA.optionsMenuGraphicsItemsSpaBlur[4] ) );
						}
						// Audio and controls labels are reset here as well, so returning to item 0
						// of the Graphics tab also dims labels that were highlighted in the other
						// tabs.
						IGG.trAudioSFX.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuAudioItemsEngBlur[0] : ( langIndex == 1 ? MMA.optionsMenuAudioItemsBrPorBlur[0] : MMA.optionsMenuAudioItemsSpaBlur[0] ) );
						IGG.trAudioMusic.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuAudioItemsEngBlur[1] : ( langIndex == 1 ? MMA.optionsMenuAudioItemsBrPorBlur[1] : MMA.optionsMenuAudioItemsSpaBlur[1] ) );
						IGG.trControlsLeft.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[0] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[0] : MMA.optionsMenuControlsItemsSpaBlur[0] ) );
						IGG.trControlsRight.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[1] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[1] : MMA.optionsMenuControlsItemsSpaBlur[1] ) );
						IGG.trControlsCrouch.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[2] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[2] : MMA.optionsMenuControlsItemsSpaBlur[2] ) );
						IGG.trControlsUp.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[3] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[3] : MMA.optionsMenuControlsItemsSpaBlur[3] ) );
						IGG.trControlsJump.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[4] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[4] : MMA.optionsMenuControlsItemsSpaBlur[4] ) );
						IGG.trControlsThrow.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[5] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[5] : MMA.optionsMenuControlsItemsSpaBlur[5] ) );
						IGG.trControlsPause.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[6] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[6] : MMA.optionsMenuControlsItemsSpaBlur[6] ) );
						
						// Each arrow object compares its own myArrow and takes the left or right
						// blurred texture. The list covers the arrows of the anti-aliasing,
						// v-sync, resolution, frame-limit and both volume rows.
						if( myArrow == OptionsArrow.AA_R )
						{
							renderer.material.mainTexture = IGG.texRightArrowBlur;
						}
						else if( myArrow == OptionsArrow.AA_L )
						{
							renderer.material.mainTexture = IGG.texLeftArrowBlur;
						}
						else if( myArrow == OptionsArrow.VSync_R )
						{
							renderer.material.mainTexture = IGG.texRightArrowBlur;
						}
						else if( myArrow == OptionsArrow.VSync_L )
						{
							renderer.material.mainTexture = IGG.texLeftArrowBlur;
						}
						else if( myArrow == OptionsArrow.Resolution_R )
						{
							renderer.material.mainTexture = IGG.texRightArrowBlur;
						}
						else if( myArrow == OptionsArrow.Resolution_L )
						{
							renderer.material.mainTexture = IGG.texLeftArrowBlur;
						}
						else if( myArrow == OptionsArrow.FrameLimit_R )
						{
							renderer.material.mainTexture = IGG.texRightArrowBlur;
						}
						else if( myArrow == OptionsArrow.FrameLimit_L )
						{
							renderer.material.mainTexture = IGG.texLeftArrowBlur;
						}
						else if( myArrow == OptionsArrow.SFXVol_R )
						{
							renderer.material.mainTexture = IGG.texRightArrowBlur;
						}
						else if( myArrow == OptionsArrow.SFXVol_L )
						{
							renderer.material.mainTexture = IGG.texLeftArrowBlur;
						}
						else if( myArrow == OptionsArrow.MusicVol_R )
						{
							renderer.material.mainTexture = IGG.texRightArrowBlur;
						}
						else if( myArrow == OptionsArrow.MusicVol_L )
						{
							renderer.material.mainTexture = IGG.texLeftArrowBlur;
						}
					}
					else if( selectGraphicsIndex == 1 )
					{	// Surfaces smoothing
						// Item 1 highlights the anti-aliasing label with its plain texture while
						// the other four graphics labels stay blurred.
						IGG.trAA.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEng[0] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPor[0] : MMA.optionsMenuGraphicsItemsSpa[0] ) );
						IGG.trVSync.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[1] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[1] : MMA.optionsMenuGraphicsItemsSpaBlur[1] ) );
						IGG.trFullScreen.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[2] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[2] : MMA.optionsMenuGraphicsItemsSpaBlur[2] ) );
						IGG.trResolution.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[3] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[3] : MMA.optionsMenuGraphicsItemsSpaBlur[3] ) );
						if( GlobalGameVariables.vSync > 0 )
						{
							IGG.trFrameLimit.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[5] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[5] : MMA.optionsMenuGraphicsItemsSpaBlur[5] ) );
						}
						else
						{
							IGG.trFrameLimit.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[4] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[4] : MMA.optionsMenuGraphicsItemsSpaBlur[4] ) );
						}
						
						// The held flags, without Down, light an arrow for as long as that
						// direction is held. When neither direction is held both anti-aliasing
						// arrows fall back to the blurred texture. While right is held only the
						// right arrow is touched, so the left arrow keeps its last texture.
						if( IC.P1xR || IC.P2xR )
						{
							if( myArrow == OptionsArrow.AA_R )
							{
								renderer.material.mainTexture = IGG.texRightArrow;
							}
						}
						else if( IC.P1xL || IC.P2xL )
						{
							if( myArrow == OptionsArrow.AA_L )
							{
								renderer.material.mainTexture = IGG.texLeftArrow;
							}
						}
						else if( myArrow == OptionsArrow.AA_R )
						{
							renderer.material.mainTexture = IGG.texRightArrowBlur;
						}
						else if( myArrow == OptionsArrow.AA_L )
						{
							renderer.material.mainTexture = IGG.texLeftArrowBlur;
						}
						
						// The Down flags change the value once per press. Only the instance whose
						// myArrow is AA_R applies the step, so other buttons running this same
						// code do not repeat it.
						if( IC.P1xRDown || IC.P2xRDown )
						{
							if( myArrow == OptionsArrow.AA_R )
							{
								// Right steps through 0, 2, 4, 8: from 0 add 2 to get 2, from 2
								// add 2 to get 4, from 4 add 4 to get 8, and from 8 add 2 to get
								// 10, which the clamp below holds at 8.
								if( GlobalGameVariables.antiAliasing != 4 )
								{
									GlobalGameVariables.antiAliasing += 2;
								}
								else
								{
									GlobalGameVariables.antiAliasing += 4;
								}
								// The clamp keeps the stored value inside 0..8 before
								// GS.setAntiAliasing receives it, and the press sound plays even
								// when the value did not change.
								GlobalGameVariables.antiAliasing = Mathf.Clamp( GlobalGameVariables.antiAliasing, 0, 8 );
								GS.setAntiAliasing( GlobalGameVariables.antiAliasing );
								InGameGUI.playSFXBtnPress();
							}
						}
						else if( IC.P1xLDown || IC.P2xLDown )
						{
							if( myArrow == OptionsArrow.AA_L )
							{
								// Left walks the same steps backwards: 8 minus 4 gives 4, 4 minus
								// 2 gives 2, 2 minus 2 gives 0, and 0 minus 2 gives -2, which the
								// clamp raises back to 0.
								if( GlobalGameVariables.antiAliasing != 8 )
								{
									GlobalGameVariables.antiAliasing -= 2;
								}
								else
								{
									GlobalGameVariables.antiAliasing -= 4;
								}
								GlobalGameVariables.antiAliasing = Mathf.Clamp( GlobalGameVariables.antiAliasing, 0, 8 );
								GS.setAntiAliasing( GlobalGameVariables.antiAliasing );
								InGameGUI.playSFXBtnPress();
							}
						}
					}
					else if( selectGraphicsIndex == 2 )
					{	// V-sync
						// Item 2 highlights the v-sync label; the arrow handling below follows the
						// same held-versus-pressed split as anti-aliasing, using the VSync_R and
						// VSync_L arrows.
						IGG.trAA.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[0] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[0] : MMA.optionsMenuGraphicsItemsSpaBlur[0] ) );
						IGG.trVSync.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEng[1] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPor[1] : MMA.optionsMenuGraphicsItemsSpa[1] ) );
						IGG.trFullScreen.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[2] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[2] : MMA.optionsMenuGraphicsItemsSpaBlur[2] ) );
						IGG.trResolution.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[3] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[3] : MMA.optionsMenuGraphicsItemsSpaBlur[3] ) );
						if( GlobalGameVariables.vSync > 0 )
						{
							IGG.trFrameLimit.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[5] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[5] : MMA.optionsMenuGraphicsItemsSpaBlur[5] ) );
						}
						else
						{
							IGG.trFrameLimit.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[4] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[4] : MMA.optionsMenuGraphicsItemsSpaBlur[4] ) );
						}
						
						// While a direction is held the matching v-sync arrow shows its plain
						// texture; when no direction is held both fall back to blurred.
						if( IC.P1xR || IC.P2xR )
						{
							if( myArrow == OptionsArrow.VSync_R )
							{
								renderer.material.mainTexture = IGG.texRightArrow;
							}
						}
						else if( IC.P1xL || IC.P2xL )
						{
							if( myArrow == OptionsArrow.VSync_L )
							{
								renderer.material.mainTexture = IGG.texLeftArrow;
							}
						}
						else if( myArrow == OptionsArrow.VSync_R )
						{
							renderer.material.mainTexture = IGG.texRightArrowBlur;
						}
						else if( myArrow == OptionsArrow.VSync_L )
						{
							renderer.material.mainTexture = IGG.texLeftArrowBlur;
						}

						// V-sync steps by one within 0..2 and does not wrap: at 2 a right press
						// gives 3, clamped back to 2, and at 0 a left press gives -1, clamped to
						// 0. The clamped value is stored before GS.setVSync receives it, so the
						// frame-limit label test in later calls sees the new value.
						if( IC.P1xRDown || IC.P2xRDown )
						{
							if( myArrow == OptionsArrow.VSync_R )
							{
								GlobalGameVariables.vSync ++;
								GlobalGameVariables.vSync = Mathf.Clamp( GlobalGameVariables.vSync, 0, 2 );
								GS.setVSync( GlobalGameVariables.vSync );
								InGameGUI.playSFXBtnPress();
							}
						}
						else if( IC.P1xLDown || IC.P2xLDown )
						{
							if( myArrow == OptionsArrow.VSync_L )
							{
								GlobalGameVariables.vSync --;
								GlobalGameVariables.vSync = Mathf.Clamp( GlobalGameVariables.vSync, 0, 2 );
								GS.setVSync( GlobalGameVariables.vSync );
								InGameGUI.playSFXBtnPress();
							}
						}
					}
					else if( selectGraphicsIndex == 3 )
					{	// full screen
						// Item 3 highlights the full-screen label. No arrows are handled for this
						// item; only the instance whose myButton is FullScreen reacts.
						IGG.trAA.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[0] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[0] : MMA.optionsMenuGraphicsItemsSpaBlur[0] ) );
						IGG.trVSync.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[1] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[1] : MMA.optionsMenuGraphicsItemsSpaBlur[1] ) );
						IGG.trFullScreen.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEng[2] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPor[2] : MMA.optionsMenuGraphicsItemsSpa[2] ) );
						IGG.trResolution.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[3] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[3] : MMA.optionsMenuGraphicsItemsSpaBlur[3] ) );
						if( GlobalGameVariables.vSync > 0 )
						{
							IGG.trFrameLimit.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[5] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[5] : MMA.optionsMenuGraphicsItemsSpaBlur[5] ) );
						}
						else
						{
							IGG.trFrameLimit.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[4] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[4] : MMA.optionsMenuGraphicsItemsSpaBlur[4] ) );
						}
						
						// The checkbox shows texBoxTicked when fullscreen is set and texBox
						// otherwise, and it is redrawn on every call, so a change to the flag
						// shows on the next call.
						if( myButton == Button.FullScreen )
						{
							if( GlobalGameVariables.fullscreen )
							{
								renderer.material.mainTexture = IGG.texBoxTicked;
							}
							else
							{
								renderer.material.mainTexture = IGG.texBox;
							}
							buttonSize();
							
							// Confirmation here uses the Up flags. GlobalGameVariables.fullscreen
							// is flipped first, then GS.setFullscreen is called and the press
							// sound plays.
							if( IC.attack1P1Up || IC.attack1P2Up )
							{
								GlobalGameVariables.fullscreen = !GlobalGameVariables.fullscreen;
								GS.setFullscreen( !GlobalGameVariables.fullscreen );
								InGameGUI.playSFXBtnPress();
							}
						}
						
					}
					else if( selectGraphicsIndex == 4 )
					{	// resolution
						// Item 4 only moves the highlight onto the resolution label. This branch
						// reads no left or right input and changes no setting, so the resolution
						// arrows keep whatever texture they had.
						IGG.trAA.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[0] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[0] : MMA.optionsMenuGraphicsItemsSpaBlur[0] ) );
						IGG.trVSync.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[1] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[1] : MMA.optionsMenuGraphicsItemsSpaBlur[1] ) );
						IGG.trFullScreen.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[2] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[2] : MMA.optionsMenuGraphicsItemsSpaBlur[2] ) );
						IGG.trResolution.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEng[3] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPor[3] : MMA.optionsMenuGraphicsItemsSpa[3] ) );
						if( GlobalGameVariables.vSync > 0 )
						{
							IGG.trFrameLimit.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[5] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[5] : MMA.optionsMenuGraphicsItemsSpaBlur[5] ) );
						}
						else
						{
							IGG.trFrameLimit.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[4] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[4] : MMA.optionsMenuGraphicsItemsSpaBlur[4] ) );
						}
					}
					else if( selectGraphicsIndex == 5 )
					{	// frame limit
						// Item 5 highlights the frame-limit label, using slot 5 while v-sync is on
						// and slot 4 while it is off, matching the blurred slots used by the other
						// items.
						IGG.trAA.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[0] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[0] : MMA.optionsMenuGraphicsItemsSpaBlur[0] ) );
						IGG.trVSync.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[1] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[1] : MMA.optionsMenuGraphicsItemsSpaBlur[1] ) );
						IGG.trFullScreen.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[2] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[2] : MMA.optionsMenuGraphicsItemsSpaBlur[2] ) );
						IGG.trResolution.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEngBlur[3] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPorBlur[3] : MMA.optionsMenuGraphicsItemsSpaBlur[3] ) );
						if( GlobalGameVariables.vSync > 0 )
						{
							IGG.trFrameLimit.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEng[5] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPor[5] : MMA.optionsMenuGraphicsItemsSpa[5] ) );
						}
						else
						{
							IGG.trFrameLimit.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsItemsEng[4] : ( langIndex == 1 ? MMA.optionsMenuGraphicsItemsBrPor[4] : MMA.optionsMenuGraphicsItemsSpa[4] ) );
						}
						
						// Frame-limit arrows light while their direction is held and go back to
						// blurred otherwise, the same as the other arrow rows.
						if( IC.P1xR || IC.P2xR )
						{
							if( myArrow == OptionsArrow.FrameLimit_R )
							{
								renderer.material.mainTexture = IGG.texRightArrow;
							}
						}
						else if( IC.P1xL || IC.P2xL )
						{
							if( myArrow == OptionsArrow.FrameLimit_L )
							{
								renderer.material.mainTexture = IGG.texLeftArrow;
							}
						}
						else if( myArrow == OptionsArrow.FrameLimit_R )
						{
							renderer.material.mainTexture = IGG.texRightArrowBlur;
						}
						else if( myArrow == OptionsArrow.FrameLimit_L )
						{
							renderer.material.mainTexture = IGG.texLeftArrowBlur;
						}
						
						// While vSync is above 0 the frame limit is left unchanged and the press
						// only plays the highlight sound. With vSync at 0, GS.setFrameRateUp runs
						// first and Application.targetFrameRate is then read from
						// GlobalGameVariables.framerate, so any change that call makes to
						// framerate takes effect on the same press.
						if( IC.P1xRDown || IC.P2xRDown )
						{
							if( myArrow == OptionsArrow.FrameLimit_R )
							{
								if( GlobalGameVariables.vSync > 0 )
								{
									InGameGUI.playSFXBtnHighlight();
								}
								else
								{
									GS.setFrameRateUp();
									Application.targetFrameRate = GlobalGameVariables.framerate;
									InGameGUI.playSFXBtnPress();
								}
							}
						}
						else if( IC.P1xLDown || IC.P2xLDown )
						{
							// Left mirrors right: blocked with only the highlight sound while
							// vSync is above 0, otherwise GS.setFrameRateDown runs before
							// targetFrameRate is copied from framerate.
							if( myArrow == OptionsArrow.FrameLimit_L )
							{
								if( GlobalGameVariables.vSync > 0 )
								{
									InGameGUI.playSFXBtnHighlight();
								}
								else
								{
									GS.setFrameRateDown();
									Application.targetFrameRate = GlobalGameVariables.framerate;
									InGameGUI.playSFXBtnPress();
								}
							}
						}
						
					}
				}
				else if( selectOptionsIndex == 1 )
				{	// Audio
					// Audio tab. The label uses the same three-slot scheme as Graphics:
					// optionsMenuAudio slot 0 when selected with no item entered, slot 2 while an
					// item is entered, and slot 1 when another tab is active.
					if( myButton == Button.Graphics )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsEng[1] : ( langIndex == 1 ? MMA.optionsMenuGraphicsBrPor[1] : MMA.optionsMenuGraphicsSpa[1] ) );
					}
					else if( myButton == Button.Audio )
					{
						if( selectAudioIndex != 0 )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuAudioEng[2] : ( langIndex == 1 ? MMA.optionsMenuAudioBrPor[2] : MMA.optionsMenuAudioSpa[2] ) );
						}
						else
						{
							renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuAudioEng[0] : ( langIndex == 1 ? MMA.optionsMenuAudioBrPor[0] : MMA.optionsMenuAudioSpa[0] ) );
						}
					}
					else if( myButton == Button.Controls )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsEng[1] : ( langIndex == 1 ? MMA.optionsMenuControlsBrPor[1] : MMA.optionsMenuControlsSpa[1] ) );
					}
					else if( myButton == Button.Back )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.backEng[1] : ( langIndex == 1 ? MMA.backBrPor[1] : MMA.backSpa[1] ) );
					}
					
					// Up and down move through the audio items and are read even at index 0, so
					// the first down press enters the tab.
					if( IC.crouchP1Down || IC.crouchP2Down )
					{
						selectAudioIndex ++;
						InGameGUI.playSFXBtnHighlight();
					}
					else if( IC.P1upDown || IC.P2upDown )
					{
						selectAudioIndex --;
						InGameGUI.playSFXBtnHighlight();
					}
					// Items wrap through 0..2: 0 is no item, 1 the SFX volume and 2 the music
					// volume. Down from 2 gives 3, which becomes 0 and lets left and right switch
					// tabs again.
					selectAudioIndex = ( selectAudioIndex > 2 ? 0 : ( selectAudioIndex < 0 ? 2 : selectAudioIndex ) );
					
					// With no item entered both audio labels are blurred. Unlike the Graphics
					// reset, the arrows are not reset here, so they keep the texture they last
					// had.
					if( selectAudioIndex == 0 )
					{
						IGG.trAudioSFX.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuAudioItemsEngBlur[0] : ( langIndex == 1 ? MMA.optionsMenuAudioItemsBrPorBlur[0] : MMA.optionsMenuAudioItemsSpaBlur[0] ) );
						IGG.trAudioMusic.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuAudioItemsEngBlur[1] : ( langIndex == 1 ? MMA.optionsMenuAudioItemsBrPorBlur[1] : MMA.optionsMenuAudioItemsSpaBlur[1] ) );
					}
					else if( selectAudioIndex == 1 )
					{	// sfx volume
						// Item 1 highlights the SFX label and blurs the music label.
						IGG.trAudioSFX.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuAudioItemsEng[0] : ( langIndex == 1 ? MMA.optionsMenuAudioItemsBrPor[0] : MMA.optionsMenuAudioItemsSpa[0] ) );
						IGG.trAudioMusic.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuAudioItemsEngBlur[1] : ( langIndex == 1 ? MMA.optionsMenuAudioItemsBrPorBlur[1] : MMA.optionsMenuAudioItemsSpaBlur[1] ) );
						
						// The SFX arrows light while their direction is held and return to blurred
						// when neither direction is held.
						if( IC.P1xR || IC.P2xR )
						{
							if( myArrow == OptionsArrow.SFXVol_R )
							{
								renderer.material.mainTexture = IGG.texRightArrow;
							}
						}
						else if( IC.P1xL || IC.P2xL )
						{
							if( myArrow == OptionsArrow.SFXVol_L )
							{
								renderer.material.mainTexture = IGG.texLeftArrow;
							}
						}
						else if( myArrow == OptionsArrow.SFXVol_R )
						{
							renderer.material.mainTexture = IGG.texRightArrowBlur;
						}
						else if( myArrow == OptionsArrow.SFXVol_L )
						{
							renderer.material.mainTexture = IGG.texLeftArrowBlur;
						}
						
						// Volume runs 0..9. The increment is guarded to stop at 9 and the clamp
						// then runs as well, so a stored value above 9 is pulled back to 9 on the
						// next press. Only the stored volSFX changes in this block; nothing here
						// passes it to an audio source.
						if( IC.P1xRDown || IC.P2xRDown )
						{
							if( myArrow == OptionsArrow.SFXVol_R )
							{
								if( GlobalGameVariables.volSFX < 9 )
								{
									GlobalGameVariables.volSFX ++;
								}
								GlobalGameVariables.volSFX = Mathf.Clamp( GlobalGameVariables.volSFX, 0, 9 );
								InGameGUI.playSFXBtnPress();
							}
						}
						else if( IC.P1xLDown || IC.P2xLDown )
						{
							if( myArrow == OptionsArrow.SFXVol_L )
							{
								// The lower bound mirrors the upper one: at 0 a left press leaves
								// the value at 0 but still plays the press sound.
								if( GlobalGameVariables.volSFX > 0 )
								{
									GlobalGameVariables.volSFX --;
								}
								GlobalGameVariables.volSFX = Mathf.Clamp( GlobalGameVariables.volSFX, 0, 9 );
								InGameGUI.playSFXBtnPress();
							}
						}
					}
					else if( selectAudioIndex == 2 )
					{	// music volume
						IGG.trAudioSFX.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuAudioItemsEngBlur[0] : ( langIndex == 1 ? MMA.optionsMenuAudioItemsBrPorBlur[0] : MMA.optionsMenuAudioItemsSpaBlur[0] ) );
						// Item 2 highlights the music label and blurs the SFX label.
						IGG.trAudioMusic.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuAudioItemsEng[1] : ( langIndex == 1 ? MMA.optionsMenuAudioItemsBrPor[1] : MMA.optionsMenuAudioItemsSpa[1] ) );
						
						if( IC.P1xR || IC.P2xR )
						{
							if( myArrow == OptionsArrow.MusicVol_R )
							{
								renderer.material.mainTexture = IGG.texRightArrow;
							}
						}
						else if( IC.P1xL || IC.P2xL )
						{
							if( myArrow == OptionsArrow.MusicVol_L )
							{
								renderer.material.mainTexture = IGG.texLeftArrow;
							}
						}
						else if( myArrow == OptionsArrow.MusicVol_R )
						{
							renderer.material.mainTexture = IGG.texRightArrowBlur;
						}
						else if( myArrow == OptionsArrow.MusicVol_L )
						{
							renderer.material.mainTexture = IGG.texLeftArrowBlur;
						}
						
						// Music volume uses the same 0..9 range and guard-plus-clamp as SFX
						// volume: at 9 a right press changes nothing but still plays the press
						// sound, and at 0 a left press does the same.
						if( IC.P1xRDown || IC.P2xRDown )
						{
							if( myArrow == OptionsArrow.MusicVol_R )
							{
								if( GlobalGameVariables.volMusic < 9 )
								{
									GlobalGameVariables.volMusic ++;
								}
								GlobalGameVariables.volMusic = Mathf.Clamp( GlobalGameVariables.volMusic, 0, 9 );
								InGameGUI.playSFXBtnPress();
							}
						}
						else if( IC.P1xLDown || IC.P2xLDown )
						{
							if( myArrow == OptionsArrow.MusicVol_L )
							{
								if( GlobalGameVariables.volMusic > 0 )
								{
									GlobalGameVariables.volMusic --;
								}
								GlobalGameVariables.volMusic = Mathf.Clamp( GlobalGameVariables.volMusic, 0, 9 );
								InGameGUI.playSFXBtnPress();
							}
						}
					}
				}
				else if( selectOptionsIndex == 2 )
				{	// Controls
					// Controls tab. The label uses optionsMenuControls slot 0 while selected with
					// no row entered, slot 2 once a row is entered, and slot 1 when another tab is
					// active.
					if( myButton == Button.Graphics )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsEng[1] : ( langIndex == 1 ? MMA.optionsMenuGraphicsBrPor[1] : MMA.optionsMenuGraphicsSpa[1] ) );
					}
					else if( myButton == Button.Audio )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuAudioEng[1] : ( langIndex == 1 ? MMA.optionsMenuAudioBrPor[1] : MMA.optionsMenuAudioSpa[1] ) );
					}
					else if( myButton == Button.Controls )
					{
						if( selectControlsIndex != 0 )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsEng[2] : ( langIndex == 1 ? MMA.optionsMenuControlsBrPor[2] : MMA.optionsMenuControlsSpa[2] ) );
						}
						else
						{
							renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsEng[0] : ( langIndex == 1 ? MMA.optionsMenuControlsBrPor[0] : MMA.optionsMenuControlsSpa[0] ) );
						}
					}
					else if( myButton == Button.Back )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.backEng[1] : ( langIndex == 1 ? MMA.backBrPor[1] : MMA.backSpa[1] ) );
					}
					
					// Up and down move through the control rows and are read even at row 0, so the
					// first down press enters the tab at the left row.
					if( IC.crouchP1Down || IC.crouchP2Down )
					{
						selectControlsIndex ++;
						InGameGUI.playSFXBtnHighlight();
					}
					else if( IC.P1upDown || IC.P2upDown )
					{
						selectControlsIndex --;
						InGameGUI.playSFXBtnHighlight();
					}
					// Rows wrap through 0..7: 0 is no row, then left (1), right (2), crouch (3),
					// up (4), jump (5), throw (6) and pause (7). Down from pause gives 8, which
					// becomes 0 and returns left and right to tab switching.
					selectControlsIndex = ( selectControlsIndex > 7 ? 0 : ( selectControlsIndex < 0 ? 7 : selectControlsIndex ) );
					
					// Row 0 blurs all seven control labels, the same reset the Graphics tab
					// applies at its item 0.
					if( selectControlsIndex == 0 )
					{
						IGG.trControlsLeft.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[0] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[0] : MMA.optionsMenuControlsItemsSpaBlur[0] ) );
						IGG.trControlsRight.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[1] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[1] : MMA.optionsMenuControlsItemsSpaBlur[1] ) );
						IGG.trControlsCrouch.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[2] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[2] : MMA.optionsMenuControlsItemsSpaBlur[2] ) );
						IGG.trControlsUp.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[3] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[3] : MMA.optionsMenuControlsItemsSpaBlur[3] ) );
						IGG.trControlsJump.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[4] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[4] : MMA.optionsMenuControlsItemsSpaBlur[4] ) );
						IGG.trControlsThrow.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[5] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[5] : MMA.optionsMenuControlsItemsSpaBlur[5] ) );
						IGG.trControlsPause.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[6] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[6] : MMA.optionsMenuControlsItemsSpaBlur[6] ) );
					}
					else if( selectControlsIndex == 1 )
					{	// left P1/P2 GUI
						// Row 1 highlights the left label and blurs the other six. Rows 2 to 7
						// follow the same pattern, each with its own label and its own pair of P1_
						// and P2_ buttons.
						IGG.trControlsLeft.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEng[0] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPor[0] : MMA.optionsMenuControlsItemsSpa[0] ) );
						IGG.trControlsRight.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[1] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[1] : MMA.optionsMenuControlsItemsSpaBlur[1] ) );
						IGG.trControlsCrouch.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[2] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[2] : MMA.optionsMenuControlsItemsSpaBlur[2] ) );
						IGG.trControlsUp.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[3] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[3] : MMA.optionsMenuControlsItemsSpaBlur[3] ) );
						IGG.trControlsJump.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[4] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[4] : MMA.optionsMenuControlsItemsSpaBlur[4] ) );
						IGG.trControlsThrow.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[5] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[5] : MMA.optionsMenuControlsItemsSpaBlur[5] ) );
						IGG.trControlsPause.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[6] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[6] : MMA.optionsMenuControlsItemsSpaBlur[6] ) );
						
						// Inside a control row left and right choose the player column instead of
						// switching tabs. With two columns, both directions wrap through 0..1, so
						// either press toggles between P1 (0) and P2 (1). The column index is
						// shared by all rows, so moving to another row keeps the same player
						// selected.
						if( IC.P1xRDown || IC.P2xRDown )
						{
							selectControlPlayerIndex ++;
							InGameGUI.playSFXBtnHighlight();
						}
						else if( IC.P1xLDown || IC.P2xLDown )
						{
							selectControlPlayerIndex --;
							InGameGUI.playSFXBtnHighlight();
						}
						selectControlPlayerIndex = ( selectControlPlayerIndex > 1 ? 0 : ( selectControlPlayerIndex < 0 ? 1 : selectControlPlayerIndex ) );
						
						// Column 0 is P1: its box is drawn with texBoxHighlight while IC.setNewKey
						// is set and with texBox otherwise, and the P2 box in the same row is
						// blurred.
						if( selectControlPlayerIndex == 0 )
						{
							if( myButton == Button.P1_Left )
							{
								if( IC.setNewKey ) 
								{
									renderer.material.mainTexture = IGG.texBoxHighlight;
								}
								else
								{
									renderer.material.mainTexture = IGG.texBox;
								}
								
								buttonSize();
								
								// Unlike most confirmations this uses the plain attack flags, not
								// the Up flags. It raises IC.setNewKey together with the flag for
								// this exact player and key (changeP1Left), marks this button with
								// btnActive and plays the press sound; this method itself reads no
								// new key.
								if( IC.attack1P1 || IC.attack1P2 )
								{
									IC.setNewKey = true;
									IC.changeP1Left = true;
									btnActive = true;
									InGameGUI.playSFXBtnPress();
								}
							}
							if( myButton == Button.P2_Left )
							{
								renderer.material.mainTexture = IGG.texBoxBlur;
							}
						}
						else if( selectControlPlayerIndex == 1 )
						{
							// Column 1 swaps the roles: the P1 box is blurred and the P2 box takes
							// the highlight and key-capture behaviour, raising changeP2Left
							// instead.
							if( myButton == Button.P1_Left )
							{
								renderer.material.mainTexture = IGG.texBoxBlur;
							}
							if( myButton == Button.P2_Left )
							{
								if( IC.setNewKey ) 
								{
									renderer.material.mainTexture = IGG.texBoxHighlight;
								}
								else
								{
									renderer.material.mainTexture = IGG.texBox;
								}
								
								buttonSize();
								
								// The P2 capture sets the same shared IC.setNewKey as the P1
								// capture, so the box highlight looks the same for either player
								// while a key is awaited.
								if( IC.attack1P1 || IC.attack1P2 )
								{
									IC.setNewKey = true;
									IC.changeP2Left = true;
									btnActive = true;
									InGameGUI.playSFXBtnPress();
								}
							}
						}
					}
					else if( selectControlsIndex == 2 )
					{	// right
						IGG.trControlsLeft.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[0] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[0] : MMA.optionsMenuControlsItemsSpaBlur[0] ) );
						// Row 2 highlights the right label; its left and right presses again
						// toggle the shared player column.
						IGG.trControlsRight.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEng[1] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPor[1] : MMA.optionsMenuControlsItemsSpa[1] ) );
						IGG.trControlsCrouch.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[2] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[2] : MMA.optionsMenuControlsItemsSpaBlur[2] ) );
						IGG.trControlsUp.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[3] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[3] : MMA.optionsMenuControlsItemsSpaBlur[3] ) );
						IGG.trControlsJump.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[4] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[4] : MMA.optionsMenuControlsItemsSpaBlur[4] ) );
						IGG.trControlsThrow.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[5] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[5] : MMA.optionsMenuControlsItemsSpaBlur[5] ) );
						IGG.trControlsPause.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[6] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[6] : MMA.optionsMenuControlsItemsSpaBlur[6] ) );
						
						if( IC.P1xRDown || IC.P2xRDown )
						{
							selectControlPlayerIndex ++;
							InGameGUI.playSFXBtnHighlight();
						}
						else if( IC.P1xLDown || IC.P2xLDown )
						{
							selectControlPlayerIndex --;
							InGameGUI.playSFXBtnHighlight();
						}
						// The same 0..1 wrap as in row 1, so a column chosen in any row carries
						// over here.
						selectControlPlayerIndex = ( selectControlPlayerIndex > 1 ? 0 : ( selectControlPlayerIndex < 0 ? 1 : selectControlPlayerIndex ) );
						
						if( selectControlPlayerIndex == 0 )
						{
							if( myButton == Button.P1_Right )
							{
								if( IC.setNewKey ) 
								{
									renderer.material.mainTexture = IGG.texBoxHighlight;
								}
								else
								{
									renderer.material.mainTexture = IGG.texBox;
								}
								
								buttonSize();
								
								// Capture for the P1 right key: raises IC.setNewKey and
								// changeP1Right, marks btnActive and plays the press sound. The
								// highlight on this box lasts as long as IC.setNewKey stays set.
								if( IC.attack1P1 || IC.attack1P2 )
								{
									IC.setNewKey = true;
									IC.changeP1Right = true;
									btnActive = true;
									InGameGUI.playSFXBtnPress();
								}
							}
							if( myButton == Button.P2_Right )
							{
								renderer.material.mainTexture = IGG.texBoxBlur;
							}
						}
						else if( selectControlPlayerIndex == 1 )
						{
							if( myButton == Button.P1_Right )
							{
								renderer.material.mainTexture = IGG.texBoxBlur;
							}
							if( myButton == Button.P2_Right )
							{
								if( IC.setNewKey ) 
								{
									renderer.material.mainTexture = IGG.texBoxHighlight;
								}
								else
								{
									renderer.material.mainTexture = IGG.texBox;
								}
								
								buttonSize();
								
								// Capture for the P2 right key, raising changeP2Right while the P1
								// box in this row stays blurred.
								if( IC.attack1P1 || IC.attack1P2 )
								{
									IC.setNewKey = true;
									IC.changeP2Right = true;
									btnActive = true;
									InGameGUI.playSFXBtnPress();
								}
							}
						}
					}
					else if( selectControlsIndex == 3 )
					{	// crouch
						IGG.trControlsLeft.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[0] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[0] : MMA.optionsMenuControlsItemsSpaBlur[0] ) );
						IGG.trControlsRight.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[1] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[1] : MMA.optionsMenuControlsItemsSpaBlur[1] ) );
						// Row 3 highlights the crouch label and blurs the rest.
						IGG.trControlsCrouch.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEng[2] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPor[2] : MMA.optionsMenuControlsItemsSpa[2] ) );
						IGG.trControlsUp.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[3] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[3] : MMA.optionsMenuControlsItemsSpaBlur[3] ) );
						IGG.trControlsJump.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[4] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[4] : MMA.optionsMenuControlsItemsSpaBlur[4] ) );
						IGG.trControlsThrow.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[5] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[5] : MMA.optionsMenuControlsItemsSpaBlur[5] ) );
						IGG.trControlsPause.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[6] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[6] : MMA.optionsMenuControlsItemsSpaBlur[6] ) );
						
						if( IC.P1xRDown || IC.P2xRDown )
						{
							selectControlPlayerIndex ++;
							InGameGUI.playSFXBtnHighlight();
						}
						else if( IC.P1xLDown || IC.P2xLDown )
						{
							selectControlPlayerIndex --;
							InGameGUI.playSFXBtnHighlight();
						}
						// Player column wrap for the crouch row, same toggle as the other rows.
						selectControlPlayerIndex = ( selectControlPlayerIndex > 1 ? 0 : ( selectControlPlayerIndex < 0 ? 1 : selectControlPlayerIndex ) );
						
						if( selectControlPlayerIndex == 0 )
						{
							if( myButton == Button.P1_Crouch )
							{
								if( IC.setNewKey ) 
								{
									renderer.material.mainTexture = IGG.texBoxHighlight;
								}
								else
								{
									renderer.material.mainTexture = IGG.texBox;
								}
								
								buttonSize();
								
								// Capture for the P1 crouch key: raises IC.setNewKey and
								// changeP1Crouch on the plain attack flags.
								if( IC.attack1P1 || IC.attack1P2 )
								{
									IC.setNewKey = true;
									IC.changeP1Crouch = true;
									btnActive = true;
									InGameGUI.playSFXBtnPress();
								}
							}
							if( myButton == Button.P2_Crouch )
							{
								renderer.material.mainTexture = IGG.texBoxBlur;
							}
						}
						else if( selectControlPlayerIndex == 1 )
						{
							if( myButton == Button.P1_Crouch )
							{
								renderer.material.mainTexture = IGG.texBoxBlur;
							}
							if( myButton == Button.P2_Crouch )
							{
								if( IC.setNewKey ) 
								{
									renderer.material.mainTexture = IGG.texBoxHighlight;
								}
								else
								{
									renderer.material.mainTexture = IGG.texBox;
								}
								
								buttonSize();
								
								// Capture for the P2 crouch key, raising changeP2Crouch.
								if( IC.attack1P1 || IC.attack1P2 )
								{
									IC.setNewKey = true;
									IC.changeP2Crouch = true;
									btnActive = true;
									InGameGUI.playSFXBtnPress();
								}
							}
						}
					}
					else if( selectControlsIndex == 4 )
					{	// up
						IGG.trControlsLeft.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[0] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[0] : MMA.optionsMenuControlsItemsSpaBlur[0] ) );
						IGG.trControlsRight.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[1] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[1] : MMA.optionsMenuControlsItemsSpaBlur[1] ) );
						IGG.trControlsCrouch.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[2] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[2] : MMA.optionsMenuControlsItemsSpaBlur[2] ) );
						// Row 4 highlights the up label and blurs the rest.
						IGG.trControlsUp.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEng[3] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPor[3] : MMA.optionsMenuControlsItemsSpa[3] ) );
						IGG.trControlsJump.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[4] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[4] : MMA.optionsMenuControlsItemsSpaBlur[4] ) );
						IGG.trControlsThrow.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[5] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[5] : MMA.optionsMenuControlsItemsSpaBlur[5] ) );
						IGG.trControlsPause.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[6] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[6] : MMA.optionsMenuControlsItemsSpaBlur[6] ) );
						
						if( IC.P1xRDown || IC.P2xRDown )
						{
							selectControlPlayerIndex ++;
							InGameGUI.playSFXBtnHighlight();
						}
						else if( IC.P1xLDown || IC.P2xLDown )
						{
							selectControlPlayerIndex --;
							InGameGUI.playSFXBtnHighlight();
						}
						// Player column wrap for the up row.
						selectControlPlayerIndex = ( selectControlPlayerIndex > 1 ? 0 : ( selectControlPlayerIndex < 0 ? 1 : selectControlPlayerIndex ) );
						
						if( selectControlPlayerIndex == 0 )
						{
							if( myButton == Button.P1_Up )
							{
								if( IC.setNewKey ) 
								{
									renderer.material.mainTexture = IGG.texBoxHighlight;
								}
								else
								{
									renderer.material.mainTexture = IGG.texBox;
								}
								
								buttonSize();
								
								// Capture for the P1 up key: raises IC.setNewKey and changeP1Up,
								// marks btnActive and plays the press sound.
								if( IC.attack1P1 || IC.attack1P2 )
								{
									IC.setNewKey = true;
									IC.changeP1Up = true;
									btnActive = true;
									InGameGUI.playSFXBtnPress();
								}
							}
							if( myButton == Button.P2_Up )
							{
								renderer.material.mainTexture = IGG.texBoxBlur;
							}
						}
						else if( selectControlPlayerIndex == 1 )
						{
							if( myButton == Button.P1_Up )
							{
								renderer.material.mainTexture = IGG.texBoxBlur;
							}
							if( myButton == Button.P2_Up )
							{
								if( IC.setNewKey ) 
								{
									renderer.material.mainTexture = IGG.texBoxHighlight;
								}
								else
								{
									renderer.material.mainTexture = IGG.texBox;
								}
								
								buttonSize();
								
								// Capture for the P2 up key, raising changeP2Up.
								if( IC.attack1P1 || IC.attack1P2 )
								{
									IC.setNewKey = true;
									IC.changeP2Up = true;
									btnActive = true;
									InGameGUI.playSFXBtnPress();
								}
							}
						}
					}
					else if( selectControlsIndex == 5 )
					{	// jump
						IGG.trControlsLeft.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[0] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[0] : MMA.optionsMenuControlsItemsSpaBlur[0] ) );
						IGG.trControlsRight.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[1] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[1] : MMA.optionsMenuControlsItemsSpaBlur[1] ) );
						IGG.trControlsCrouch.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[2] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[2] : MMA.optionsMenuControlsItemsSpaBlur[2] ) );
						IGG.trControlsUp.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[3] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[3] : MMA.optionsMenuControlsItemsSpaBlur[3] ) );
						// Row 5 highlights the jump label and blurs the rest.
						IGG.trControlsJump.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEng[4] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPor[4] : MMA.optionsMenuControlsItemsSpa[4] ) );
						IGG.trControlsThrow.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[5] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[5] : MMA.optionsMenuControlsItemsSpaBlur[5] ) );
						IGG.trControlsPause.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[6] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[6] : MMA.optionsMenuControlsItemsSpaBlur[6] ) );
						
						if( IC.P1xRDown || IC.P2xRDown )
						{
							selectControlPlayerIndex ++;
							InGameGUI.playSFXBtnHighlight();
						}
						else if( IC.P1xLDown || IC.P2xLDown )
						{
							selectControlPlayerIndex --;
							InGameGUI.playSFXBtnHighlight();
						}
						// Player column wrap for the jump row.
						selectControlPlayerIndex = ( selectControlPlayerIndex > 1 ? 0 : ( selectControlPlayerIndex < 0 ? 1 : selectControlPlayerIndex ) );
						
						if( selectControlPlayerIndex == 0 )
						{
							if( myButton == Button.P1_Jump )
							{
								if( IC.setNewKey ) 
								{
									renderer.material.mainTexture = IGG.texBoxHighlight;
								}
								else
								{
									renderer.material.mainTexture = IGG.texBox;
								}
								
								buttonSize();
								
								// Capture for the P1 jump key, raising changeP1Jump with
								// IC.setNewKey.
								if( IC.attack1P1 || IC.attack1P2 )
								{
									IC.setNewKey = true;
									IC.changeP1Jump = true;
									btnActive = true;
									InGameGUI.playSFXBtnPress();
								}
							}
							if( myButton == Button.P2_Jump )
							{
								renderer.material.mainTexture = IGG.texBoxBlur;
							}
						}
						else if( selectControlPlayerIndex == 1 )
						{
							if( myButton == Button.P1_Jump )
							{
								renderer.material.mainTexture = IGG.texBoxBlur;
							}
							if( myButton == Button.P2_Jump )
							{
								if( IC.setNewKey ) 
								{
									renderer.material.mainTexture = IGG.texBoxHighlight;
								}
								else
								{
									renderer.material.mainTexture = IGG.texBox;
								}
								
								buttonSize();
								
								// Capture for the P2 jump key, raising changeP2Jump.
								if( IC.attack1P1 || IC.attack1P2 )
								{
									IC.setNewKey = true;
									IC.changeP2Jump = true;
									btnActive = true;
									InGameGUI.playSFXBtnPress();
								}
							}
						}
					}
					else if( selectControlsIndex == 6 )
					{	// throw
						IGG.trControlsLeft.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[0] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[0] : MMA.optionsMenuControlsItemsSpaBlur[0] ) );
						IGG.trControlsRight.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[1] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[1] : MMA.optionsMenuControlsItemsSpaBlur[1] ) );
						IGG.trControlsCrouch.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[2] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[2] : MMA.optionsMenuControlsItemsSpaBlur[2] ) );
						IGG.trControlsUp.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[3] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[3] : MMA.optionsMenuControlsItemsSpaBlur[3] ) );
						IGG.trControlsJump.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[4] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[4] : MMA.optionsMenuControlsItemsSpaBlur[4] ) );
						// Row 6 highlights the throw label and blurs the rest.
						IGG.trControlsThrow.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEng[5] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPor[5] : MMA.optionsMenuControlsItemsSpa[5] ) );
						IGG.trControlsPause.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[6] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[6] : MMA.optionsMenuControlsItemsSpaBlur[6] ) );
						
						if( IC.P1xRDown || IC.P2xRDown )
						{
							selectControlPlayerIndex ++;
							InGameGUI.playSFXBtnHighlight();
						}
						else if( IC.P1xLDown || IC.P2xLDown )
						{
							selectControlPlayerIndex --;
							InGameGUI.playSFXBtnHighlight();
						}
						// Player column wrap for the throw row.
						selectControlPlayerIndex = ( selectControlPlayerIndex > 1 ? 0 : ( selectControlPlayerIndex < 0 ? 1 : selectControlPlayerIndex ) );
						
						if( selectControlPlayerIndex == 0 )
						{
							if( myButton == Button.P1_Throw )
							{
								if( IC.setNewKey ) 
								{
									renderer.material.mainTexture = IGG.texBoxHighlight;
								}
								else
								{
									renderer.material.mainTexture = IGG.texBox;
								}
								
								buttonSize();
								
								// Capture for the P1 throw key, raising changeP1Throw with
								// IC.setNewKey.
								if( IC.attack1P1 || IC.attack1P2 )
								{
									IC.setNewKey = true;
									IC.changeP1Throw = true;
									btnActive = true;
									InGameGUI.playSFXBtnPress();
								}
							}
							if( myButton == Button.P2_Throw )
							{
								renderer.material.mainTexture = IGG.texBoxBlur;
							}
						}
						else if( selectControlPlayerIndex == 1 )
						{
							if( myButton == Button.P1_Throw )
							{
								renderer.material.mainTexture = IGG.texBoxBlur;
							}
							if( myButton == Button.P2_Throw )
							{
								if( IC.setNewKey ) 
								{
									renderer.material.mainTexture = IGG.texBoxHighlight;
								}
								else
								{
									renderer.material.mainTexture = IGG.texBox;
								}
								
								buttonSize();
								
								// Capture for the P2 throw key, raising changeP2Throw.
								if( IC.attack1P1 || IC.attack1P2 )
								{
									IC.setNewKey = true;
									IC.changeP2Throw = true;
									btnActive = true;
									InGameGUI.playSFXBtnPress();
								}
							}
						}
					}
					else if( selectControlsIndex == 7 )
					{	// pause
						IGG.trControlsLeft.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[0] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[0] : MMA.optionsMenuControlsItemsSpaBlur[0] ) );
						IGG.trControlsRight.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[1] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[1] : MMA.optionsMenuControlsItemsSpaBlur[1] ) );
						IGG.trControlsCrouch.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[2] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[2] : MMA.optionsMenuControlsItemsSpaBlur[2] ) );
						IGG.trControlsUp.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[3] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[3] : MMA.optionsMenuControlsItemsSpaBlur[3] ) );
						IGG.trControlsJump.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[4] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[4] : MMA.optionsMenuControlsItemsSpaBlur[4] ) );
						IGG.trControlsThrow.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEngBlur[5] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPorBlur[5] : MMA.optionsMenuControlsItemsSpaBlur[5] ) );
						// Row 7 highlights the pause label; it is the last row, so a further down
						// press wraps back to row 0.
						IGG.trControlsPause.renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsItemsEng[6] : ( langIndex == 1 ? MMA.optionsMenuControlsItemsBrPor[6] : MMA.optionsMenuControlsItemsSpa[6] ) );
						
						if( IC.P1xRDown || IC.P2xRDown )
						{
							selectControlPlayerIndex ++;
							InGameGUI.playSFXBtnHighlight();
						}
						else if( IC.P1xLDown || IC.P2xLDown )
						{
							selectControlPlayerIndex --;
							InGameGUI.playSFXBtnHighlight();
						}
						// Player column wrap for the pause row.
						selectControlPlayerIndex = ( selectControlPlayerIndex > 1 ? 0 : ( selectControlPlayerIndex < 0 ? 1 : selectControlPlayerIndex ) );
						
						if( selectControlPlayerIndex == 0 )
						{
							if( myButton == Button.P1_Pause )
							{
								if( IC.setNewKey ) 
								{
									renderer.material.mainTexture = IGG.texBoxHighlight;
								}
								else
								{
									renderer.material.mainTexture = IGG.texBox;
								}
								
								buttonSize();
								
								if( IC.attack1P1 || IC.attack1P2 )
								{
									IC.setNewKey = true;
									// Capture for the P1 pause key, raising changeP1Pause with
									// IC.setNewKey.
									IC.changeP1Pause = true;
									btnActive = true;
									InGameGUI.playSFXBtnPress();
								}
							}
							if( myButton == Button.P2_Pause )
							{
								renderer.material.mainTexture = IGG.texBoxBlur;
							}
						}
						else if( selectControlPlayerIndex == 1 )
						{
							if( myButton == Button.P1_Pause )
							{
								renderer.material.mainTexture = IGG.texBoxBlur;
							}
							if( myButton == Button.P2_Pause )
							{
								if( IC.setNewKey ) 
								{
									renderer.material.mainTexture = IGG.texBoxHighlight;
								}
								else
								{
									renderer.material.mainTexture = IGG.texBox;
								}
								
								buttonSize();
								
								if( IC.attack1P1 || IC.attack1P2 )
								{
									IC.setNewKey = true;
									// Capture for the P2 pause key, raising changeP2Pause.
									IC.changeP2Pause = true;
									btnActive = true;
									InGameGUI.playSFXBtnPress();
								}
							}
						}
					}
				}
				else if( selectOptionsIndex == 3 )
				{	// Back
					// Back is a fourth tab rather than a row inside a tab: selecting it highlights
					// backEng slot 0 and dims the three tab labels to slot 1.
					if( myButton == Button.Graphics )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuGraphicsEng[1] : ( langIndex == 1 ? MMA.optionsMenuGraphicsBrPor[1] : MMA.optionsMenuGraphicsSpa[1] ) );
					}
					else if( myButton == Button.Audio )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuAudioEng[1] : ( langIndex == 1 ? MMA.optionsMenuAudioBrPor[1] : MMA.optionsMenuAudioSpa[1] ) );
					}
					else if( myButton == Button.Controls )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.optionsMenuControlsEng[1] : ( langIndex == 1 ? MMA.optionsMenuControlsBrPor[1] : MMA.optionsMenuControlsSpa[1] ) );
					}
					else if( myButton == Button.Back )
					{
						renderer.material.mainTexture = ( langIndex == 0 ? MMA.backEng[0] : ( langIndex == 1 ? MMA.backBrPor[0] : MMA.backSpa[0] ) );
						buttonSize();
						// Confirming saves the options first through
						// GlobalGameVariables.SaveOptions and only then starts the showMainMenu
						// coroutine, so the saved values are those in place when Back was
						// confirmed.
						if( IC.attack1P1Up || IC.attack1P2Up )
						{
							GlobalGameVariables.SaveOptions();
							StartCoroutine( showMainMenu() );
							InGameGUI.playSFXBtnPress();
						}
					}
				}
			}
			else if( MM.myMenuState == MainMenu.MenuState.ShowCredits )
			{	//-------------------------------------------------------------------------------
				//  							SHOW CREDIT
				//-------------------------------------------------------------------------------
				
				// scoll the credits
				if( IC.P1up || IC.P2up )
				{	// go up
					// The held flags scroll the credits for as long as the direction is held. The
					// limit is tested before each step, so the position can end up one frame's
					// movement past 5 or below 0.
					if( trCredits.transform.localPosition.y < 5.0f )
					{	// you are not allowed to move them up beyond 5.0f
						// Moving by Vector3.up times Time.deltaTime gives a speed of one world
						// unit per second regardless of frame rate, about 1/60 of a unit per call
						// at 60 calls per second.
						trCredits.transform.position += Vector3.up * Time.deltaTime;
					}
				}
				else if( IC.crouchP1 || IC.crouchP2 )
				{	
					if( trCredits.transform.localPosition.y > 0 )
					{	// go down. you are not allowed to bring them below 0.0f
						trCredits.transform.position -= Vector3.up * Time.deltaTime;
					}
				}
				
				// Back is the only button handled on this screen and is always drawn selected,
				// since there is no index to move. Confirming starts showMainMenu without saving
				// anything.
				if( myButton == Button.Back )
				{
					renderer.material.mainTexture = ( langIndex == 0 ? MMA.backEng[0] : ( langIndex == 1 ? MMA.backBrPor[0] : MMA.backSpa[0] ) );
					buttonSize();
					if( IC.attack1P1Up || IC.attack1P2Up )
					{
						StartCoroutine( showMainMenu() );
						InGameGUI.playSFXBtnPress();
					}
				}
			}
			else if( MM.myMenuState == MainMenu.MenuState.ShowLevels )
			{	
				//-------------------------------------------------------------------------------
				//  					      SHOW LEVEL SELECTION
				//-------------------------------------------------------------------------------
				
				// move joystick up
				if( IC.P1upDown || IC.P2upDown )
				{
					// The grid has five rows: row 0 holds Lvl1 to Lvl4, row 1 Lvl5 to Lvl8, row 2
					// Lvl9 and Lvl10, row 3 Lvl11 to Lvl14 plus SelectDalia (4) and SelectJane (5)
					// in a one-player game, and row 4 holds Back, CutSceneToggle and Play. Moving
					// up from Play (row 4, column 2) adds 2 so the cursor lands on column 4,
					// SelectDalia; in a two-player game the row-3 clamp then turns 4 into 3,
					// Lvl14.
					if( selectLevelsRowIndex == 4 && selectLevelsColIndex > 1 )
					{
						selectLevelsColIndex += 2;
					}
					selectLevelsRowIndex --;
					
					InGameGUI.playSFXBtnHighlight();
				}
				// move joystick down
				else if( IC.crouchP1Down || IC.crouchP2Down )
				{
					// Moving down out of row 3 maps the column onto row 4's three entries: any
					// level column 0..3 goes to 1 (CutSceneToggle), and the character columns 4
					// and 5 go to 2 (Play).
					if( selectLevelsRowIndex == 3 )
					{
						if( selectLevelsColIndex < 4 )
						{
							selectLevelsColIndex = 1;
						}
						else
						{
							selectLevelsColIndex = 2;
						}
					}
					// Rows are clamped rather than wrapped, so down on row 4 or up on row 0 leaves
					// the row unchanged, though the highlight sound still plays.
					selectLevelsRowIndex ++;
					
					InGameGUI.playSFXBtnHighlight();
				}
				
				// move joystick right
				if( IC.P1xRDown || IC.P2xRDown )
				{
					// Column moves are read in the same call as row moves and applied after them,
					// so a diagonal input changes both. The column is clamped only once the new
					// row is known.
					selectLevelsColIndex ++;
					
					InGameGUI.playSFXBtnHighlight();
				}
				// move joystick left
				else if( IC.P1xLDown || IC.P2xLDown )
				{
					selectLevelsColIndex --;
					
					InGameGUI.playSFXBtnHighlight();
				}
				
				// Clamping to 0..4 keeps the cursor on the grid; there is no wrap from the bottom
				// row back to the top.
				selectLevelsRowIndex = ( selectLevelsRowIndex > 4 ? 4 : ( selectLevelsRowIndex < 0 ? 0 : selectLevelsRowIndex ) );
				if( selectLevelsRowIndex == 0 )
				{	// first row
					// Row 0 has four cells. The column is clamped, not wrapped, and the clamped
					// value is written back, so it is what the cursor carries to the next row:
					// column 3 here stays 3 when moving down to row 1 and selects Lvl8.
					selectLevelsColIndex = ( selectLevelsColIndex > 3 ? 3 : ( selectLevelsColIndex < 0 ? 0 : selectLevelsColIndex ) );
					if( selectLevelsColIndex == 0 )
					{
						// In column 0 of rows 0 to 3 the Play, CutSceneToggle and Back buttons are
						// set to their dimmed textures; in the other columns of rows 0 and 1 they
						// are not assigned and keep whatever texture they last had.
						if( myButton == Button.Play )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? MMA.playEng[1] : ( langIndex == 1 ? MMA.playBrPor[1] : MMA.playSpa[1] ) );
						}
						else if( myButton == Button.CutSceneToggle )
						{
							// The cut-scene label is drawn through IGG.trCutSceneLabel, not this
							// button's renderer, and uses slot 1 here because the toggle is not
							// focused.
							IGG.trCutSceneLabel.renderer.material.mainTexture = ( langIndex == 0 ? MMA.cutsceneEng[1] : ( langIndex == 1 ? MMA.cutsceneBrPor[1] : MMA.cutsceneSpa[1] ) );
							if( GlobalGameVariables.showCutScenes )
							{
								renderer.material.mainTexture = IGG.texBoxTickedBlur;
							}
							else if( !GlobalGameVariables.showCutScenes )
							{
								renderer.material.mainTexture = IGG.texBoxBlur;
							}
						}
						else if( myButton == Button.Back )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? MMA.backEng[1] : ( langIndex == 1 ? MMA.backBrPor[1] : MMA.backSpa[1] ) );
						}
									
						else if( myButton == Button.Lvl1 )
						{
							// Level buttons are styled through their LevelButtonNumber component:
							// highlighted marks the selected level and setLevelNumTextures applies
							// the textures for that state. Only the selected level also gets
							// buttonSizeLevels() and reacts to input.
							GetComponent<LevelButtonNumber>().highlighted = true;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
							buttonSizeLevels();
							// Level buttons react to the plain attack flags rather than the Up
							// flags and hand off to levelButtonPress.
							if( IC.attack1P1 || IC.attack1P2 )
							{
								levelButtonPress();
							}
						}
						else if( myButton == Button.Lvl2 )
						{
							// Every other level clears its highlight and reapplies its textures on
							// each call, so only one level shows as highlighted at a time.
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl3 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl4 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl5 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl6 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl7 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl8 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl9 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl10 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl11 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl12 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl13 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl14 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
					} // end first row index 0
					else if( selectLevelsColIndex == 1 )
					{	// first row index 1
						// Row 0, column 1 selects Lvl2; every other level button is cleared.
						if( myButton == Button.Lvl1 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl2 )
						{
							// Lvl2 is highlighted, sized with buttonSizeLevels and handed to
							// levelButtonPress on an attack.
							GetComponent<LevelButtonNumber>().highlighted = true;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
							buttonSizeLevels();
							if( IC.attack1P1 || IC.attack1P2 )
							{
								levelButtonPress();
							}
						}
						else if( myButton == Button.Lvl3 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl4 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl5 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl6 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl7 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl8 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl9 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl10 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl11 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl12 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl13 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl14 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
					} // end first row index 1
					else if( selectLevelsColIndex == 2 )
					{	// first row index 2
						// Row 0, column 2 selects Lvl3.
						if( myButton == Button.Lvl1 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl2 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl3 )
						{
							GetComponent<LevelButtonNumber>().highlighted = true;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
							buttonSizeLevels();
							if( IC.attack1P1 || IC.attack1P2 )
							{
								levelButtonPress();
							}
						}
						else if( myButton == Button.Lvl4 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl5 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl6 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl7 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl8 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl9 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl10 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl11 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl12 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl13 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl14 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
					} // end first row index 2
					else if( selectLevelsColIndex == 3 )
					{	// first row index 3
						// Row 0, column 3 selects Lvl4, the last cell of the first row.
						if( myButton == Button.Lvl1 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl2 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl3 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl4 )
						{
							GetComponent<LevelButtonNumber>().highlighted = true;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
							buttonSizeLevels();
							if( IC.attack1P1 || IC.attack1P2 )
							{
								levelButtonPress();
							}
						}
						else if( myButton == Button.Lvl5 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl6 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl7 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl8 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl9 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl10 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl11 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl12 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl13 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl14 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
					} // end first row index 3
				} // end first row highlighting
				else if( selectLevelsRowIndex == 1 )
				{	// second row
					// Row 1 also has four cells, columns 0..3, mapping to Lvl5 through Lvl8.
					selectLevelsColIndex = ( selectLevelsColIndex > 3 ? 3 : ( selectLevelsColIndex < 0 ? 0 : selectLevelsColIndex ) );
					if( selectLevelsColIndex == 0 )
					{
						if( myButton == Button.Play )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? MMA.playEng[1] : ( langIndex == 1 ? MMA.playBrPor[1] : MMA.playSpa[1] ) );
						}
						else if( myButton == Button.CutSceneToggle )
						{
							IGG.trCutSceneLabel.renderer.material.mainTexture = ( langIndex == 0 ? MMA.cutsceneEng[1] : ( langIndex == 1 ? MMA.cutsceneBrPor[1] : MMA.cutsceneSpa[1] ) );
							if( GlobalGameVariables.showCutScenes )
							{
								renderer.material.mainTexture = IGG.texBoxTickedBlur;
							}
							else if( !GlobalGameVariables.showCutScenes )
							{
								renderer.material.mainTexture = IGG.texBoxBlur;
							}
						}
						else if( myButton == Button.Back )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? MMA.backEng[1] : ( langIndex == 1 ? MMA.backBrPor[1] : MMA.backSpa[1] ) );
						}
									
						else if( myButton == Button.Lvl1 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl2 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl3 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl4 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl5 )
						{
							// Column 0 of row 1 selects Lvl5.
							GetComponent<LevelButtonNumber>().highlighted = true;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
							buttonSizeLevels();
							if( IC.attack1P1 || IC.attack1P2 )
							{
								levelButtonPress();
							}
						}
						else if( myButton == Button.Lvl6 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl7 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl8 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl9 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl10 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl11 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl12 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl13 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl14 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
					} // end second row index 0
					else if( selectLevelsColIndex == 1 )
					{	// second row index 1
						// Row 1, column 1 selects Lvl6.
						if( myButton == Button.Lvl1 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl2 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl3 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl4 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl5 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl6 )
						{
							GetComponent<LevelButtonNumber>().highlighted = true;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
							buttonSizeLevels();
							if( IC.attack1P1 || IC.attack1P2 )
							{
								levelButtonPress();
							}
						}
						else if( myButton == Button.Lvl7 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl8 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl9 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl10 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl11 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl12 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl13 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl14 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
					} // end second row index 1
					else if( selectLevelsColIndex == 2 )
					{	// second row index 2
						// Row 1, column 2 selects Lvl7.
						if( myButton == Button.Lvl1 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl2 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl3 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl4 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl5 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl6 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl7 )
						{
							GetComponent<LevelButtonNumber>().highlighted = true;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
							buttonSizeLevels();
							if( IC.attack1P1 || IC.attack1P2 )
							{
								levelButtonPress();
							}
						}
						else if( myButton == Button.Lvl8 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl9 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl10 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl11 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl12 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl13 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl14 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
					} // end second row index 2
					else if( selectLevelsColIndex == 3 )
					{	// second row index 3
						// Row 1, column 3 selects Lvl8; moving down from here lands in row 2 on
						// column 1 after that row's clamp.
						if( myButton == Button.Lvl1 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl2 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl3 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl4 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl5 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl6 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl7 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl8 )
						{
							GetComponent<LevelButtonNumber>().highlighted = true;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
							buttonSizeLevels();
							if( IC.attack1P1 || IC.attack1P2 )
							{
								levelButtonPress();
							}
						}
						else if( myButton == Button.Lvl9 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl10 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl11 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl12 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl13 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl14 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
					} // end second row index 3
				} // end second row highlighting
				else if( selectLevelsRowIndex == 2 )
				{	// third row
					// Row 2 has only two cells. A column of 2 or 3 carried down from row 1 is
					// clamped to 1, Lvl10, and stays 1 after leaving this row.
					selectLevelsColIndex = ( selectLevelsColIndex > 1 ? 1 : ( selectLevelsColIndex < 0 ? 0 : selectLevelsColIndex ) );
					if( selectLevelsColIndex == 0 )
					{
						if( myButton == Button.Play )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? MMA.playEng[1] : ( langIndex == 1 ? MMA.playBrPor[1] : MMA.playSpa[1] ) );
						}
						else if( myButton == Button.CutSceneToggle )
						{
							IGG.trCutSceneLabel.renderer.material.mainTexture = ( langIndex == 0 ? MMA.cutsceneEng[1] : ( langIndex == 1 ? MMA.cutsceneBrPor[1] : MMA.cutsceneSpa[1] ) );
							if( GlobalGameVariables.showCutScenes )
							{
								renderer.material.mainTexture = IGG.texBoxTickedBlur;
							}
							else if( !GlobalGameVariables.showCutScenes )
							{
								renderer.material.mainTexture = IGG.texBoxBlur;
							}
						}
						else if( myButton == Button.Back )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? MMA.backEng[1] : ( langIndex == 1 ? MMA.backBrPor[1] : MMA.backSpa[1] ) );
						}
						else if( myButton == Button.SelectDalia )
						{
							// Character boxes are drawn through IGG.trDaliaSelectionBox and
							// IGG.trJaneSelectionBox rather than this button's own renderer. When
							// unfocused, the box of the current choice (by bPlayAsDalia) is shown
							// blurred and the other box is deactivated, so only the chosen
							// character's box is visible.
							if( GlobalGameVariables.bPlayAsDalia )
							{
								IGG.trDaliaSelectionBox.renderer.material.mainTexture = IGG.texBoxBlur;
							}
							else
							{
								IGG.trDaliaSelectionBox.gameObject.SetActive( false );
							}
						}
						else if( myButton == Button.SelectJane )
						{
							if( !GlobalGameVariables.bPlayAsDalia )
							{
								IGG.trJaneSelectionBox.renderer.material.mainTexture = IGG.texBoxBlur;
							}
							else
							{
								IGG.trJaneSelectionBox.gameObject.SetActive( false );
							}
						}
						else if( myButton == Button.Lvl1 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl2 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl3 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl4 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl5 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl6 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl7 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl8 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl9 )
						{
							// Column 0 of row 2 selects Lvl9.
							GetComponent<LevelButtonNumber>().highlighted = true;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
							buttonSizeLevels();
							if( IC.attack1P1 || IC.attack1P2 )
							{
								levelButtonPress();
							}
						}
						else if( myButton == Button.Lvl10 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl11 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl12 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl13 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl14 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
					} // end third row index 0
					else if( selectLevelsColIndex == 1 )
					{	// third row index 1
						// Row 2, column 1 selects Lvl10. The Play, CutSceneToggle and Back buttons
						// are not assigned in this cell.
						if( myButton == Button.SelectDalia )
						{
							if( GlobalGameVariables.bPlayAsDalia )
							{
								IGG.trDaliaSelectionBox.renderer.material.mainTexture = IGG.texBoxBlur;
							}
							else
							{
								IGG.trDaliaSelectionBox.gameObject.SetActive( false );
							}
						}
						else if( myButton == Button.SelectJane )
						{
							if( !GlobalGameVariables.bPlayAsDalia )
							{
								IGG.trJaneSelectionBox.renderer.material.mainTexture = IGG.texBoxBlur;
							}
							else
							{
								IGG.trJaneSelectionBox.gameObject.SetActive( false );
							}
						}
						else if( myButton == Button.Lvl1 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl2 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl3 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl4 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl5 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl6 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl7 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl8 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl9 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl10 )
						{
							// Lvl10 is highlighted, sized and pressed on attack; moving down from
							// here reaches Lvl12 in row 3.
							GetComponent<LevelButtonNumber>().highlighted = true;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
							buttonSizeLevels();
							if( IC.attack1P1 || IC.attack1P2 )
							{
								levelButtonPress();
							}
						}
						else if( myButton == Button.Lvl11 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl12 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl13 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl14 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
					} // end third row index 1
				} // end third row highlighting
				else if( selectLevelsRowIndex == 3 )
				{	// fourth row
					// Row 3 is wider in a one-player game: columns 0..5, with the two character
					// boxes at 4 and 5. In a two-player game it stops at column 3 (Lvl14) and the
					// character cells cannot be reached.
					if( GlobalGameVariables.b2PlayerGame )
					{
						selectLevelsColIndex = ( selectLevelsColIndex > 3 ? 3 : ( selectLevelsColIndex < 0 ? 0 : selectLevelsColIndex ) );
					}
					else
					{
						selectLevelsColIndex = ( selectLevelsColIndex > 5 ? 5 : ( selectLevelsColIndex < 0 ? 0 : selectLevelsColIndex ) );
					}
					if( selectLevelsColIndex == 0 )
					{
						if( myButton == Button.Play )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? MMA.playEng[1] : ( langIndex == 1 ? MMA.playBrPor[1] : MMA.playSpa[1] ) );
						}
						else if( myButton == Button.CutSceneToggle )
						{
							IGG.trCutSceneLabel.renderer.material.mainTexture = ( langIndex == 0 ? MMA.cutsceneEng[1] : ( langIndex == 1 ? MMA.cutsceneBrPor[1] : MMA.cutsceneSpa[1] ) );
							if( GlobalGameVariables.showCutScenes )
							{
								renderer.material.mainTexture = IGG.texBoxTickedBlur;
							}
							else if( !GlobalGameVariables.showCutScenes )
							{
								renderer.material.mainTexture = IGG.texBoxBlur;
							}
						}
						else if( myButton == Button.Back )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? MMA.backEng[1] : ( langIndex == 1 ? MMA.backBrPor[1] : MMA.backSpa[1] ) );
						}
						else if( myButton == Button.SelectDalia )
						{
							if( GlobalGameVariables.bPlayAsDalia )
							{
								IGG.trDaliaSelectionBox.renderer.material.mainTexture = IGG.texBoxBlur;
							}
							else
							{
								IGG.trDaliaSelectionBox.gameObject.SetActive( false );
							}
						}
						else if( myButton == Button.SelectJane )
						{
							if( !GlobalGameVariables.bPlayAsDalia )
							{
								IGG.trJaneSelectionBox.renderer.material.mainTexture = IGG.texBoxBlur;
							}
							else
							{
								IGG.trJaneSelectionBox.gameObject.SetActive( false );
							}
						}
						else if( myButton == Button.Lvl1 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl2 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl3 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl4 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl5 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl6 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl7 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl8 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl9 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl10 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl11 )
						{
							// Column 0 of row 3 selects Lvl11.
							GetComponent<LevelButtonNumber>().highlighted = true;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
							buttonSizeLevels();
							if( IC.attack1P1 || IC.attack1P2 )
							{
								levelButtonPress();
							}
						}
						else if( myButton == Button.Lvl12 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl13 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl14 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
					} // end fourth row index 0
					else if( selectLevelsColIndex == 1 )
					{	// fourth row index 1
						// Row 3, column 1 selects Lvl12; the character boxes are not assigned in
						// this cell, so they keep their last state.
						if( myButton == Button.Play )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? MMA.playEng[1] : ( langIndex == 1 ? MMA.playBrPor[1] : MMA.playSpa[1] ) );
						}
						else if( myButton == Button.CutSceneToggle )
						{
							IGG.trCutSceneLabel.renderer.material.mainTexture = ( langIndex == 0 ? MMA.cutsceneEng[1] : ( langIndex == 1 ? MMA.cutsceneBrPor[1] : MMA.cutsceneSpa[1] ) );
							if( GlobalGameVariables.showCutScenes )
							{
								renderer.material.mainTexture = IGG.texBoxTickedBlur;
							}
							else if( !GlobalGameVariables.showCutScenes )
							{
								renderer.material.mainTexture = IGG.texBoxBlur;
							}
						}
						else if( myButton == Button.Back )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? MMA.backEng[1] : ( langIndex == 1 ? MMA.backBrPor[1] : MMA.backSpa[1] ) );
						}
						else if( myButton == Button.Lvl1 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl2 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl3 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl4 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl5 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl6 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl7 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl8 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl9 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl10 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl11 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl12 )
						{
							// Lvl12 is highlighted, sized and pressed on attack.
							GetComponent<LevelButtonNumber>().highlighted = true;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
							buttonSizeLevels();
							if( IC.attack1P1 || IC.attack1P2 )
							{
								levelButtonPress();
							}
						}
						else if( myButton == Button.Lvl13 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl14 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
					} // end fourth row index 1
					else if( selectLevelsColIndex == 2 )
					{	// fourth row index 2
						// Row 3, column 2 selects Lvl13.
						if( myButton == Button.Play )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? MMA.playEng[1] : ( langIndex == 1 ? MMA.playBrPor[1] : MMA.playSpa[1] ) );
						}
						else if( myButton == Button.CutSceneToggle )
						{
							IGG.trCutSceneLabel.renderer.material.mainTexture = ( langIndex == 0 ? MMA.cutsceneEng[1] : ( langIndex == 1 ? MMA.cutsceneBrPor[1] : MMA.cutsceneSpa[1] ) );
							if( GlobalGameVariables.showCutScenes )
							{
								renderer.material.mainTexture = IGG.texBoxTickedBlur;
							}
							else if( !GlobalGameVariables.showCutScenes )
							{
								renderer.material.mainTexture = IGG.texBoxBlur;
							}
						}
						else if( myButton == Button.Back )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? MMA.backEng[1] : ( langIndex == 1 ? MMA.backBrPor[1] : MMA.backSpa[1] ) );
						}
						else if( myButton == Button.Lvl1 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl2 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl3 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl4 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl5 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl6 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl7 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl8 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl9 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl10 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl11 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl12 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl13 )
						{
							GetComponent<LevelButtonNumber>().highlighted = true;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
							buttonSizeLevels();
							if( IC.attack1P1 || IC.attack1P2 )
							{
								levelButtonPress();
							}
						}
						else if( myButton == Button.Lvl14 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
					} // end fourth row index 2
					else if( selectLevelsColIndex == 3 )
					{	// fourth row index 3
						// Row 3, column 3 selects Lvl14, the last level cell; in a one-player game
						// a further right press reaches SelectDalia.
						if( myButton == Button.Play )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? MMA.playEng[1] : ( langIndex == 1 ? MMA.playBrPor[1] : MMA.playSpa[1] ) );
						}
						else if( myButton == Button.CutSceneToggle )
						{
							IGG.trCutSceneLabel.renderer.material.mainTexture = ( langIndex == 0 ? MMA.cutsceneEng[1] : ( langIndex == 1 ? MMA.cutsceneBrPor[1] : MMA.cutsceneSpa[1] ) );
							if( GlobalGameVariables.showCutScenes )
							{
								renderer.material.mainTexture = IGG.texBoxTickedBlur;
							}
							else if( !GlobalGameVariables.showCutScenes )
							{
								renderer.material.mainTexture = IGG.texBoxBlur;
							}
						}
						else if( myButton == Button.Back )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? MMA.backEng[1] : ( langIndex == 1 ? MMA.backBrPor[1] : MMA.backSpa[1] ) );
						}
						else if( myButton == Button.SelectDalia )
						{
							if( GlobalGameVariables.bPlayAsDalia )
							{
								IGG.trDaliaSelectionBox.renderer.material.mainTexture = IGG.texBoxBlur;
							}
							else
							{
								IGG.trDaliaSelectionBox.gameObject.SetActive( false );
							}
						}
						else if( myButton == Button.SelectJane )
						{
							if( !GlobalGameVariables.bPlayAsDalia )
							{
								IGG.trJaneSelectionBox.renderer.material.mainTexture = IGG.texBoxBlur;
							}
							else
							{
								IGG.trJaneSelectionBox.gameObject.SetActive( false );
							}
						}
						else if( myButton == Button.Lvl1 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl2 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl3 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl4 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl5 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl6 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl7 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl8 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl9 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl10 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl11 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl12 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl13 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl14 )
						{
							GetComponent<LevelButtonNumber>().highlighted = true;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
							buttonSizeLevels();
							if( IC.attack1P1 || IC.attack1P2 )
							{
								levelButtonPress();
							}
						}
					} // end fourth row index 3
					// The character cells exist only when b2PlayerGame is false, matching the
					// wider clamp chosen above.
					if( !GlobalGameVariables.b2PlayerGame )
					{
						if( selectLevelsColIndex == 4 )
						{	// fourth row index 4
							if( myButton == Button.Play )
							{
								renderer.material.mainTexture = ( langIndex == 0 ? MMA.playEng[1] : ( langIndex == 1 ? MMA.playBrPor[1] : MMA.playSpa[1] ) );
							}
							else if( myButton == Button.CutSceneToggle )
							{
								IGG.trCutSceneLabel.renderer.material.mainTexture = ( langIndex == 0 ? MMA.cutsceneEng[1] : ( langIndex == 1 ? MMA.cutsceneBrPor[1] : MMA.cutsceneSpa[1] ) );
								if( GlobalGameVariables.showCutScenes )
								{
									renderer.material.mainTexture = IGG.texBoxTickedBlur;
								}
								else if( !GlobalGameVariables.showCutScenes )
								{
									renderer.material.mainTexture = IGG.texBoxBlur;
								}
							}
							else if( myButton == Button.Back )
							{
								renderer.material.mainTexture = ( langIndex == 0 ? MMA.backEng[1] : ( langIndex == 1 ? MMA.backBrPor[1] : MMA.backSpa[1] ) );
							}
							else if( myButton == Button.SelectDalia )
							{
								// With SelectDalia focused its box is always active: plain texBox
								// when bPlayAsDalia is already set, and texBoxHighlight after
								// reactivating it when the other character is chosen. Confirming
								// on the Up flags sets bPlayAsDalia, and the textures show the
								// change on the next call.
								if( GlobalGameVariables.bPlayAsDalia )
								{
									IGG.trDaliaSelectionBox.renderer.material.mainTexture = IGG.texBox;
								}
								else
								{
									IGG.trDaliaSelectionBox.gameObject.SetActive( true );
									IGG.trDaliaSelectionBox.renderer.material.mainTexture = IGG.texBoxHighlight;
								}
								buttonSize();
								if( IC.attack1P1Up || IC.attack1P2Up )
								{
									InGameGUI.playSFXBtnPress();
									GlobalGameVariables.bPlayAsDalia = true;
								}
							}
							else if( myButton == Button.SelectJane )
							{
								// The SelectJane box keeps its unfocused rule while SelectDalia is
								// focused, so it is blurred only if it is the current choice and
								// deactivated otherwise.
								if( !GlobalGameVariables.bPlayAsDalia )
								{
									IGG.trJaneSelectionBox.renderer.material.mainTexture = IGG.texBoxBlur;
								}
								else
								{
									IGG.trJaneSelectionBox.gameObject.SetActive( false );
								}
							}
							else if( myButton == Button.Lvl1 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
							else if( myButton == Button.Lvl2 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
							else if( myButton == Button.Lvl3 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
							else if( myButton == Button.Lvl4 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
							else if( myButton == Button.Lvl5 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
							else if( myButton == Button.Lvl6 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
							else if( myButton == Button.Lvl7 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
							else if( myButton == Button.Lvl8 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
							else if( myButton == Button.Lvl9 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
							else if( myButton == Button.Lvl10 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
							else if( myButton == Button.Lvl11 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
							else if( myButton == Button.Lvl12 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
							else if( myButton == Button.Lvl13 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
							else if( myButton == Button.Lvl14 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
						} // end fourth row index 4
						else if( selectLevelsColIndex == 5 )
						{	// fourth row index 5
							if( myButton == Button.Play )
							{
								renderer.material.mainTexture = ( langIndex == 0 ? MMA.playEng[1] : ( langIndex == 1 ? MMA.playBrPor[1] : MMA.playSpa[1] ) );
							}
							else if( myButton == Button.CutSceneToggle )
							{
								IGG.trCutSceneLabel.renderer.material.mainTexture = ( langIndex == 0 ? MMA.cutsceneEng[1] : ( langIndex == 1 ? MMA.cutsceneBrPor[1] : MMA.cutsceneSpa[1] ) );
								if( GlobalGameVariables.showCutScenes )
								{
									renderer.material.mainTexture = IGG.texBoxTickedBlur;
								}
								else if( !GlobalGameVariables.showCutScenes )
								{
									renderer.material.mainTexture = IGG.texBoxBlur;
								}
							}
							else if( myButton == Button.Back )
							{
								renderer.material.mainTexture = ( langIndex == 0 ? MMA.backEng[1] : ( langIndex == 1 ? MMA.backBrPor[1] : MMA.backSpa[1] ) );
							}
							else if( myButton == Button.SelectDalia )
							{
								if( GlobalGameVariables.bPlayAsDalia )
								{
									IGG.trDaliaSelectionBox.renderer.material.mainTexture = IGG.texBoxBlur;
								}
								else
								{
									IGG.trDaliaSelectionBox.gameObject.SetActive( false );
								}
							}
							else if( myButton == Button.SelectJane )
							{
								// With SelectJane focused the box is always reactivated: texBox
								// when bPlayAsDalia is false, meaning this character is already
								// chosen, and texBoxHighlight when the other one is chosen.
								// Confirming on the Up flags clears bPlayAsDalia.
								if( !GlobalGameVariables.bPlayAsDalia )
								{
									IGG.trJaneSelectionBox.gameObject.SetActive( true );
									IGG.trJaneSelectionBox.renderer.material.mainTexture = IGG.texBox;
								}
								else
								{
									IGG.trJaneSelectionBox.gameObject.SetActive( true );
									IGG.trJaneSelectionBox.renderer.material.mainTexture = IGG.texBoxHighlight;
								}
								buttonSize();
								if( IC.attack1P1Up || IC.attack1P2Up )
								{
									InGameGUI.playSFXBtnPress();
									GlobalGameVariables.bPlayAsDalia = false;
								}
							}
							else if( myButton == Button.Lvl1 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
							else if( myButton == Button.Lvl2 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
							else if( myButton == Button.Lvl3 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
							else if( myButton == Button.Lvl4 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
							else if( myButton == Button.Lvl5 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
							else if( myButton == Button.Lvl6 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
							else if( myButton == Button.Lvl7 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
							else if( myButton == Button.Lvl8 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
							else if( myButton == Button.Lvl9 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
							else if( myButton == Button.Lvl10 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
							else if( myButton == Button.Lvl11 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
							else if( myButton == Button.Lvl12 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
							else if( myButton == Button.Lvl13 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
							else if( myButton == Button.Lvl14 )
							{
								GetComponent<LevelButtonNumber>().highlighted = false;
								GetComponent<LevelButtonNumber>().setLevelNumTextures();
							}
						} // end fourth index 5
					} // end fourth row highlight single player only mode
				} // end fourth row highlight
				else if( selectLevelsRowIndex == 4 )
				{	// fifth row
					// Row 4 holds Back (0), CutSceneToggle (1) and Play (2), clamped to 0..2.
					selectLevelsColIndex = ( selectLevelsColIndex > 2 ? 2 : ( selectLevelsColIndex < 0 ? 0 : selectLevelsColIndex ) );
					if( selectLevelsColIndex == 0 )
					{
						if( myButton == Button.Play )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? MMA.playEng[1] : ( langIndex == 1 ? MMA.playBrPor[1] : MMA.playSpa[1] ) );
						}
						else if( myButton == Button.CutSceneToggle )
						{
							IGG.trCutSceneLabel.renderer.material.mainTexture = ( langIndex == 0 ? MMA.cutsceneEng[1] : ( langIndex == 1 ? MMA.cutsceneBrPor[1] : MMA.cutsceneSpa[1] ) );
							if( GlobalGameVariables.showCutScenes )
							{
								renderer.material.mainTexture = IGG.texBoxTickedBlur;
							}
							else if( !GlobalGameVariables.showCutScenes )
							{
								renderer.material.mainTexture = IGG.texBoxBlur;
							}
						}
						else if( myButton == Button.Back )
						{
							// Back is drawn selected only here, at row 4 column 0. Confirming
							// returns to the main menu through the showMainMenu coroutine without
							// saving any selection.
							renderer.material.mainTexture = ( langIndex == 0 ? MMA.backEng[0] : ( langIndex == 1 ? MMA.backBrPor[0] : MMA.backSpa[0] ) );
							buttonSize();
							if( IC.attack1P1Up || IC.attack1P2Up )
							{
								StartCoroutine( showMainMenu() );
								InGameGUI.playSFXBtnPress();
							}
						}
						else if( myButton == Button.SelectDalia )
						{
							if( GlobalGameVariables.bPlayAsDalia )
							{
								IGG.trDaliaSelectionBox.renderer.material.mainTexture = IGG.texBoxBlur;
							}
							else
							{
								IGG.trDaliaSelectionBox.gameObject.SetActive( false );
							}
						}
						else if( myButton == Button.SelectJane )
						{
							if( !GlobalGameVariables.bPlayAsDalia )
							{
								IGG.trJaneSelectionBox.renderer.material.mainTexture = IGG.texBoxBlur;
							}
							else
							{
								IGG.trJaneSelectionBox.gameObject.SetActive( false );
							}
						}
						else if( myButton == Button.Lvl1 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl2 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl3 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl4 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl5 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl6 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl7 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl8 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl9 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl10 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl11 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl12 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl13 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl14 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
					} // end fifth row index 0
					else if( selectLevelsColIndex == 1 )
					{	// fifth row index 1
						if( myButton == Button.Play )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? MMA.playEng[1] : ( langIndex == 1 ? MMA.playBrPor[1] : MMA.playSpa[1] ) );
						}
						else if( myButton == Button.CutSceneToggle )
						{
							// The toggle label uses slot 0 only while the toggle is focused; every
							// other grid cell sets it to slot 1.
							IGG.trCutSceneLabel.renderer.material.mainTexture = ( langIndex == 0 ? MMA.cutsceneEng[0] : ( langIndex == 1 ? MMA.cutsceneBrPor[0] : MMA.cutsceneSpa[0] ) );
							if( GlobalGameVariables.showCutScenes )
							{
								renderer.material.mainTexture = IGG.texBoxTicked;
							}
							else if( !GlobalGameVariables.showCutScenes )
							{
								renderer.material.mainTexture = IGG.texBox;
							}
							// The box shows texBoxTicked or texBox according to showCutScenes
							// before any input is checked.
							buttonSize();
							if( IC.attack1P1Up || IC.attack1P2Up )
							{
								// After showCutScenes is flipped the box texture is set again at
								// once, so this same call already shows the new state instead of
								// the one drawn a moment earlier.
								GlobalGameVariables.showCutScenes = !GlobalGameVariables.showCutScenes;
								if( GlobalGameVariables.showCutScenes )
								{
									renderer.material.mainTexture = IGG.texBoxTicked;
								}
								else
								{
									renderer.material.mainTexture = IGG.texBox;
								}
								InGameGUI.playSFXBtnPress();
							}
						}
						else if( myButton == Button.Back )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? MMA.backEng[1] : ( langIndex == 1 ? MMA.backBrPor[1] : MMA.backSpa[1] ) );
						}
						else if( myButton == Button.SelectDalia )
						{
							if( GlobalGameVariables.bPlayAsDalia )
							{
								IGG.trDaliaSelectionBox.renderer.material.mainTexture = IGG.texBoxBlur;
							}
							else
							{
								IGG.trDaliaSelectionBox.gameObject.SetActive( false );
							}
						}
						else if( myButton == Button.SelectJane )
						{
							if( !GlobalGameVariables.bPlayAsDalia )
							{
								IGG.trJaneSelectionBox.renderer.material.mainTexture = IGG.texBoxBlur;
							}
							else
							{
								IGG.trJaneSelectionBox.gameObject.SetActive( false );
							}
						}
						else if( myButton == Button.Lvl1 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl2 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl3 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl4 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl5 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl6 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl7 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl8 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl9 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl10 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl11 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl12 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl13 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl14 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
					} // end fifth row index 1
					else if( selectLevelsColIndex == 2 )
					{	// fifth row index 2
						if( myButton == Button.Play )
						{
							// Play is drawn selected only at row 4 column 2, with its slot 0
							// texture and buttonSize().
							renderer.material.mainTexture = ( langIndex == 0 ? MMA.playEng[0] : ( langIndex == 1 ? MMA.playBrPor[0] : MMA.playSpa[0] ) );
							buttonSize();
							if( IC.attack1P1Up || IC.attack1P2Up )
							{
								// The character choice is saved before the scene changes. With
								// cut-scenes on, the Cut-Scene scene loads; otherwise the level
								// number in levelLoadFromMainMenu is turned into a scene name by
								// levelIntToString and that scene loads directly.
								GlobalGameVariables.SaveCharacterSelection();
								if( GlobalGameVariables.showCutScenes )
								{
									Application.LoadLevel( "Cut-Scene" );
								}
								else
								{
									Application.LoadLevel( GlobalGameVariables.levelIntToString( GlobalGameVariables.levelLoadFromMainMenu ) );
								}
							}
						}
						else if( myButton == Button.CutSceneToggle )
						{
							IGG.trCutSceneLabel.renderer.material.mainTexture = ( langIndex == 0 ? MMA.cutsceneEng[1] : ( langIndex == 1 ? MMA.cutsceneBrPor[1] : MMA.cutsceneSpa[1] ) );
							if( GlobalGameVariables.showCutScenes )
							{
								renderer.material.mainTexture = IGG.texBoxTickedBlur;
							}
							else if( !GlobalGameVariables.showCutScenes )
							{
								renderer.material.mainTexture = IGG.texBoxBlur;
							}
						}
						else if( myButton == Button.Back )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? MMA.backEng[1] : ( langIndex == 1 ? MMA.backBrPor[1] : MMA.backSpa[1] ) );
						}
						else if( myButton == Button.SelectDalia )
						{
							if( GlobalGameVariables.bPlayAsDalia )
							{
								IGG.trDaliaSelectionBox.renderer.material.mainTexture = IGG.texBoxBlur;
							}
							else
							{
								IGG.trDaliaSelectionBox.gameObject.SetActive( false );
							}
						}
						else if( myButton == Button.SelectJane )
						{
							if( !GlobalGameVariables.bPlayAsDalia )
							{
								IGG.trJaneSelectionBox.renderer.material.mainTexture = IGG.texBoxBlur;
							}
							else
							{
								IGG.trJaneSelectionBox.gameObject.SetActive( false );
							}
						}
						else if( myButton == Button.Lvl1 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl2 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl3 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl4 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl5 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl6 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl7 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl8 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl9 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl10 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl11 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl12 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl13 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
						else if( myButton == Button.Lvl14 )
						{
							GetComponent<LevelButtonNumber>().highlighted = false;
							GetComponent<LevelButtonNumber>().setLevelNumTextures();
						}
					}
					else
					{
						selectLevelsColIndex ++;
					} // end fifth row index 2
				} // end fifth row highlighting
			}
		}
		else
		{	//-------------------------------------------------------------------------------
			// 						GAME IS RUNNING
			//-------------------------------------------------------------------------------
			if( Application.loadedLevelName == "LanguageSelection" )
			{	// don't do these next things while language is being set
				// The language-selection scene has no menus handled here, so the method returns
				// without reading any input.
				return;
			}
			else
			{	// must be in a game level
				// Inside a level the pause menu takes priority over the game-over menu, which
				// takes priority over the post-game menu; when none of the three IGG flags is set,
				// this call does nothing.
				if( IGG.isPaused )
				{	//-------------------------------------------------------------------------------
					// 							PAUSE MENU
					//-------------------------------------------------------------------------------
					
					if( IC.crouchP1Down || IC.crouchP2Down )
					{
						// Down and up move through the pause entries and play the highlight sound,
						// with down winning over up in the same call.
						selectPauseMenuIndex ++;
						InGameGUI.playSFXBtnHighlight();
					}
					else if( IC.P1upDown || IC.P2upDown )
					{
						selectPauseMenuIndex --;
						InGameGUI.playSFXBtnHighlight();
					}
					
					// Pause entries wrap through 0..3: Continue (0), Retry (1), Chapter (2) and
					// Quit (3). The selected entry uses texture slot 0 and the others slot 1.
					selectPauseMenuIndex = ( selectPauseMenuIndex > 3 ? 0 : ( selectPauseMenuIndex < 0 ? 3 : selectPauseMenuIndex ) );
					
					if( selectPauseMenuIndex == 0 )
					{
						if( myButton == Button.Continue )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.texContinueEng[0] : ( langIndex == 1 ? IGG.texContinueBrPor[0] : IGG.texContinueSpa[0] ) );
							buttonSize();
							
							// Continue plays the press sound every time but unpauses only when
							// PCam.bothKO is false; otherwise the pause menu stays open.
							if( IC.attack1P1Up || IC.attack1P2Up )
							{
								InGameGUI.playSFXBtnPress();
								if( !PCam.bothKO )
								{
									IGG.isPaused = false;
								}
							}
						}
						else if( myButton == Button.Retry )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.texRetryEng[1] : ( langIndex == 1 ? IGG.texRetryBrPor[1] : IGG.texRetrySpa[1] ) );
						}
						else if( myButton == Button.Chapter )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.texChapterEng[1] : ( langIndex == 1 ? IGG.texChapterBrPor[1] : IGG.texChapterSpa[1] ) );
						}
						else if( myButton == Button.Quit )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.quitEng[1] : ( langIndex == 1 ? IGG.quitBrPor[1] : IGG.quitSpa[1] ) );
						}
					}
					else if( selectPauseMenuIndex == 1 )
					{	//retry level
						if( myButton == Button.Continue )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.texContinueEng[1] : ( langIndex == 1 ? IGG.texContinueBrPor[1] : IGG.texContinueSpa[1] ) );
						}
						else if( myButton == Button.Retry )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.texRetryEng[0] : ( langIndex == 1 ? IGG.texRetryBrPor[0] : IGG.texRetrySpa[0] ) );
							buttonSize();
							
							if( IC.attack1P1Up || IC.attack1P2Up )
							{
								InGameGUI.playSFXBtnPress();
								// Retry reads the current scene name, stamps timeFromLastLevelLoad
								// with Time.time and reloads that same scene by name.
								string curLevel = Application.loadedLevelName;
								GlobalGameVariables.timeFromLastLevelLoad = Time.time;
								Application.LoadLevel( curLevel );
							}
						}
						else if( myButton == Button.Chapter )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.texChapterEng[1] : ( langIndex == 1 ? IGG.texChapterBrPor[1] : IGG.texChapterSpa[1] ) );
						}
						else if( myButton == Button.Quit )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.quitEng[1] : ( langIndex == 1 ? IGG.quitBrPor[1] : IGG.quitSpa[1] ) );
						}
					}
					else if( selectPauseMenuIndex == 2 )
					{	// go to level selection of the main menu
						if( myButton == Button.Continue )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.texContinueEng[1] : ( langIndex == 1 ? IGG.texContinueBrPor[1] : IGG.texContinueSpa[1] ) );
						}
						else if( myButton == Button.Retry )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.texRetryEng[1] : ( langIndex == 1 ? IGG.texRetryBrPor[1] : IGG.texRetrySpa[1] ) );
						}
						else if( myButton == Button.Chapter )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.texChapterEng[0] : ( langIndex == 1 ? IGG.texChapterBrPor[0] : IGG.texChapterSpa[0] ) );
							buttonSize();
							
							if( IC.attack1P1Up || IC.attack1P2Up )
							{
								InGameGUI.playSFXBtnPress();
								// Chapter sets showLevelSelection and
								// MainMenu.snapLevelSelectionToView before loading MainMenu, so
								// both are already in place when the scene loads; the timestamp is
								// refreshed as for a retry.
								GlobalGameVariables.showLevelSelection = true;
								GlobalGameVariables.timeFromLastLevelLoad = Time.time;
								MainMenu.snapLevelSelectionToView = true;
								Application.LoadLevel( "MainMenu" );
							}
						}
						else if( myButton == Button.Quit )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.quitEng[1] : ( langIndex == 1 ? IGG.quitBrPor[1] : IGG.quitSpa[1] ) );
						}
					}
					else if( selectPauseMenuIndex == 3 )
					{	// Quit
						if( myButton == Button.Continue )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.texContinueEng[1] : ( langIndex == 1 ? IGG.texContinueBrPor[1] : IGG.texContinueSpa[1] ) );
						}
						else if( myButton == Button.Retry )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.texRetryEng[1] : ( langIndex == 1 ? IGG.texRetryBrPor[1] : IGG.texRetrySpa[1] ) );
						}
						else if( myButton == Button.Chapter )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.texChapterEng[1] : ( langIndex == 1 ? IGG.texChapterBrPor[1] : IGG.texChapterSpa[1] ) );
						}
						else if( myButton == Button.Quit )
						{
							// Quit is drawn selected with its IGG slot 0 texture and buttonSize().
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.quitEng[0] : ( langIndex == 1 ? IGG.quitBrPor[0] : IGG.quitSpa[0] ) );
							buttonSize();
							
							if( IC.attack1P1Up || IC.attack1P2Up )
							{
								InGameGUI.playSFXBtnPress();
								// Application.Quit ends a built player and is ignored in the Unity
								// editor.
								Application.Quit();
							}
						}
					}
				}
				else if( IGG.gameOverMenuEnabled )
				{	//-------------------------------------------------------------------------------
					// 							GAME OVER MENU
					//-------------------------------------------------------------------------------
					
					if( IC.crouchP1Down || IC.crouchP2Down )
					{
						// The game-over menu uses the same up and down input as the pause menu.
						selectGameOverMenuIndex ++;
						InGameGUI.playSFXBtnHighlight();
					}
					else if( IC.P1upDown || IC.P2upDown )
					{
						selectGameOverMenuIndex --;
						InGameGUI.playSFXBtnHighlight();
					}
					// Game-over entries wrap through 0..2: Retry (0), Chapter (1) and Quit (2);
					// there is no Continue entry on this menu.
					selectGameOverMenuIndex = ( selectGameOverMenuIndex > 2 ? 0 : ( selectGameOverMenuIndex < 0 ? 2 : selectGameOverMenuIndex ) );
					
					if( selectGameOverMenuIndex == 0 )
					{	// retry level
						if( myButton == Button.Retry )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.texRetryEng[0] : ( langIndex == 1 ? IGG.texRetryBrPor[0] : IGG.texRetrySpa[0] ) );
							buttonSize();
							
							if( IC.attack1P1Up || IC.attack1P2Up )
							{
								// Retry on game over stamps timeFromLastLevelLoad and reloads the
								// current scene by name, the same as the pause-menu retry.
								InGameGUI.playSFXBtnPress();
								string curLevel = Application.loadedLevelName;
								GlobalGameVariables.timeFromLastLevelLoad = Time.time;
								Application.LoadLevel( curLevel );
							}
						}
						else if( myButton == Button.Chapter )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.texChapterEng[1] : ( langIndex == 1 ? IGG.texChapterBrPor[1] : IGG.texChapterSpa[1] ) );
						}
						else if( myButton == Button.Quit )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.quitEng[1] : ( langIndex == 1 ? IGG.quitBrPor[1] : IGG.quitSpa[1] ) );
						}
					}
					else if( selectGameOverMenuIndex == 1 )
					{	// go to level selection of the main menu
						if( myButton == Button.Retry )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.texRetryEng[1] : ( langIndex == 1 ? IGG.texRetryBrPor[1] : IGG.texRetrySpa[1] ) );
						}
						else if( myButton == Button.Chapter )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.texChapterEng[0] : ( langIndex == 1 ? IGG.texChapterBrPor[0] : IGG.texChapterSpa[0] ) );
							buttonSize();
							
							if( IC.attack1P1Up || IC.attack1P2Up )
							{
								// Chapter on game over sets the same two level-selection flags and
								// timestamp before loading MainMenu.
								InGameGUI.playSFXBtnPress();
								GlobalGameVariables.showLevelSelection = true;
								GlobalGameVariables.timeFromLastLevelLoad = Time.time;
								MainMenu.snapLevelSelectionToView = true;
								Application.LoadLevel( "MainMenu" );
							}
						}
						else if( myButton == Button.Quit )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.quitEng[1] : ( langIndex == 1 ? IGG.quitBrPor[1] : IGG.quitSpa[1] ) );
						}
					}
					else if( selectGameOverMenuIndex == 2 )
					{	// Quit
						if( myButton == Button.Retry )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.texRetryEng[1] : ( langIndex == 1 ? IGG.texRetryBrPor[1] : IGG.texRetrySpa[1] ) );
						}
						else if( myButton == Button.Chapter )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.texChapterEng[1] : ( langIndex == 1 ? IGG.texChapterBrPor[1] : IGG.texChapterSpa[1] ) );
						}
						else if( myButton == Button.Quit )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.quitEng[0] : ( langIndex == 1 ? IGG.quitBrPor[0] : IGG.quitSpa[0] ) );
							buttonSize();
							
							if( IC.attack1P1Up || IC.attack1P2Up )
							{
								// Confirming Quit on the game-over menu plays the press sound and
								// calls Application.Quit.
								InGameGUI.playSFXBtnPress();
								Application.Quit();
							}
						}
					}
				}
				else if( IGG.postGameMenuEnabled )
				{	//-------------------------------------------------------------------------------
					// 							POST GAME MENU
					//-------------------------------------------------------------------------------
					
					if( IC.P1xRDown || IC.P2xRDown )
					{
						// The post-game menu is navigated with left and right instead of up and
						// down, using the Down flags so each press moves one entry.
						selectPostGameMenuIndex ++;
						InGameGUI.playSFXBtnHighlight();
					}
					else if( IC.P1xLDown || IC.P2xLDown )
					{
						selectPostGameMenuIndex --;
						InGameGUI.playSFXBtnHighlight();
					}
					// Post-game entries wrap through 0..2: Retry (0), Chapter (1) and Next (2).
					// From Next a right press gives 3, which becomes 0.
					selectPostGameMenuIndex = ( selectPostGameMenuIndex > 2 ? 0 : ( selectPostGameMenuIndex < 0 ? 2 : selectPostGameMenuIndex ) );
					
					if( selectPostGameMenuIndex == 0 )
					{	// retry level
						if( myButton == Button.Retry )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.texRetryEng[0] : ( langIndex == 1 ? IGG.texRetryBrPor[0] : IGG.texRetrySpa[0] ) );
							buttonSize();
							
							if( IC.attack1P1Up || IC.attack1P2Up )
							{
								InGameGUI.playSFXBtnPress();
								string curLevel = Application.loadedLevelName;
								GlobalGameVariables.timeFromLastLevelLoad = Time.time;
								// Retry after finishing a level reloads the current scene by name
								// after stamping timeFromLastLevelLoad.
								Application.LoadLevel( curLevel );
							}
						}
						else if( myButton == Button.Chapter )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.texChapterEng[1] : ( langIndex == 1 ? IGG.texChapterBrPor[1] : IGG.texChapterSpa[1] ) );
						}
						else if( myButton == Button.Next )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.texNextEng[1] : ( langIndex == 1 ? IGG.texNextBrPor[1] : IGG.texNextSpa[1] ) );
						}
					}
					else if( selectPostGameMenuIndex == 1 )
					{	// goto level select
						if( myButton == Button.Retry )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.texRetryEng[1] : ( langIndex == 1 ? IGG.texRetryBrPor[1] : IGG.texRetrySpa[1] ) );
						}
						else if( myButton == Button.Chapter )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.texChapterEng[0] : ( langIndex == 1 ? IGG.texChapterBrPor[0] : IGG.texChapterSpa[0] ) );
							buttonSize();
							
							if( IC.attack1P1Up || IC.attack1P2Up )
							{
								InGameGUI.playSFXBtnPress();
								// Chapter from the post-game menu sets showLevelSelection and
								// MainMenu.snapLevelSelectionToView and refreshes the timestamp
								// before loading MainMenu.
								GlobalGameVariables.showLevelSelection = true;
								GlobalGameVariables.timeFromLastLevelLoad = Time.time;
								MainMenu.snapLevelSelectionToView = true;
								Application.LoadLevel( "MainMenu" );
							}
						}
						else if( myButton == Button.Next )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.texNextEng[1] : ( langIndex == 1 ? IGG.texNextBrPor[1] : IGG.texNextSpa[1] ) );
						}
					}
					else if( selectPostGameMenuIndex == 2 )
					{	// Next level
						if( myButton == Button.Retry )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.texRetryEng[1] : ( langIndex == 1 ? IGG.texRetryBrPor[1] : IGG.texRetrySpa[1] ) );
						}
						else if( myButton == Button.Chapter )
						{
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.texChapterEng[1] : ( langIndex == 1 ? IGG.texChapterBrPor[1] : IGG.texChapterSpa[1] ) );
						}
						else if( myButton == Button.Next )
						{
							// Next is drawn selected with texNext slot 0 and buttonSize(); the
							// other two entries use slot 1.
							renderer.material.mainTexture = ( langIndex == 0 ? IGG.texNextEng[0] : ( langIndex == 1 ? IGG.texNextBrPor[0] : IGG.texNextSpa[0] ) );
							buttonSize();
							
							if( IC.attack1P1Up || IC.attack1P2Up )
							{
								InGameGUI.playSFXBtnPress();
								// Next sets LE.loadNextLevel before calling LE.startPostGame, so
								// the flag is already set when that call runs; the timestamp is
								// refreshed as for the other level loads.
								LE.loadNextLevel = true;
								GlobalGameVariables.timeFromLastLevelLoad = Time.time;
								LE.startPostGame();
							}
						}
					}
				}
			}
		}
	}
}
