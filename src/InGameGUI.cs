/*
 * Drives the in-game heads-up display, part of the main menu, and the end-of-level score tally,
 * mostly by swapping digit and label textures onto scene objects that it finds by hierarchy path.
 * Awake chooses which objects to look up from the loaded scene name and the selected language, and
 * it creates a shared AudioSource that the static button-sound methods use. In gameplay scenes,
 * Update runs pause, countdown, score displays and pickup icons every frame. After the
 * startPostGameDelay coroutine sets startPostGame, postGameCalculations moves bonus, items and
 * remaining seconds into the global scores step by step, and enablePostGameNavButtons then shows
 * the completion buttons and saves once. In the main menu, Update instead refreshes the option
 * digits and the character selection boxes, with state shared through GlobalGameVariables and the
 * controllers found in Awake.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Expects a fixed scene hierarchy, such as "Main Camera/GUI Camera/InGameGUI" and "MMGUI"; every
/// Find path below has to match it, and the digit logic assumes num holds ten textures in order 0
/// to 9.
/// </summary>
public class InGameGUI : MonoBehaviour {
	
    // Variables
    public Mesh meshGUI8x1;
	/// <summary>
	/// Awake copies the first two clips into static fields so the static play methods can reach
	/// them without an instance.
	/// </summary>
	public AudioClip sfxBtnHighLight, sfxBtnMouseEnter, sfxScoreUpdate;
	/// <summary>
	/// Point values: 5 per badge, 75 per hammer, 80 per boomerang, 60 per shield and 100 per bonus
	/// unit. Both the live preview in scoreAddController and the tally in postGameCalculations use
	/// them, so the preview always matches what the tally finally adds.
	/// </summary>
	private const int badgePoints = 5,
		hammerPoints = 75,
		boomerangPoints = 80,
		shieldPoints = 60,
		bonusPoints = 100;
	public Material matGUI;
	private ParticleSystem particleStars;
	private  Transform trPauseMenu;
	private Transform trGameOverMenu, trGameOver;
	private Transform trP1Score, trP2Score;
	private Transform trAddP1Score, trAddP2Score;
	private Transform trP1CurrLvlScore, trP2CurrLvlScore;
	private Transform trP1GUI, trP2GUI;
	/// <summary>
	/// Star particle copies spawned during the tally are put on this layer index.
	/// </summary>
	private const int inGameGUILayer = 14;
	private PlayerController P1C, P2C;
	private InputController IC;
	private PlayerCamera PCam;
	private MainMenuAssets MMA;
	/// <summary>
	/// 0 for English, 1 for Brazilian Portuguese, 2 for any other language; it indexes the
	/// per-language texture arrays and ternaries.
	/// </summary>
	private int langIndex;
	
	private GameObject sfxGO;
	/// <summary>
	/// Static so the static play methods work without an instance; each Awake replaces it, so the
	/// source from the most recent InGameGUI is the one used.
	/// </summary>
	private static AudioSource sfxGO_AS;
	private static AudioClip sfxBtnHl, sfxBtnPress;
	/// <summary>
	/// Scaled by volSFX/9 at play time: volSFX 9 gives 0.05, and volSFX 3 gives about 0.0167.
	/// </summary>
	private static float sfxBaseVol = 0.05f;
	
	/// <summary>
	/// Order matters here. langIndex has to be set before the init*Textures calls read it, and
	/// initPauseTextures assigns trInGameGUI, which the Find calls further down rely on.
	/// </summary>
	void Awake() {
		// Create AudioSource
		langIndex = GlobalGameVariables.selectedLanguage == GlobalGameVariables.Language.English 
			? 0 
			: (GlobalGameVariables.selectedLanguage == GlobalGameVariables.Language.BrazilianPortuguese
			   ? 1
			   : 2);
		// Outside cut-scenes the sound object is parented to the main camera, so the zero local
		// position below places it at the camera.
		sfxGO = new GameObject();
		if (Application.loadedLevelName != "Cut-Scene")
			sfxGO.transform.parent = GameObject.Find("Main Camera").transform;
				
		sfxGO.name = "SFX Object";
		sfxGO.transform.localPosition = Vector3.zero;
		sfxGO_AS = sfxGO.AddComponent<AudioSource>();
		sfxGO_AS.playOnAwake = false;
		sfxGO_AS.loop = false;
		// This first volume leaves out sfxBaseVol (volSFX 9 gives 1.0). The play methods overwrite
		// it with the scaled value before each clip plays.
		sfxGO_AS.volume = (1f * GlobalGameVariables.volSFX / 9f);
		sfxBtnHl = sfxBtnHighLight;
		// The press sound takes the mouse-enter clip.
		sfxBtnPress = sfxBtnMouseEnter;
		
		// The pickup particle system found here is the template that the tally clones when a
		// player's item count reaches zero.
		if (Application.loadedLevelName != "LanguageSelection")
			particleStars = GameObject.Find("Particles/Particles Pickup").particleSystem;
		if (Application.loadedLevelName != "Cut-Scene")
		{
			// MMA has to be found before initMainMenuTextures and initLevelTextures, because both
			// read its texture arrays.
			if (Application.loadedLevelName == "MainMenu") {
				MMA = GameObject.Find("MainMenuAssets").GetComponent<MainMenuAssets>();
			}
	        // initPauseTextures must stay first: it sets trInGameGUI, which initCompleteTextures
	        // uses.
	        initPauseTextures();
	        initCompleteTextures();
	        initMainMenuTextures();
	        initLevelTextures();
		}
        // Resets the level clock.
        GlobalGameVariables.timeFromLastLevelLoad = Time.time;
		GlobalGameVariables.UpdateTotalScores();
		// Zeroes the preview scores and arms the one-shot per-level checks that
		// postGameCalculations performs on its first step.
		P1AddScore = P2AddScore = 0;
		canResetP1CurrLvlScore = canResetP2CurrLvlScore = true;
		// The controllers are looked up in every scene except MainMenu, including cut-scenes; the
		// camera and HUD objects are looked up only in non-cut-scene levels.
		if (Application.loadedLevelName != "MainMenu") {
	        P1C = GameObject.Find("Player1ControllerObject").GetComponent<PlayerController>();
	        P2C = GameObject.Find("Player2ControllerObject").GetComponent<PlayerController>();
	        IC = GameObject.Find("GameControllerObject").GetComponent<InputController>();
			if (Application.loadedLevelName != "Cut-Scene") {
				PCam = GameObject.Find("Main Camera").GetComponent<PlayerCamera>();
				trP1GUI = GameObject.Find("Main Camera/GUI Camera/InGameGUI/Player1").transform;
				trP2GUI = GameObject.Find("Main Camera/GUI Camera/InGameGUI/Player2").transform;
				// In a single-player game one panel is shifted 10 units along the x axis: the
				// Player2 panel moves right when bPlayAsDalia is set, and otherwise the Player1
				// panel moves left.
				if (!GlobalGameVariables.b2PlayerGame)
				{
					Vector3 dist = Vector3.right * 10;
					if (GlobalGameVariables.bPlayAsDalia)
						trP2GUI.position += dist;
					else
						trP1GUI.position -= dist;
				}
				// Both menus start inactive. pauseController and gameOverController switch them on
				// later.
				trPauseMenu = trInGameGUI.Find("PauseMenuObject");
		        trPauseMenu.gameObject.SetActive(false);
		        trGameOverMenu = trInGameGUI.Find("GameOverMenuObject");
		        trGameOverMenu.gameObject.SetActive(false);
				trGameOver = trGameOverMenu.Find("gameover");
				// langIndex picks one of the three game-over textures.
				trGameOver.renderer.material.mainTexture = (langIndex == 0 ? texGameOver[0] : (langIndex == 1 ? texGameOver[1] : texGameOver[2]));
                // Each place-value object shows one num texture, so the countdown can show 0 to
                // 999.
                trTimer = trInGameGUI.Find("Timer").transform;
                trSeconds1s = trTimer.Find("Seconds1s");
                trSeconds10s = trTimer.Find("Seconds10s");
                trSeconds100s = trTimer.Find("Seconds100s");
				trP1Score = trInGameGUI.Find("Player1/Score");
				trP2Score = trInGameGUI.Find("Player2/Score");
				// Every score readout has five place-value objects, so any shown value is
				// effectively taken mod 100000.
				trP1Score1s = trP1Score.Find("1s");
		        trP1Score10s = trP1Score.Find("10s");
		        trP1Score100s = trP1Score.Find("100s");
				trP1Score1000s = trP1Score.Find("1000s");
				trP1Score10000s = trP1Score.Find("10000s");
				trP2Score1s = trP2Score.Find("1s");
		        trP2Score10s = trP2Score.Find("10s");
		        trP2Score100s = trP2Score.Find("100s");
				trP2Score1000s = trP2Score.Find("1000s");
				trP2Score10000s = trP2Score.Find("10000s");
				trAddP1Score = trInGameGUI.Find("Player1/AddToScore");
				trAddP2Score = trInGameGUI.Find("Player2/AddToScore");
				trAddP1Score1s = trAddP1Score.Find("1s");
				trAddP1Score10s = trAddP1Score.Find("10s");
				trAddP1Score100s = trAddP1Score.Find("100s");
				trAddP1Score1000s = trAddP1Score.Find("1000s");
				trAddP1Score10000s = trAddP1Score.Find("10000s");
				trAddP2Score1s = trAddP2Score.Find("1s");
				trAddP2Score10s = trAddP2Score.Find("10s");
				trAddP2Score100s = trAddP2Score.Find("100s");
				trAddP2Score1000s = trAddP2Score.Find("1000s");
				trAddP2Score10000s = trAddP2Score.Find("10000s");
				// This object shows the preview's sign texture, which scorePlusMinusSign sets.
				trAddP1Plus = trAddP1Score.Find("PlusScaler/Plus");
				trAddP2Plus = trAddP2Score.Find("PlusScaler/Plus");
				trP1CurrLvlScore = trInGameGUI.Find("Player1/Level Score");
				trP2CurrLvlScore = trInGameGUI.Find("Player2/Level Score");
				trP1CurrLvlScore1s = trP1CurrLvlScore.Find("1s");
		        trP1CurrLvlScore10s = trP1CurrLvlScore.Find("10s");
		        trP1CurrLvlScore100s = trP1CurrLvlScore.Find("100s");
				trP1CurrLvlScore1000s = trP1CurrLvlScore.Find("1000s");
				trP1CurrLvlScore10000s = trP1CurrLvlScore.Find("10000s");
				trP2CurrLvlScore1s = trP2CurrLvlScore.Find("1s");
		        trP2CurrLvlScore10s = trP2CurrLvlScore.Find("10s");
		        trP2CurrLvlScore100s = trP2CurrLvlScore.Find("100s");
				trP2CurrLvlScore1000s = trP2CurrLvlScore.Find("1000s");
				trP2CurrLvlScore10000s = trP2CurrLvlScore.Find("10000s");
				// The badge and projectile counts each have a single digit object, so they index
				// num directly with the count.
				trP1Badges = trInGameGUI.Find("Player1/NumberOfBadgesScaler/NumberOfBadges");
				trP1Projectiles = trInGameGUI.Find("Player1/NumberOfProjectiles");
				trP2Badges = trInGameGUI.Find("Player2/NumberOfBadgesScaler/NumberOfBadges");
				trP2Projectiles = trInGameGUI.Find("Player2/NumberOfProjectiles");
				trP1Hammer = trInGameGUI.Find("Player1/Equip/pickups/hammer");
				trP1Boomerang = trInGameGUI.Find("Player1/Equip/pickups/boomerang");
				trP1Shield = trInGameGUI.Find("Player1/Equip/pickups/shield");
				trP1ShieldGlow = trP1Shield.Find("Shield Glow");
				trP2Hammer = trInGameGUI.Find("Player2/Equip/pickups/hammer");
				trP2Boomerang = trInGameGUI.Find("Player2/Equip/pickups/boomerang");
				trP2Shield = trInGameGUI.Find("Player2/Equip/pickups/shield");
				trP2ShieldGlow = trP2Shield.Find("Shield Glow");
				// These single-digit objects are given the shared matGUI material before their
				// textures are swapped each frame.
				trSeconds1s.renderer.material = matGUI;
				trSeconds10s.renderer.material = matGUI;
				trSeconds100s.renderer.material = matGUI;
				trP1Badges.renderer.material = matGUI;
				trP1Projectiles.renderer.material = matGUI;
				trP2Badges.renderer.material = matGUI;
				trP2Projectiles.renderer.material = matGUI;
			}
		}
    }
	
	/// <summary>
	/// Plays only when the shared source is idle, so a highlight never cuts off a sound that is
	/// already playing. Volume is recomputed on every call, so a changed volSFX takes effect right
	/// away; for example, volSFX 6 gives 0.05*6/9 ≈ 0.033.
	/// </summary>
	public static void playSFXBtnHighlight() {
		if (!sfxGO_AS.isPlaying)
		{
			sfxGO_AS.volume = sfxBaseVol * GlobalGameVariables.volSFX / 9f;
			sfxGO_AS.clip = sfxBtnHl;
			sfxGO_AS.Play();
		}
	}
	/// <summary>
	/// Same idle check and volume formula as the highlight, but plays the press clip.
	/// </summary>
	public static void playSFXBtnPress() {
		if (!sfxGO_AS.isPlaying)
		{
			sfxGO_AS.volume = sfxBaseVol * GlobalGameVariables.volSFX / 9f;
			sfxGO_AS.clip = sfxBtnPress;
			sfxGO_AS.Play();
		}
	}
	
    // Update is called once per frame
    void Update() {
        // Gameplay scenes other than cut-scenes run the HUD. MainMenu and SplashScreen run the
        // options refresh in the else branch, and cut-scenes do neither.
        if (Application.loadedLevelName != "MainMenu" && Application.loadedLevelName != "SplashScreen") {
			if (Application.loadedLevelName != "Cut-Scene") {
		        // pauseController runs first so timeScale is set for this frame. timerController
		        // must run before scoreAddController, because the preview reads lastTime, which
		        // timer() writes.
		        pauseController();
		        timerController();
		        scoreController();
				scoreAddController();
				scoreCurrLevelController();
		        pickupCount();
		        // The condition reduces to startPostGame && (P1 not KO || P2 not KO): the tally
		        // runs while at least one player survives.
		        if ((startPostGame && P1C.myState != PlayerController.PlayerState.KO) || (startPostGame && P2C.myState != PlayerController.PlayerState.KO)) {
					if (Application.loadedLevelName == "Act4_Puzzle4")
						GlobalGameVariables.gameHasBeenCompleted = true;
		            // Called every frame, but it only advances when playTime enters a new
		            // 0.05-second step.
		            postGameCalculations();
		            PCam.playVictoryMusic = true;
		        } else {
					// Outside the tally, the sign icon is refreshed, and the tick sound plays
					// unless the game-over menu is already showing.
					scorePlusMinusSign();
					if (!gameOverMenuEnabled)
						timerSound();
                    // While both players are KO and no tally has started, each frame hides the
                    // post-game object and starts another coroutine. Every coroutine does the same
                    // thing after the delay, so the extra ones only set the same menu state again.
                    if (PCam.bothKO && !startPostGame) {
						LevelEnd.trPostGame.gameObject.SetActive(false);
                        StartCoroutine(gameOverController());
					}
				}
		        // Runs every gameplay frame. It hides the completion buttons until the tally flags
		        // show that the relevant players are finished.
		        enablePostGameNavButtons();
			}
        } else {
			// The anti-aliasing and vsync settings index num directly, so they are expected to be
			// 0 to 9.
			trAA_Num.renderer.material.mainTexture = num[GlobalGameVariables.antiAliasing];
			trVSync_Num.renderer.material.mainTexture = num[GlobalGameVariables.vSync];
			// Five digits per dimension, taken by dividing and then mod 10; a width of 1920 gives
			// 0, 2, 9, 1, 0 from the ones place up to the ten-thousands place.
			trResoW1s.renderer.material.mainTexture = num[Screen.currentResolution.width % 10];
			trResoW10s.renderer.material.mainTexture = num[(Screen.currentResolution.width / 10) % 10];
			trResoW100s.renderer.material.mainTexture = num[(Screen.currentResolution.width / 100) % 10];
			trResoW1000s.renderer.material.mainTexture = num[(Screen.currentResolution.width / 1000) % 10];
			trResoW10000s.renderer.material.mainTexture = num[(Screen.currentResolution.width / 10000) % 10];
			trResoH1s.renderer.material.mainTexture = num[Screen.currentResolution.height % 10];
			trResoH10s.renderer.material.mainTexture = num[(Screen.currentResolution.height / 10) % 10];
			trResoH100s.renderer.material.mainTexture = num[(Screen.currentResolution.height / 100) % 10];
			trResoH1000s.renderer.material.mainTexture = num[(Screen.currentResolution.height / 1000) % 10];
			trResoH10000s.renderer.material.mainTexture = num[(Screen.currentResolution.height / 10000) % 10];
			// Only the tens and hundreds of the frame limit are updated; the ones digit stays
			// num[0] from init. A target of 60 shows 0, 6, 0.
			trNum10.renderer.material.mainTexture = num[(Application.targetFrameRate / 10) % 10];
			trNum100.renderer.material.mainTexture = num[(Application.targetFrameRate / 100) % 10];
			// Volumes show a single digit, taken mod 10.
			trMusicVolNum.renderer.material.mainTexture = num[GlobalGameVariables.volMusic % 10];
			trSFXVolNum.renderer.material.mainTexture = num[GlobalGameVariables.volSFX % 10];
			playerSelectUpdate();
		}
    }
    
	// Variables
    public Texture2D[] num = new Texture2D[10];
    public Texture2D[] sym = new Texture2D[4];
    private Transform trInGameGUI, trTimer,
		trSeconds1s, trSeconds10s, trSeconds100s;
	private int oldTime;
	/// <summary>
	/// Holds the hundreds, tens and ones of the last countdown shown before the tally. It is frozen
	/// once startPostGame is set, which keeps timeToAddToScore constant while the tally counts
	/// seconds off it.
	/// </summary>
	private int[] lastTime = new int[3];
	/// <summary>
	/// timerSound ticks once per whole second while 15 or fewer seconds remain.
	/// </summary>
	private int playTimerSoundThreshold = 15;
    private Transform trP1Score1s, trP1Score10s, trP1Score100s, trP1Score1000s, trP1Score10000s,
        trP2Score1s, trP2Score10s, trP2Score100s, trP2Score1000s, trP2Score10000s,
		trAddP1Plus, trAddP2Plus,
        trAddP1Score1s, trAddP1Score10s, trAddP1Score100s, trAddP1Score1000s, trAddP1Score10000s,
        trAddP2Score1s, trAddP2Score10s, trAddP2Score100s, trAddP2Score1000s, trAddP2Score10000s;
	/// <summary>
	/// Once a player skips the time tally, this forces their preview to show 0.
	/// </summary>
	private bool resetP1AddScore, resetP2AddScore;
	/// <summary>
	/// Live preview of what the level would add for each player; scorePlusMinusSign compares it
	/// with the stored level score.
	/// </summary>
	private int P1AddScore, P2AddScore;

    private Transform trP1CurrLvlScore1s, trP1CurrLvlScore10s, trP1CurrLvlScore100s, trP1CurrLvlScore1000s, trP1CurrLvlScore10000s,
        trP2CurrLvlScore1s, trP2CurrLvlScore10s, trP2CurrLvlScore100s, trP2CurrLvlScore1000s, trP2CurrLvlScore10000s;

    private Transform trP1Badges, trP2Badges, trP1Projectiles, trP2Projectiles, 
        trP1Hammer, trP1Boomerang, trP1Shield, trP1ShieldGlow,
        trP2Hammer, trP2Boomerang, trP2Shield, trP2ShieldGlow;
	/// <summary>
	/// playTime is the remaining seconds of the countdown. It keeps decreasing after it reaches
	/// zero, which is what keeps the tally's 0.05-second steps changing.
	/// </summary>
	public float playTime, timeSeconds, timeMinutes, timeHours;
	public int seconds, minutes, hours;
	private float seconds1s, seconds10s, seconds100s;
	/// <summary>
	/// Set once both players are KO. It freezes the countdown display and blocks pause toggling,
	/// and nothing here clears it.
	/// </summary>
	public bool stopTimer;

    /// <summary>
    /// Writes three digit textures; each argument must be 0 to 9. Before the tally it also records
    /// them in lastTime. During the tally it only changes the display, so the score step can show
    /// remaining seconds without touching lastTime. The returned array is lastTime itself.
    /// </summary>
    private int[] timer(int Seconds100s, int Seconds10s, int Seconds1s) {
        trSeconds1s.renderer.material.mainTexture = num[Seconds1s];
        trSeconds10s.renderer.material.mainTexture = num[Seconds10s];
        trSeconds100s.renderer.material.mainTexture = num[Seconds100s];
		if (!startPostGame) {
			lastTime[0] = Seconds100s;
			lastTime[1] = Seconds10s;
			lastTime[2] = Seconds1s;
		}
		return lastTime;
    }
	/// <summary>
	/// Plays a tick when the whole-second part of playTime changes inside the last 15 seconds.
	/// Going from 14.9 to 14.1 keeps oldTime at 14 and stays silent; dropping to 13.99 plays once.
	/// No tick plays after the post-game delay has started or when both players are KO.
	/// </summary>
	private void timerSound() {
		if (playTime <= playTimerSoundThreshold && playTime > 0) {
			if ((int)playTime != oldTime) {
				if (!startedPostGameDelay && !PCam.bothKO)
					PCam.playSound(sfxBtnPress);
			}
			oldTime = (int)playTime;
		}
	}
	
	/// <summary>
	/// Shows the global running totals as five digits each; a score of 12345 gives 5, 4, 3, 2, 1
	/// from the ones place up.
	/// </summary>
	private void scoreController() {
        trP1Score1s.renderer.material.mainTexture = num[GlobalGameVariables.nP1Score % 10];
        trP1Score10s.renderer.material.mainTexture = num[(GlobalGameVariables.nP1Score / 10) % 10];
        trP1Score100s.renderer.material.mainTexture = num[(GlobalGameVariables.nP1Score / 100) % 10];
        trP1Score1000s.renderer.material.mainTexture = num[(GlobalGameVariables.nP1Score / 1000) % 10];
        trP1Score10000s.renderer.material.mainTexture = num[(GlobalGameVariables.nP1Score / 10000) % 10];
        trP2Score1s.renderer.material.mainTexture = num[GlobalGameVariables.nP2Score % 10];
        trP2Score10s.renderer.material.mainTexture = num[(GlobalGameVariables.nP2Score / 10) % 10];
        trP2Score100s.renderer.material.mainTexture = num[(GlobalGameVariables.nP2Score / 100) % 10];
        trP2Score1000s.renderer.material.mainTexture = num[(GlobalGameVariables.nP2Score / 1000) % 10];
        trP2Score10000s.renderer.material.mainTexture = num[(GlobalGameVariables.nP2Score / 10000) % 10];
	}
	/// <summary>
	/// Preview = remaining seconds − seconds already tallied + item and bonus points. With 42
	/// seconds left, 3 badges and 1 hammer: 42 + 15 + 75 = 132. During the tally, items are
	/// decremented and the offset rises, so the preview shrinks toward 0 as points move into the
	/// global score. Both players share one timer value.
	/// </summary>
	private void scoreAddController() {
        int P1BadgeScore = P1C.numOfBadges * badgePoints;
        int P1BoomerangScore = P1C.numOfBoomerangs * boomerangPoints;
        int P1HammerScore = P1C.numOfHammers * hammerPoints;
        int P1ShieldScore = P1C.numOfShields * shieldPoints;
        int P1BonusScore = P1C.bonusScore * bonusPoints;
        P1AddScore = timeToAddToScore() - nP1ScoreOffset + P1BadgeScore + P1BoomerangScore + P1HammerScore + P1ShieldScore + P1BonusScore;
        int P2BadgeScore = P2C.numOfBadges * badgePoints;
        int P2BoomerangScore = P2C.numOfBoomerangs * boomerangPoints;
        int P2HammerScore = P2C.numOfHammers * hammerPoints;
        int P2ShieldScore = P2C.numOfShields * shieldPoints;
        int P2BonusScore = P2C.bonusScore * bonusPoints;
        P2AddScore = timeToAddToScore() - nP2ScoreOffset + P2BadgeScore + P2BoomerangScore + P2HammerScore + P2ShieldScore + P2BonusScore;
		// The preview is clamped to 0 when it is negative, after the player skipped the tally, or
		// when the camera marks that player KO.
		if (P1AddScore < 0 || resetP1AddScore || PCam.P1KO)
			P1AddScore = 0;
		if (P2AddScore < 0 || resetP2AddScore || PCam.P2KO)
			P2AddScore = 0;
        trAddP1Score1s.renderer.material.mainTexture = num[P1AddScore % 10];
        trAddP1Score10s.renderer.material.mainTexture = num[(P1AddScore / 10) % 10];
        trAddP1Score100s.renderer.material.mainTexture = num[(P1AddScore / 100) % 10];
        trAddP1Score1000s.renderer.material.mainTexture = num[(P1AddScore / 1000) % 10];
        trAddP1Score10000s.renderer.material.mainTexture = num[(P1AddScore / 10000) % 10];
        trAddP2Score1s.renderer.material.mainTexture = num[P2AddScore % 10];
        trAddP2Score10s.renderer.material.mainTexture = num[(P2AddScore / 10) % 10];
        trAddP2Score100s.renderer.material.mainTexture = num[(P2AddScore / 100) % 10];
        trAddP2Score1000s.renderer.material.mainTexture = num[(P2AddScore / 1000) % 10];
        trAddP2Score10000s.renderer.material.mainTexture = num[(P2AddScore / 10000) % 10];
	}
	/// <summary>
	/// Compares each preview with the stored score for this level's index. A lower preview shows
	/// sym[1], a higher one shows sym[0], and an equal one hides the sign. Two-player games use
	/// separate P1 and P2 arrays; single-player games compare both previews with
	/// onePlayerGameScores.
	/// </summary>
	private void scorePlusMinusSign() {
		if (GlobalGameVariables.b2PlayerGame)
		{
			if (P1AddScore < GlobalGameVariables.twoPlayerP1GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)]) {
				trAddP1Plus.gameObject.SetActive(true);
				trAddP1Plus.renderer.material.mainTexture = sym[1];
			} else if (P1AddScore > GlobalGameVariables.twoPlayerP1GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)]) {
				trAddP1Plus.gameObject.SetActive(true);
				trAddP1Plus.renderer.material.mainTexture = sym[0];
			} else {
				trAddP1Plus.gameObject.SetActive(false);
				trAddP1Plus.renderer.material.mainTexture = sym[1];
			}
			if (P2AddScore < GlobalGameVariables.twoPlayerP2GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)]) {
				trAddP2Plus.gameObject.SetActive(true);
				trAddP2Plus.renderer.material.mainTexture = sym[1];
			} else if (P2AddScore > GlobalGameVariables.twoPlayerP2GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)]) {
				trAddP2Plus.gameObject.SetActive(true);
				trAddP2Plus.renderer.material.mainTexture = sym[0];
			} else {
				trAddP2Plus.gameObject.SetActive(false);
				trAddP2Plus.renderer.material.mainTexture = sym[1];
			}
		}
		else
		{
			if (P1AddScore < GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)]) {
				trAddP1Plus.gameObject.SetActive(true);
				trAddP1Plus.renderer.material.mainTexture = sym[1];
			} else if (P1AddScore > GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)]) {
				trAddP1Plus.gameObject.SetActive(true);
				trAddP1Plus.renderer.material.mainTexture = sym[0];
			} else {
				trAddP1Plus.gameObject.SetActive(false);
				trAddP1Plus.renderer.material.mainTexture = sym[1];
			}
			if (P2AddScore < GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)]){
				trAddP2Plus.gameObject.SetActive(true);
				trAddP2Plus.renderer.material.mainTexture = sym[1];
			} else if (P2AddScore > GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)]) {
				trAddP2Plus.gameObject.SetActive(true);
				trAddP2Plus.renderer.material.mainTexture = sym[0];
			} else {
				trAddP2Plus.gameObject.SetActive(false);
				trAddP2Plus.renderer.material.mainTexture = sym[1];
			}
		}
	}
    /// <summary>
    /// Shows each player's stored score for the current level. In a single-player game both panels
    /// read onePlayerGameScores, so both show the same value.
    /// </summary>
    private void scoreCurrLevelController() {
		if (GlobalGameVariables.b2PlayerGame)
		{
	        trP1CurrLvlScore1s.renderer.material.mainTexture = num[GlobalGameVariables.twoPlayerP1GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] % 10];
	        trP1CurrLvlScore10s.renderer.material.mainTexture = num[(GlobalGameVariables.twoPlayerP1GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] / 10) % 10];
	        trP1CurrLvlScore100s.renderer.material.mainTexture = num[(GlobalGameVariables.twoPlayerP1GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] / 100) % 10];
	        trP1CurrLvlScore1000s.renderer.material.mainTexture = num[(GlobalGameVariables.twoPlayerP1GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] / 1000) % 10];
	        trP1CurrLvlScore10000s.renderer.material.mainTexture = num[(GlobalGameVariables.twoPlayerP1GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] / 10000) % 10];
	        trP2CurrLvlScore1s.renderer.material.mainTexture = num[GlobalGameVariables.twoPlayerP2GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] % 10];
	        trP2CurrLvlScore10s.renderer.material.mainTexture = num[(GlobalGameVariables.twoPlayerP2GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] / 10) % 10];
	        trP2CurrLvlScore100s.renderer.material.mainTexture = num[(GlobalGameVariables.twoPlayerP2GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] / 100) % 10];
	        trP2CurrLvlScore1000s.renderer.material.mainTexture = num[(GlobalGameVariables.twoPlayerP2GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] / 1000) % 10];
	        trP2CurrLvlScore10000s.renderer.material.mainTexture = num[(GlobalGameVariables.twoPlayerP2GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] / 10000) % 10];
		}
		else
		{
	        trP1CurrLvlScore1s.renderer.material.mainTexture = num[GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] % 10];
	        trP1CurrLvlScore10s.renderer.material.mainTexture = num[(GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] / 10) % 10];
	        trP1CurrLvlScore100s.renderer.material.mainTexture = num[(GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] / 100) % 10];
	        trP1CurrLvlScore1000s.renderer.material.mainTexture = num[(GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] / 1000) % 10];
	        trP1CurrLvlScore10000s.renderer.material.mainTexture = num[(GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] / 10000) % 10];
	        trP2CurrLvlScore1s.renderer.material.mainTexture = num[GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] % 10];
	        trP2CurrLvlScore10s.renderer.material.mainTexture = num[(GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] / 10) % 10];
	        trP2CurrLvlScore100s.renderer.material.mainTexture = num[(GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] / 100) % 10];
	        trP2CurrLvlScore1000s.renderer.material.mainTexture = num[(GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] / 1000) % 10];
	        trP2CurrLvlScore10000s.renderer.material.mainTexture = num[(GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] / 10000) % 10];
		}
	}

    /// <summary>
    /// convertBadgesEquip runs before the counts are read, so the icons reflect any conversion it
    /// makes. The badge count indexes num directly, so it must stay 0 to 9.
    /// </summary>
    private void pickupCount() {
        P1C.convertBadgesEquip();
        P2C.convertBadgesEquip();
        trP1Badges.renderer.material.mainTexture = num[P1C.numOfBadges];
        trP2Badges.renderer.material.mainTexture = num[P2C.numOfBadges];
        playerProjectiles(P1C.numOfBoomerangs, P1C.numOfHammers, P1C.numOfShields, trP1Projectiles, trP1Hammer, trP1Boomerang, trP1Shield, trP1ShieldGlow);
        playerProjectiles(P2C.numOfBoomerangs, P2C.numOfHammers, P2C.numOfShields, trP2Projectiles, trP2Hammer, trP2Boomerang, trP2Shield, trP2ShieldGlow);
    }
    /// <summary>
    /// Shows a single item icon with its count, in priority order boomerang, then hammer, then
    /// shield; the shield glow is visible only with the shield. For example, 0 boomerangs, 2
    /// hammers and 1 shield shows the hammer icon with 2. With no items, every renderer is hidden.
    /// </summary>
    void playerProjectiles(int NumOfBoomerangs, int NumOfHammers, int NumOfShields, Transform ProjectileGUIObject, Transform HammerGUIObject, Transform BoomerangGUIObject, Transform ShieldGUIObject, Transform ShieldGUIGlowObject) {
        if (NumOfBoomerangs > 0) {
            ShieldGUIObject.renderer.enabled = false;
            ShieldGUIGlowObject.renderer.enabled = false;
            HammerGUIObject.renderer.enabled = false;
            BoomerangGUIObject.renderer.enabled = true;
            ProjectileGUIObject.renderer.enabled = true;
            ProjectileGUIObject.renderer.material.mainTexture = num[NumOfBoomerangs];
        } else if (NumOfHammers > 0) {
            ShieldGUIObject.renderer.enabled = false;
            ShieldGUIGlowObject.renderer.enabled = false;
            BoomerangGUIObject.renderer.enabled = false;
            HammerGUIObject.renderer.enabled = true;
            ProjectileGUIObject.renderer.enabled = true;
            ProjectileGUIObject.renderer.material.mainTexture = num[NumOfHammers];
        } else if (NumOfShields > 0) {
            BoomerangGUIObject.renderer.enabled = false;
            HammerGUIObject.renderer.enabled = false;
            ShieldGUIObject.renderer.enabled = true;
            ShieldGUIGlowObject.renderer.enabled = true;
            ProjectileGUIObject.renderer.enabled = true;
            ProjectileGUIObject.renderer.material.mainTexture = num[NumOfShields];
        } else {
            ShieldGUIObject.renderer.enabled = false;
            ShieldGUIGlowObject.renderer.enabled = false;
            BoomerangGUIObject.renderer.enabled = false;
            HammerGUIObject.renderer.enabled = false;
            ProjectileGUIObject.renderer.enabled = false;
            ProjectileGUIObject.renderer.material.mainTexture = num[0];
        }
    }

    /// <summary>
    /// Time limit in seconds for the loaded level. Named levels get 90, 120 or 180, and any other
    /// scene name falls through to 180.
    /// </summary>
    private int LevelTimelimit() {
        int timeLimit = 0;
        if (Application.loadedLevelName == LevelList.Act1_Puzzle1.ToString()) {
            timeLimit = 90;
        } else if (Application.loadedLevelName == LevelList.Act1_Puzzle2.ToString()) {
            timeLimit = 90;
        } else if (Application.loadedLevelName == LevelList.Act1_Puzzle3.ToString()) {
            timeLimit = 180;
        } else if (Application.loadedLevelName == LevelList.Act1_Puzzle4.ToString()) {
            timeLimit = 180;
        } else if (Application.loadedLevelName == LevelList.Act2_Puzzle4.ToString()) {
            timeLimit = 120;
        } else if (Application.loadedLevelName == LevelList.Act4_Puzzle1.ToString()) {
            timeLimit = 120;
        } else {
            timeLimit = 180;
        }
        return timeLimit;
    }

    /// <summary>
    /// playTime = limit − (Time.time − load stamp). With a 90-second limit, a load at 10.0 and
    /// Time.time at 25.5, playTime is 74.5 and the digits are 0, 7, 4. Because Time.time is scaled
    /// time, the countdown holds still while pauseController has timeScale at 0.
    /// </summary>
    private void timerController() {
        playTime = LevelTimelimit() - Time.time + GlobalGameVariables.timeFromLastLevelLoad;
        timeSeconds = playTime % 60;
        timeMinutes = (playTime / 60) % 3600;
        timeHours = (playTime / 3600) % 86400;
        seconds = (int)timeSeconds;
        minutes = (int)timeMinutes;
        hours = (int)timeHours;
        // Outside the range (0, limit] the display goes to zero, time-up is flagged, and every
        // player not in Victory is forced to KO on both the camera and the controller.
        if (playTime <= LevelTimelimit() && playTime > 0) {
            seconds1s = playTime % 10;
            seconds10s = (playTime / 10) % 10;
            seconds100s = (playTime / 100) % 10;
        } else {
            seconds1s = seconds10s = seconds100s = 0;
            PCam.bTimeUp = true;
            if (P1C.myState != PlayerController.PlayerState.Victory) {
                PCam.P1KO = true;
                P1C.myState = PlayerController.PlayerState.KO;
            }
            if (P2C.myState != PlayerController.PlayerState.Victory) {
                PCam.P2KO = true;
                P2C.myState = PlayerController.PlayerState.KO;
            }
        }
        // Once both players are KO the display stops, and lastTime keeps the last value written.
        if (PCam.bothKO)
            stopTimer = true;
        if (!stopTimer)
            timer((int)seconds100s, (int)seconds10s, (int)seconds1s);
    }

	// Variables for end of level
	private const float scoreUpdateRate = 0.05f;
	/// <summary>
	/// Delays in scaled seconds. Only postGameDelay is read here, by startPostGameDelay.
	/// </summary>
	private float 	postGameDelay = 2.0f,
					postGameCalculationDelay = 2.0f;
	/// <summary>
	/// True while that player's tally still has work to do. enablePostGameNavButtons waits for
	/// these to go false.
	/// </summary>
	private bool bP1AddTimeScore = true, bP2AddTimeScore = true;
	public bool startPostGame;
	private bool startedPostGameDelay;
	private float nTime, nOldTime;
	private bool postGameComplete;
	/// <summary>
	/// Number of seconds already moved from the remaining time into each player's score.
	/// </summary>
	private int nP1ScoreOffset, nP2ScoreOffset;
	
	/// <summary>
	/// Make the comparison of preview against stored level score happen only once, on the first
	/// tally step.
	/// </summary>
	private bool canResetP1CurrLvlScore, canResetP2CurrLvlScore;
	
    /// <summary>
    /// Started from outside this class. It sets startedPostGameDelay at once, which silences timer
    /// ticks, and sets startPostGame after the delay, which is what lets Update start calling
    /// postGameCalculations.
    /// </summary>
    public IEnumerator startPostGameDelay() {
		startedPostGameDelay = true;
		yield return new WaitForSeconds(postGameDelay);
		startPostGame = true;
    }
    /// <summary>
    /// On its first step for each player, it compares the preview with the stored level score. A
    /// lower preview cancels that player's tally and keeps the old score. Otherwise the old score
    /// is taken out of the total and zeroed, and the new one is rebuilt. Each later step moves one
    /// unit per surviving player: the whole bonus, then one badge, shield, boomerang or hammer,
    /// then one second of remaining time.
    /// </summary>
    private void postGameCalculations() {
		// Whole 0.05-second steps of playTime: 30.07 gives 601 and 30.02 gives 600, so exactly one
		// step happens between those two readings.
		nTime = (int)(playTime / scoreUpdateRate);
		if (nOldTime != nTime) {
			if (GlobalGameVariables.b2PlayerGame)
			{
				if (P1AddScore < GlobalGameVariables.twoPlayerP1GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)])
				{
					if (canResetP1CurrLvlScore)
					{
						bP1AddTimeScore = false;
						canResetP1CurrLvlScore = false;
					}
				}
				else if (canResetP1CurrLvlScore) {
					// Example: total 1000, stored 300, preview 350. The total becomes 700 and
					// stored becomes 0; the tally later adds the 350 back in, giving total 1050
					// and stored 350.
					GlobalGameVariables.nP1Score -= GlobalGameVariables.twoPlayerP1GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)];
					GlobalGameVariables.twoPlayerP1GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] = 0;
					canResetP1CurrLvlScore = false;
				}
				if (P2AddScore < GlobalGameVariables.twoPlayerP2GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)])
				{
					if (canResetP2CurrLvlScore)
					{
						bP2AddTimeScore = false;
						canResetP2CurrLvlScore = false;
					}
				}
				else if (canResetP2CurrLvlScore)
				{
					GlobalGameVariables.nP2Score -= GlobalGameVariables.twoPlayerP2GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)];
					GlobalGameVariables.twoPlayerP2GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] = 0;
					canResetP2CurrLvlScore = false;
				}
			}
			else
			{
				if (P1AddScore < GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)])
				{
					if (canResetP1CurrLvlScore)
					{
						bP1AddTimeScore = false;
						canResetP1CurrLvlScore = false;
					}
				}
				else if (canResetP1CurrLvlScore)
				{
					GlobalGameVariables.nP1Score -= GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)];
					GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] = 0;
					canResetP1CurrLvlScore = false;
				}
				if (P2AddScore < GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)])
				{
					if (canResetP2CurrLvlScore)
					{
						bP2AddTimeScore = false;
						canResetP2CurrLvlScore = false;
					}
				}
				else if (canResetP2CurrLvlScore)
				{
					GlobalGameVariables.nP2Score -= GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)];
					GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] = 0;
					canResetP2CurrLvlScore = false;
				}
			}
            // Each award is added to both the level score array for the current mode and the
            // running total nP1Score, so the two stay in step.
            if (!PCam.P1KO && bP1AddTimeScore) {
                // The whole bonus is added in one step. The lower branches remove a single item
                // per step, so each item takes its own step.
                if (P1C.bonusScore > 0) {
					if (GlobalGameVariables.b2PlayerGame)
						GlobalGameVariables.twoPlayerP1GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] += (P1C.bonusScore * bonusPoints);
					else
						GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] += (P1C.bonusScore * bonusPoints);
					GlobalGameVariables.nP1Score += (P1C.bonusScore * bonusPoints);
                    P1C.bonusScore = 0;
                } else if (P1C.numOfBadges > 0) {
					if (GlobalGameVariables.b2PlayerGame)
						GlobalGameVariables.twoPlayerP1GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] += badgePoints;
					else
						GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] += badgePoints;
					GlobalGameVariables.nP1Score += badgePoints;
                    P1C.numOfBadges--;
                    if (P1C.numOfBadges == 0) {
                        // When the last badge is counted, a star burst is cloned at the badge icon
                        // on the GUI layer; the other item types do the same at their own icons.
                        GameObject instance = Instantiate(particleStars.gameObject, trP1Badges.position, particleStars.transform.rotation) as GameObject;
                        instance.layer = inGameGUILayer;
                    }
                } else if (P1C.numOfShields > 0) {
					if (GlobalGameVariables.b2PlayerGame)
						GlobalGameVariables.twoPlayerP1GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] += shieldPoints;
					else
						GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] += shieldPoints;
					GlobalGameVariables.nP1Score += shieldPoints;
                    P1C.numOfShields--;
                    if (P1C.numOfShields == 0) {
                        GameObject instance = Instantiate(particleStars.gameObject, trP1Shield.position, particleStars.transform.rotation) as GameObject;
                        instance.layer = inGameGUILayer;
                    }
                } else if (P1C.numOfBoomerangs > 0) {
					if (GlobalGameVariables.b2PlayerGame)
						GlobalGameVariables.twoPlayerP1GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] += boomerangPoints;
					else
						GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] += boomerangPoints;
					GlobalGameVariables.nP1Score += boomerangPoints;
                    P1C.numOfBoomerangs--;
                    if (P1C.numOfBoomerangs == 0) {
                        GameObject instance = Instantiate(particleStars.gameObject, trP1Boomerang.position, particleStars.transform.rotation) as GameObject;
                        instance.layer = inGameGUILayer;
                    }
                } else if (P1C.numOfHammers > 0) {
					if (GlobalGameVariables.b2PlayerGame)
						GlobalGameVariables.twoPlayerP1GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] += hammerPoints;
					else
						GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] += hammerPoints;
					GlobalGameVariables.nP1Score += hammerPoints;
                    P1C.numOfHammers--;
                    if (P1C.numOfHammers == 0) {
                        GameObject instance = Instantiate(particleStars.gameObject, trP1Hammer.position, particleStars.transform.rotation) as GameObject;
                        instance.layer = inGameGUILayer;
                    }
                } else if (bP1AddTimeScore) {
					// Any key adds all the remaining seconds in one go, zeroes this player's
					// preview through resetP1AddScore, blanks the timer and ends the tally.
					if (IC.anyKey) {
						if (GlobalGameVariables.b2PlayerGame)
							GlobalGameVariables.twoPlayerP1GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] += timeToAddToScore() - nP1ScoreOffset;
						else
							GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] += timeToAddToScore() - nP1ScoreOffset;
						GlobalGameVariables.nP1Score += timeToAddToScore() - nP1ScoreOffset;
						resetP1AddScore = true;
						timer(0, 0, 0);
						bP1AddTimeScore = false;
					} else if (timeToAddToScore() - nP1ScoreOffset > 0) {
						if (GlobalGameVariables.b2PlayerGame)
							GlobalGameVariables.twoPlayerP1GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)]++;
						else
							GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)]++;
						GlobalGameVariables.nP1Score++;
						if (!PCam.P1KO)
							timer(((timeToAddToScore() - nP1ScoreOffset - 1) / 100) % 10,
								  ((timeToAddToScore() - nP1ScoreOffset - 1) / 10) % 10, 
								  ((timeToAddToScore() - nP1ScoreOffset - 1)) % 10);
						nP1ScoreOffset++;
					} else {
						bP1AddTimeScore = false;
					}
                }
            }
            // Mirrors player 1's steps for player 2, using the same shared timer value but player
            // 2's own offset.
            if (!PCam.P2KO && bP2AddTimeScore) {
                if (P2C.bonusScore > 0) {
					if (GlobalGameVariables.b2PlayerGame)
						GlobalGameVariables.twoPlayerP2GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] += (P2C.bonusScore * bonusPoints);
					else
						GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] += (P2C.bonusScore * bonusPoints);
					GlobalGameVariables.nP2Score += (P2C.bonusScore * bonusPoints);
                    P2C.bonusScore = 0;
				} else if (P2C.numOfBadges > 0) {
					if (GlobalGameVariables.b2PlayerGame)
						GlobalGameVariables.twoPlayerP2GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] += badgePoints;
					else
						GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] += badgePoints;
					GlobalGameVariables.nP2Score += badgePoints;
                    P2C.numOfBadges--;
                    if (P2C.numOfBadges == 0) {
						GameObject instance = Instantiate(particleStars.gameObject, trP2Badges.position, particleStars.transform.rotation) as GameObject;
                        instance.layer = inGameGUILayer;
                    }
                } else if (P2C.numOfShields > 0) {
					if (GlobalGameVariables.b2PlayerGame)
						GlobalGameVariables.twoPlayerP2GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] += shieldPoints;
					else
						GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] += shieldPoints;
					GlobalGameVariables.nP2Score += shieldPoints;
                    P2C.numOfShields--;
                    if (P2C.numOfShields == 0) {
						GameObject instance = Instantiate(particleStars.gameObject, trP2Shield.position, particleStars.transform.rotation) as GameObject;
                        instance.layer = inGameGUILayer;
                    }
                } else if (P2C.numOfBoomerangs > 0) {
					if (GlobalGameVariables.b2PlayerGame)
						GlobalGameVariables.twoPlayerP2GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] += boomerangPoints;
					else
						GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] += boomerangPoints;
					GlobalGameVariables.nP2Score += boomerangPoints;
                    P2C.numOfBoomerangs--;
                    if (P2C.numOfBoomerangs == 0) {
						GameObject instance = Instantiate(particleStars.gameObject, trP2Boomerang.position, particleStars.transform.rotation) as GameObject;
                        instance.layer = inGameGUILayer;
                    }
                } else if (P2C.numOfHammers > 0) {
					if (GlobalGameVariables.b2PlayerGame)
						GlobalGameVariables.twoPlayerP2GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] += hammerPoints;
					else
						GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] += hammerPoints;
					GlobalGameVariables.nP2Score += hammerPoints;
                    P2C.numOfHammers--;
                    if (P2C.numOfHammers == 0) {
						GameObject instance = Instantiate(particleStars.gameObject, trP2Hammer.position, particleStars.transform.rotation) as GameObject;
                        instance.layer = inGameGUILayer;
                    }
                } else if (bP2AddTimeScore) {
					if (IC.anyKey) {
						if (GlobalGameVariables.b2PlayerGame)
							GlobalGameVariables.twoPlayerP2GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] += timeToAddToScore() - nP2ScoreOffset;
						else
							GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)] += timeToAddToScore() - nP2ScoreOffset;
						GlobalGameVariables.nP2Score += timeToAddToScore() - nP2ScoreOffset;
						resetP2AddScore = true;
						timer(0, 0, 0);
						bP2AddTimeScore = false;
					}
					else if (timeToAddToScore() - nP2ScoreOffset > 0)
					{
						if (GlobalGameVariables.b2PlayerGame)
							GlobalGameVariables.twoPlayerP2GameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)]++;
						else
							GlobalGameVariables.onePlayerGameScores[GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName)]++;
						GlobalGameVariables.nP2Score++;
						// Player 2's steps update the countdown display only while PCam.P1KO is
						// true, so while both are tallying the display follows player 1's count.
						if (PCam.P1KO)
							timer(((timeToAddToScore() - nP2ScoreOffset - 1) / 100) % 10,
								  ((timeToAddToScore() - nP2ScoreOffset - 1) / 10) % 10, 
								  ((timeToAddToScore() - nP2ScoreOffset - 1)) % 10);
						nP2ScoreOffset++;
					}
					else
					{
						bP2AddTimeScore = false;
					}
                }
            }
		}
		// Stored after every call, so the step block runs only when playTime's 0.05-second step
		// index changes.
		nOldTime = nTime;
	}

    /// <summary>
    /// Rebuilds the number from the stored digits: {1, 2, 3} gives 123. It stays constant during
    /// the tally because timer() stops writing lastTime once startPostGame is set.
    /// </summary>
    private int timeToAddToScore() {
		return lastTime[2] + lastTime[1] * 10 + lastTime[0] * 100;
    }

    /// <summary>
    /// Logs the loaded level name; both branches log the same thing.
    /// </summary>
    private void addLevelScores() {
        if (GlobalGameVariables.b2PlayerGame) {
            Debug.Log("Current level is " + Application.loadedLevelName);
        } else {
            Debug.Log("Current level is " + Application.loadedLevelName);
        }
    }
	
	[HideInInspector]
	public bool postGameMenuEnabled;
    /// <summary>
    /// The buttons appear when both tallies are done, or when one player is KO and the other is
    /// done. They then wait out buttonDisplayDelay, counted down in scaled time, before activating
    /// and saving. Until the condition holds, they are hidden every frame.
    /// </summary>
    void enablePostGameNavButtons() {
        if (!bP1AddTimeScore && !bP2AddTimeScore || (PCam.P1KO && !bP2AddTimeScore) || (PCam.P2KO && !bP1AddTimeScore)) {
			if (buttonDisplayDelay > 0)
				buttonDisplayDelay -= Time.deltaTime;
			else
			{
				trNext.gameObject.SetActive(true);
				trChapter2.gameObject.SetActive(true);
				trRetry2.gameObject.SetActive(true);
				postGameMenuEnabled = true;
				saveGame();
			}
        } else {
            trNext.gameObject.SetActive(false);
            trChapter2.gameObject.SetActive(false);
            trRetry2.gameObject.SetActive(false);
	    }
    }
	private bool gameSaved;
	/// <summary>
	/// gameSaved limits GlobalGameVariables.SaveGame to one call per instance, even though this
	/// runs every frame once the buttons are up.
	/// </summary>
	private void saveGame() {
		if (!gameSaved) {
			GlobalGameVariables.SaveGame();
			gameSaved = true;
		}
	}
	
    // PAUSE LOGIC
    public bool isPaused;
    /// <summary>
    /// Pause input from either player toggles pause, except after both players are KO or the timer
    /// has stopped. timeScale is set every frame, so any timeScale written elsewhere is overwritten
    /// in gameplay scenes. A timeScale of 0 also holds the countdown and the scaled WaitForSeconds
    /// delays.
    /// </summary>
    private void pauseController() {
        if (IC.pauseP1 || IC.pauseP2) {
			if (!PCam.bothKO && !stopTimer)
				isPaused = !isPaused;
		}
		if (isPaused)
			Time.timeScale = 0.0f;
		else
			Time.timeScale = 1.0f;
		PCam.pauseVolume(isPaused);
        trPauseMenu.gameObject.SetActive(isPaused);
    }

    private  Transform trPaused, trContinue, trRetry, trChapter, trQuit;
	/// <summary>
	/// Indexed by langIndex for the "paused" label.
	/// </summary>
	public Texture2D[] texPauseMenu = new Texture2D[3];
	/// <summary>
	/// Two textures per language; the init methods use index 1 of each pair.
	/// </summary>
	public Texture2D[] texContinueEng = new Texture2D[2];
	public Texture2D[] texContinueBrPor = new Texture2D[2];
	public Texture2D[] texContinueSpa = new Texture2D[2];
	/// <summary>
	/// Per-language button texture pairs; the pause and completion menus take index 1 by langIndex.
	/// </summary>
	public Texture2D[] texNextEng, texNextBrPor, texNextSpa;
    public  Texture2D[] texChapterEng, texChapterBrPor, texChapterSpa;
    public  Texture2D[] texRetryEng, texRetryBrPor, texRetrySpa;
	public Texture2D texCompleteEng, texCompleteBrPor, texCompleteSpa;

    private  Transform trCompleteMenuObject, trComplete;
    private  Transform trRetry2, trChapter2, trNext;
    public  Texture2D texDalia, texJane,
        texGraphics, texAA, texVSync, texResolution, texFullScreen, texFrameLimit,
		texX, texBox, texBoxTicked, texBoxBlur, texBoxTickedBlur, texBoxHighlight,
		texControls, texControlsLeft, texControlsRight, texControlsCrouch, texControlsJump, texControlsThrow, texControlsPause, texControlsUp,
        texAudio, texAudioSFX, texAudioMusic,
        texLeftArrow, texRightArrow, texLeftArrowBlur, texRightArrowBlur;
    /// <summary>
    /// Quit label pairs per language, used at index 1 in both the pause menu and the main menu.
    /// </summary>
    public Texture2D[] quitEng, quitBrPor, quitSpa;
    [HideInInspector]
    public  Transform trMainMenuObject;
    [HideInInspector]
    public  Transform tr1Player, tr2Player, 
        trOptions, trCredits, trPlay,
        trOptionsMenu,trDalia, trJane,
        trGraphics, trAA, trAA_Num, trVSync, trVSync_Num, trResolution, trFullScreen, trFrameLimit,
        trAAX, trVSyncX, trResolutionX, trNum0, trNum10, trNum100,
        trResoW1s, trResoW10s, trResoW100s, trResoW1000s, trResoW10000s,
        trResoH1s, trResoH10s, trResoH100s, trResoH1000s, trResoH10000s,
        trControls,
        trControlsLeft, trControlsRight, trControlsCrouch, trControlsJump, trControlsThrow, trControlsPause, trControlsUp,
        trAudio,
        trAudioSFX, trAudioMusic, trMusicVolNum, trSFXVolNum;
    [HideInInspector]
    public Transform trLevelMenuObject, trDaliaLevel, trJaneLevel, trDaliaSelectionBox, trJaneSelectionBox, trCutSceneLabel, trCutSceneBtn;
    public Texture2D texLevelHighlight;
	
    /// <summary>
    /// Assigns trInGameGUI, which Awake's later Finds and initCompleteTextures depend on, so it
    /// must be called first. It skips MainMenu and SplashScreen, and Awake does not call it in
    /// cut-scenes.
    /// </summary>
    private void initPauseTextures() {
        if (Application.loadedLevelName != "MainMenu" && Application.loadedLevelName != "SplashScreen") {
            trInGameGUI =  GameObject.Find("Main Camera/GUI Camera/InGameGUI").transform;
            trPaused = trInGameGUI.Find("PauseMenuObject/paused");
            trContinue = trInGameGUI.Find("PauseMenuObject/btn continue");
            trRetry = trInGameGUI.Find("PauseMenuObject/btn retry");
            trChapter = trInGameGUI.Find("PauseMenuObject/btn chapter");
            trQuit = trInGameGUI.Find("PauseMenuObject/btn quit");
            // Labels are picked through the same langIndex ternary: 0 English, 1 Brazilian
            // Portuguese, otherwise Spanish.
            trPaused.renderer.material.mainTexture = langIndex == 0 ? texPauseMenu[0] : (langIndex == 1 ? texPauseMenu[1] : texPauseMenu[2]);
            trContinue.renderer.material.mainTexture = langIndex == 0 ? texContinueEng[1] : (langIndex == 1 ? texContinueBrPor[1] : texContinueSpa[1]);
            trRetry.renderer.material.mainTexture = langIndex == 0 ? texRetryEng[1] : (langIndex == 1 ? texRetryBrPor[1] : texRetrySpa[1]);
            trChapter.renderer.material.mainTexture = langIndex == 0 ? texChapterEng[1] : (langIndex == 1 ? texChapterBrPor[1] : texChapterSpa[1]);
            trQuit.renderer.material.mainTexture = langIndex == 0 ? quitEng[1] : (langIndex == 1 ? quitBrPor[1] : quitSpa[1]);
        }
    }
    /// <summary>
    /// Finds the completion menu's label and the three buttons that enablePostGameNavButtons later
    /// toggles, and gives each the texture for the current language.
    /// </summary>
    private void initCompleteTextures() {
        if (Application.loadedLevelName != "MainMenu" && Application.loadedLevelName != "SplashScreen") {
            trCompleteMenuObject = trInGameGUI.Find("CompleteMenuObject");
            trComplete = trCompleteMenuObject.Find("complete");
            trRetry2 = trCompleteMenuObject.Find("btn retry");
            trChapter2 = trCompleteMenuObject.Find("btn chapter");
            trNext = trCompleteMenuObject.Find("btn next");
            trComplete.renderer.material.mainTexture = langIndex == 0 ? texCompleteEng : (langIndex == 1 ? texCompleteBrPor : texCompleteSpa);
            trRetry2.renderer.material.mainTexture = langIndex == 0 ? texRetryEng[1] : (langIndex == 1 ? texRetryBrPor[1] : texRetrySpa[1]);
            trChapter2.renderer.material.mainTexture = langIndex == 0 ? texChapterEng[1] : (langIndex == 1 ? texChapterBrPor[1] : texChapterSpa[1]);
            trNext.renderer.material.mainTexture = langIndex == 0 ? texNextEng[1] : (langIndex == 1 ? texNextBrPor[1] : texNextSpa[1]);
        }
    }
	/// <summary>
	/// Main menu only; it needs MMA, which Awake finds first in that scene.
	/// </summary>
	private void initMainMenuTextures() {
		if (Application.loadedLevelName == "MainMenu") {
			trMainMenuObject = GameObject.Find("MMGUI").transform;
			tr1Player = trMainMenuObject.Find("1Player");
			tr2Player = trMainMenuObject.Find("2Player");
			trCredits = trMainMenuObject.Find("Credits");
			trOptions = trMainMenuObject.Find("Options");
			trQuit = trMainMenuObject.Find("Quit");
			trPlay = trMainMenuObject.Find("LevelMenu/Play");
			// For non-English languages, the 2Player button is given the meshGUI8x1 mesh and
			// Options is lowered by 0.075 units.
			if (langIndex > 0) {
				tr2Player.GetComponent<MeshFilter>().mesh = meshGUI8x1;
			}
			trOptions.position = langIndex > 0 ? trOptions.position + Vector3.down * 0.075f : trOptions.position;
			// MMA's blur arrays hold the labels in order: 1Player, 2Player, Credits, Options.
			tr1Player.renderer.material.mainTexture = langIndex == 0 ? MMA.mainMenuEngBlur[0] : (langIndex == 1 ? MMA.mainMenuBrPorBlur[0] : MMA.mainMenuSpaBlur[0]);
			tr2Player.renderer.material.mainTexture = langIndex == 0 ? MMA.mainMenuEngBlur[1] : (langIndex == 1 ? MMA.mainMenuBrPorBlur[1] : MMA.mainMenuSpaBlur[1]);
			trCredits.renderer.material.mainTexture = langIndex == 0 ? MMA.mainMenuEngBlur[2] : (langIndex == 1 ? MMA.mainMenuBrPorBlur[2] : MMA.mainMenuSpaBlur[2]);
			trOptions.renderer.material.mainTexture = langIndex == 0 ? MMA.mainMenuEngBlur[3] : (langIndex == 1 ? MMA.mainMenuBrPorBlur[3] : MMA.mainMenuSpaBlur[3]);
			trQuit.renderer.material.mainTexture = langIndex == 0 ? quitEng[1] : (langIndex == 1 ? quitBrPor[1] : quitSpa[1]);
			trPlay.renderer.material.mainTexture = langIndex == 0 ? MMA.playEng[1] : (langIndex == 1 ? MMA.playBrPor[1] : MMA.playSpa[1]);
			
			trOptionsMenu = trMainMenuObject.Find("OptionsMenu");
			trGraphics = trOptionsMenu.Find("Graphics");
			trAA = trGraphics.Find("Anti Aliasing");
			trVSync = trGraphics.Find("V Sync");
			trResolution = trGraphics.Find("Resolution");
			trFullScreen = trGraphics.Find("Full Screen");
			trFrameLimit = trGraphics.Find("FrameLimit");
			trAA_Num = trAA.Find("num");
			trVSync_Num = trVSync.Find("num");
			trAAX = trAA.Find("x");
			trVSyncX = trVSync.Find("x");
			trResolutionX = trResolution.Find("x");
			trNum0 = trFrameLimit.Find("num0");
			trNum10 = trFrameLimit.Find("num10");
			trNum100 = trFrameLimit.Find("num100");
			trResoW1s = trResolution.Find("width/1s");
			trResoW10s = trResolution.Find("width/10s");
			trResoW100s = trResolution.Find("width/100s");
			trResoW1000s = trResolution.Find("width/1000s");
			trResoW10000s = trResolution.Find("width/10000s");
			trResoH1s = trResolution.Find("height/1s");
			trResoH10s = trResolution.Find("height/10s");
			trResoH100s = trResolution.Find("height/100s");
			trResoH1000s = trResolution.Find("height/1000s");
			trResoH10000s = trResolution.Find("height/10000s");
			trControls = trOptionsMenu.Find("Controls");
			trDalia = trControls.Find("Dalia");
			trJane = trControls.Find("Jane");
			trControlsLeft = trControls.Find("Left");
			trControlsRight = trControls.Find("Right");
			trControlsCrouch = trControls.Find("Crouch");
			trControlsJump = trControls.Find("Jump");
			trControlsThrow = trControls.Find("Throw");
			trControlsPause = trControls.Find("Pause");
			trControlsUp = trControls.Find("Up");
			trAudio = trOptionsMenu.Find("Audio");
			trAudioSFX = trAudio.Find("SFX Vol");
			trAudioMusic = trAudio.Find("Music Vol");
			trMusicVolNum = trAudioMusic.Find("num");
			trSFXVolNum = trAudioSFX.Find("num");
			
			trGraphics.renderer.material.mainTexture = texGraphics;
			trAA.renderer.material.mainTexture = texAA;
			trVSync.renderer.material.mainTexture = texVSync;
			trResolution.renderer.material.mainTexture = texResolution;
			trFullScreen.renderer.material.mainTexture = texFullScreen;
			trFrameLimit.renderer.material.mainTexture = texFrameLimit;
			trAAX.renderer.material.mainTexture = texX;
			trVSyncX.renderer.material.mainTexture = texX;
			trResolutionX.renderer.material.mainTexture = texX;
			// The frame-limit ones digit is fixed at 0. The tens and hundreds come from
			// targetFrameRate here and are refreshed every frame in Update.
			trNum0.renderer.material.mainTexture = num[0];
			trNum10.renderer.material.mainTexture = num[(Application.targetFrameRate / 10) % 10];
			trNum100.renderer.material.mainTexture = num[(Application.targetFrameRate / 100) % 10];
			trAudio.renderer.material.mainTexture = texAudio;
			trAudioSFX.renderer.material.mainTexture = texAudioSFX;
			trAudioMusic.renderer.material.mainTexture = texAudioMusic;
			trDalia.renderer.material.mainTexture = texDalia;
			trJane.renderer.material.mainTexture = texJane;
			
			trControls.renderer.material.mainTexture = texControls;
			trControlsRight.renderer.material.mainTexture = texControlsRight;
			trControlsLeft.renderer.material.mainTexture = texControlsLeft;
			trControlsCrouch.renderer.material.mainTexture = texControlsCrouch;
			trControlsJump.renderer.material.mainTexture = texControlsJump;
			trControlsThrow.renderer.material.mainTexture = texControlsThrow;
			trControlsPause.renderer.material.mainTexture = texControlsPause;
			trControlsUp.renderer.material.mainTexture = texControlsUp;
			
			// Enumerating a Transform goes over its direct children, so each child of "buttons"
			// starts with the blurred box texture.
			foreach(Transform button in trDalia.FindChild("buttons")) {
				button.renderer.material.mainTexture = texBoxBlur;
			}
			foreach(Transform button in trJane.FindChild("buttons")) {
				button.renderer.material.mainTexture = texBoxBlur;
			}
		}
	}
	/// <summary>
	/// Reads trMainMenuObject, so it must run after initMainMenuTextures, as Awake orders them.
	/// </summary>
	private void initLevelTextures() {
		if (Application.loadedLevelName == "MainMenu") {
			trLevelMenuObject = trMainMenuObject.Find("LevelMenu");
			trDaliaLevel = trLevelMenuObject.Find("LevelButtonArray_SinglePlayer/PlayerButtons/Dalia");
			trJaneLevel = trLevelMenuObject.Find("LevelButtonArray_SinglePlayer/PlayerButtons/Jane");
			trDaliaSelectionBox = trDaliaLevel.Find("Selection");
			trJaneSelectionBox = trJaneLevel.Find("Selection");
			trCutSceneLabel = trLevelMenuObject.Find("CutScenes");
			
			trDaliaLevel.renderer.material.mainTexture = texDalia;
			trJaneLevel.renderer.material.mainTexture = texJane;
			trDaliaSelectionBox.renderer.material.mainTexture = texBoxBlur;
			trJaneSelectionBox.renderer.material.mainTexture = texBoxBlur;
			trCutSceneLabel.renderer.material.mainTexture = langIndex == 0 ? MMA.cutsceneEng[1] : (langIndex == 1 ? MMA.cutsceneBrPor[1] : MMA.cutsceneSpa[1]);
		}
	}
	/// <summary>
	/// The selected character's box is always shown; the other character's box appears only while
	/// the mouse is over its parent InGameButton. Runs every main-menu frame.
	/// </summary>
	private void playerSelectUpdate() {
		if (GlobalGameVariables.bPlayAsDalia) {
			if (trJaneSelectionBox.parent.GetComponent<InGameButton>().MouseIsOver) {
				trJaneSelectionBox.gameObject.SetActive(true);
			} else {
				trJaneSelectionBox.gameObject.SetActive(false);
			}
			trDaliaSelectionBox.gameObject.SetActive(true);
		} else {
			if (trDaliaSelectionBox.parent.GetComponent<InGameButton>().MouseIsOver) {
				trDaliaSelectionBox.gameObject.SetActive(true);
			} else {
				trDaliaSelectionBox.gameObject.SetActive(false);
			}
			trJaneSelectionBox.gameObject.SetActive(true);
		}
	}
	
    // GAME OVER LOGIC
    [HideInInspector]
    public bool gameOverMenuEnabled;
    /// <summary>
    /// Indexed by langIndex in Awake.
    /// </summary>
    public Texture2D[] texGameOver;
    private float gameOverMenuDelay = 2.0f;
    /// <summary>
    /// Waits 2 seconds of scaled time, then shows the game-over menu. Setting gameOverMenuEnabled
    /// stops timerSound from ticking.
    /// </summary>
    private IEnumerator gameOverController() {
        yield return new WaitForSeconds(gameOverMenuDelay);
        trGameOverMenu.gameObject.SetActive(true);
        gameOverMenuEnabled = true;
    }
	/// <summary>
	/// Counted down only once and never reset, so after it reaches 0 the buttons appear on the
	/// first frame the condition holds.
	/// </summary>
	private float buttonDisplayDelay = 1.0f;
}
