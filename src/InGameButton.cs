/*
 * Drives one clickable button object in the menus or in game. Awake adds a collider and an audio
 * source if absent, finds the scene's controllers by object name (a smaller set in the
 * LanguageSelection scene), and sets the button's kind, scale and starting texture. LateUpdate
 * then runs every frame: it refreshes the highlight texture of the player control-binding boxes,
 * calls buttonKeySelect, sets the sound volume and forces the level buttons' scale. The mouse-over
 * and keyboard-active flags decide which texture a binding box shows.
 */
using UnityEngine;

[RequireComponent (typeof (BoxCollider))]

public partial class InGameButton : MonoBehaviour {

    public Button myButton;
    public OptionsArrow myArrow;
    [HideInInspector]
    public int[] level = new int[2];

    /// <summary>
    /// When true, a control-binding box shows the highlight texture; LateUpdate clears it whenever
    /// the input controller reports any key.
    /// </summary>
    private bool btnActive = false;
    private int langIndex;
    private Transform trCredits;
    private InGameGUI IGG;
    private PlayerCamera PCam;
    private InputController IC;
    private LevelEnd LE;
    private BoxCollider BC;
    private MainMenu MM;
    private PlayerController P1C, P2C;
    private GameSettings GS;
    private MainMenuAssets MMA;
    private LevelButtonNumber LBN;

    /// <summary>
    /// Applied as local scale to every button except Play and Level buttons.
    /// </summary>
    private Vector3 btnSize = new Vector3(0.3f, 0.3f, 0.3f);
    /// <summary>
    /// Captured at the end of Awake, after any btnSize scaling, so they hold the adjusted scale.
    /// </summary>
    private Vector3 defButtonScale, defBoxColliderSize;
    private float buttonPressedScale = 0.9f;
    private int selectLevelsColIndex = 2, selectLevelsRowIndex = 4, selectPostGameMenuIndex = 2;

    private bool mouseIsOver = false;
    public bool singlePlayerButton;
    private int selectMainMenuIndex = 0, selectOptionsIndex = 0, selectGraphicsIndex = 0;
    private int selectAudioIndex = 0, selectControlsIndex = 0, selectControlPlayerIndex = 0;
    private int selectPauseMenuIndex = 0, selectGameOverMenuIndex = 0;

    private void Awake()
    {
        // Maps the language to 0 for English, 1 for Brazilian Portuguese and 2 for any other
        // value.
        langIndex = GlobalGameVariables.selectedLanguage == GlobalGameVariables.Language.English ? 0 : GlobalGameVariables.selectedLanguage == GlobalGameVariables.Language.BrazilianPortuguese ? 1 : 2;

        // The collider must exist before BC is taken from transform.collider further down.
        if (transform.GetComponent<BoxCollider>() == null)
            gameObject.AddComponent<BoxCollider>();

        if (transform.GetComponent<AudioSource>() == null)
            gameObject.AddComponent<AudioSource>();

        // Keeps the hover sound from playing when the scene loads.
        audio.playOnAwake = false;

        // The LanguageSelection scene only has its own input controller, so IGG and the other game
        // references stay null there; Start and the arrow setup below skip IGG for that scene.
        if(Application.loadedLevelName != "LanguageSelection")
        {
            IGG = GameObject.Find("GameControllerObject").GetComponent<InGameGUI>();
            IC = GameObject.Find("GameControllerObject").GetComponent<InputController>();
            PCam = GameObject.Find("Main Camera").GetComponent<PlayerCamera>();
            LE = GameObject.Find("Level End").GetComponent<LevelEnd>();
            P1C = GameObject.Find("Player1ControllerObject").GetComponent<PlayerController>();
            P2C = GameObject.Find("Player2ControllerObject").GetComponent<PlayerController>();
            GS = GameObject.Find("GameControllerObject").GetComponent<GameSettings>();
        }
        else
        {
            IC = GameObject.Find("LanguageSelectionControllerObject").GetComponent<InputController>();
        }
        
        BC = (BoxCollider)transform.collider;
        
        if (Application.loadedLevelName == "MainMenu")
        {
            // Resolution arrows are hidden in the main menu by disabling their whole object.
            if(myArrow == OptionsArrow.Resolution_R || myArrow == OptionsArrow.Resolution_L )
            {
                gameObject.SetActive(false);
            }

            MM = GameObject.Find("MainMenuControllerObject").GetComponent<MainMenu>();
            MMA = GameObject.Find("MainMenuAssets").GetComponent<MainMenuAssets>();
            LBN = GetComponent<LevelButtonNumber>();
            trCredits = GameObject.Find("Main Camera/MMCam/MMGUI/CreditsMenu/Credits").transform;
        }

        // Because this runs before the scale check, an object named "Level Number" keeps its own
        // scale instead of taking btnSize.
        if (transform.name == "Level Number")
        {
            myButton = Button.Level;
        }

        if (myButton != Button.Play && myButton != Button.Level)
        {
            transform.localScale = btnSize;
        }

        // Only OptionsArrow buttons keep an arrow value; every other button is reset to NotArrow.
        if(myButton != Button.OptionsArrow)
        {
            myArrow = OptionsArrow.NotArrow;
        }
        else
        {
            if (Application.loadedLevelName != "LanguageSelection")
            {
                initArrowTextures();
            }
        }

        defButtonScale = transform.localScale;
        defBoxColliderSize = BC.size;

        initBoxTextures();
    }

    private Transform selectionBox()
    {
        return this.transform.Find("Selection");
    }

    private void Start()
    {
        if (Application.loadedLevelName == "MainMenu")
        {
            // Sets the texture of the shared static highlight object from LevelButtonArray, once
            // per button in the main menu.
            LevelButtonArray.highLight.renderer.material.mainTexture = IGG.texLevelHighlight;
        }

        if (Application.loadedLevelName != "LanguageSelection")
        {
            audio.clip = IGG.sfxBtnMouseEnter;
        }
    }

    private void LateUpdate()
    {
        if (IC.anyKey)
            btnActive = false;
        
        if (myButton == Button.P1_Throw || myButton == Button.P1_Jump || myButton == Button.P1_Left || myButton == Button.P1_Right || myButton == Button.P1_Crouch || myButton == Button.P1_Pause || myButton == Button.P1_Up
         || myButton == Button.P2_Throw || myButton == Button.P2_Jump || myButton == Button.P2_Left || myButton == Button.P2_Right || myButton == Button.P2_Crouch || myButton == Button.P2_Pause || myButton == Button.P2_Up)
        {
            // Priority is keyboard-active, then mouse over, then neither; for example, an active
            // box shows the highlight even while the mouse is over it.
            if (btnActive)                              renderer.material.mainTexture = IGG.texBoxHighlight;
            else if (mouseIsOver)                       renderer.material.mainTexture = IGG.texBox;
            else if (!mouseIsOver)                      renderer.material.mainTexture = IGG.texBoxBlur;
        }

        buttonKeySelect();

        // Maps the 0–9 setting onto 0–1: volSFX 9 gives 1.0 and 3 gives about 0.33. Multiplying by
        // 1.0f first keeps the division in floating point.
        audio.volume = 1.0f * GlobalGameVariables.volSFX / 9;

        // The fourteen level buttons are reset to scale 5 every frame, which overrides any other
        // scaling applied to them.
        if (myButton == Button.Lvl1 || myButton == Button.Lvl2 || myButton == Button.Lvl3 || myButton == Button.Lvl4 ||
            myButton == Button.Lvl5 || myButton == Button.Lvl6 || myButton == Button.Lvl7 || myButton == Button.Lvl8 ||
            myButton == Button.Lvl9 || myButton == Button.Lvl10 || myButton == Button.Lvl11 || myButton == Button.Lvl12 ||
            myButton == Button.Lvl13 || myButton == Button.Lvl14)
            transform.localScale = Vector3.one * 5;
    }

    private void initArrowTextures()
    {
        // Left arrows of each option row get the left-arrow texture and right arrows get the
        // right-arrow texture; NotArrow gets neither.
        if (myArrow == OptionsArrow.AA_L || myArrow == OptionsArrow.VSync_L || myArrow == OptionsArrow.Resolution_L || myArrow == OptionsArrow.FrameLimit_L || myArrow == OptionsArrow.MusicVol_L || myArrow == OptionsArrow.SFXVol_L)
        {
            transform.renderer.material.mainTexture = IGG.texLeftArrow;
        }
        else if (myArrow == OptionsArrow.AA_R || myArrow == OptionsArrow.VSync_R || myArrow == OptionsArrow.Resolution_R || myArrow == OptionsArrow.FrameLimit_R || myArrow == OptionsArrow.MusicVol_R || myArrow == OptionsArrow.SFXVol_R)
        {
            transform.renderer.material.mainTexture = IGG.texRightArrow;
        }
    }

    private void initBoxTextures()
    {
        // Only the FullScreen button is affected: it shows the ticked box if fullscreen is on when
        // the scene loads, and the plain box otherwise.
        if (myButton == Button.FullScreen)
        {
            if(GlobalGameVariables.fullscreen)
            {
                transform.renderer.material.mainTexture = IGG.texBoxTicked;
            }
            else
            {
                transform.renderer.material.mainTexture = IGG.texBox;
            }
        }
    }

    /// <summary>
    /// Read-only view of the hover flag for other components.
    /// </summary>
    public bool MouseIsOver
    {
        get { return mouseIsOver; }
    }
}
