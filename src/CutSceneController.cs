/*
 * Runs the "Cut-Scene" level as a sequence of dialogue steps, each advanced by one press. Awake
 * finds the two player head bones, the NPC objects and three child TextMesh labels, then fills a
 * 70-slot line table for the selected language. Each frame, Update moves the labels above the
 * heads, then selectText picks an act method from GlobalGameVariables.cutSceneToLoad. That method
 * writes the step's lines through textOut, a typewriter whose reveal state is shared by all
 * labels. A press advances _textIndex, and the step after the last line loads the matching puzzle
 * level. The ending scene instead starts a credit roll that finishes by loading MainMenu.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Expects an AudioSource on the same GameObject, because Awake sets audio.volume for the music. It
/// also expects children named "NPC Text", "Player Left Text" and "Player Right Text", each
/// carrying a TextMesh.
/// </summary>
public class CutSceneController : MonoBehaviour {

	/// <summary>
	/// Clip that playCharSound plays once for each character textOut reveals.
	/// </summary>
	public AudioClip sfxChar;
	
	/// <summary>
	/// World positions of the heads the left and right labels follow. Update recomputes them every
	/// frame and forces their z to _textDepth.
	/// </summary>
	private Vector3 _playerLeftTextPos;
	private Vector3 _playerRightTextPos;
	/// <summary>
	/// Head bones of the two player rigs, found by their full hierarchy path in Awake.
	/// </summary>
	private Transform _p1Head;
	private Transform _p2Head;
	/// <summary>
	/// Whichever of the first two NPC objects had the smaller x in Awake. endingCutScene changes
	/// its NPC_Controller.
	/// </summary>
	private Transform _commander;
	
	/// <summary>
	/// Every object tagged "Player". Only those named "NPCControllerObject" are kept, in _npcs.
	/// </summary>
	private GameObject[] _playerTaggedGOs;
	private Transform _npcText;
	private Transform _pLeftText;
	private Transform _pRightText;
	private TextMesh _npcTextMesh;
	private TextMesh _pLeftTextMesh;
	private TextMesh _pRightTextMesh;
	private InputController IC;
	private GameObject credits;
	/// <summary>
	/// Step within the current scene. selectText increments it on each press and nothing here
	/// lowers it, so each act method maps its values 0, 1, 2… to lines and to the final level load.
	/// </summary>
	private int _textIndex = 0;
	/// <summary>
	/// Number of characters of the current line that are already shown. It is reset to 0 on every
	/// press so that each new line types out from its start.
	/// </summary>
	private int _substringIndex = 0;
	/// <summary>
	/// Seconds accumulated since the last character was revealed. Every textOut call adds to it.
	/// </summary>
	private float _currCharDelay = 0f;
	/// <summary>
	/// One slot per line, indices 0 to 69. The act methods use these indices directly.
	/// </summary>
	private string[] texts = new string[70];
	/// <summary>
	/// A large font size combined with the 0.1 scale that Awake applies to the label transforms
	/// gives sharper glyphs at the same on-screen size.
	/// </summary>
	private int _fontSize = 64;
	private float _fontScale = 0.1f;
	/// <summary>
	/// Base spot for the NPC label. Update forces z to -7 and adds _textOffsetRight, so the label
	/// ends up at (-6.5, 4.5, -7).
	/// </summary>
	private Vector3 _npcTextPos = new Vector3(-7.0f, 3.0f, 0.0f);
	/// <summary>
	/// Labels sit 1.5 units above the anchor point, shifted 0.5 units outward: right for the NPC
	/// and right-hand labels, left for the left-hand label.
	/// </summary>
	private Vector3 _textOffsetRight = new Vector3(0.5f, 1.5f, 0.0f);
	private Vector3 _textOffsetLeft = new Vector3(-0.5f, 1.5f, 0.0f);
	/// <summary>
	/// Shared z for all three labels, so they always render at the same depth.
	/// </summary>
	private float _textDepth = -7.0f;
	private List<GameObject> _npcs = new List<GameObject>();
	/// <summary>
	/// Spot (100, 0, 0) where the right-hand label is parked in single-player games. After the
	/// depth and offset are applied it becomes (100.5, 1.5, -7).
	/// </summary>
	private Vector3 rightTextPosHidden = Vector3.right * 100;
	/// <summary>
	/// Seconds per character. textOut overwrites it on every call: 0.02 at normal speed and 0.04 at
	/// half speed.
	/// </summary>
	private float _charDelay = 0.02f;
	/// <summary>
	/// Set by endingCutScene. Once it is true, rollCredits moves the credits every frame.
	/// </summary>
	private bool startCreditRoll;

	void Awake()
	{
		// Destroy takes effect at the end of the frame, so the rest of Awake still runs this time
		// even outside the "Cut-Scene" level.
		if (Application.loadedLevelName != "Cut-Scene") {
			Destroy(this);
		}
		// Input flags such as attack1P1, attack1P2, mouse0Down and the held-attack flags are read
		// from this InputController every frame.
		IC = GameObject.Find("GameControllerObject").GetComponent<InputController>();
		_playerTaggedGOs = GameObject.FindGameObjectsWithTag("Player");
		// Keeps only the NPC objects from the Player-tagged set. The code that follows indexes
		// _npcs[0] and _npcs[1], so the scene must contain at least two of them.
		for(int i=0; i<_playerTaggedGOs.Length; i++) {
			if(_playerTaggedGOs[i].name == "NPCControllerObject") {
				_npcs.Add(_playerTaggedGOs[i]);
			}
		}
		// Picks the NPC further left (smaller x) as _commander. hideBothNPCs(false) uses the same
		// comparison to decide which NPC stays visible.
		if(_npcs[0].transform.position.x < _npcs[1].transform.position.x) {
			_commander = _npcs[0].transform;
		}
		else {
			_commander = _npcs[1].transform;
		}
		// These paths must match the rig hierarchy exactly. If they do not, Find returns null and
		// reading .transform throws.
		_p1Head = GameObject.Find("Player1ControllerObject/PlayerObject/Player/Armature/hips/spine/ribs/neck/head").transform;
		_p2Head = GameObject.Find("Player2ControllerObject/PlayerObject/Player/Armature/hips/spine/ribs/neck/head").transform;	
		_npcText = this.transform.Find("NPC Text");
		_pLeftText = this.transform.Find("Player Left Text");
		_pRightText = this.transform.Find("Player Right Text");
		// Scales each label to a tenth of its size. This runs once, so the scale is not
		// compounded.
		_npcText.localScale *= _fontScale;
		_pLeftText.localScale *= _fontScale;
		_pRightText.localScale *= _fontScale;
		_npcText.localPosition = _npcTextPos;
		_npcTextMesh = _npcText.GetComponent<TextMesh>();
		_pLeftTextMesh = _pLeftText.GetComponent<TextMesh>();
		_pRightTextMesh = _pRightText.GetComponent<TextMesh>();
		_npcTextMesh.fontSize = _fontSize;
		_pLeftTextMesh.fontSize = _fontSize;
		_pRightTextMesh.fontSize = _fontSize;
		// With an upper-right anchor, the left label's text extends leftward and down from its
		// anchor point, away from the head it follows. The other two labels keep the anchor their
		// TextMesh already has.
		_pLeftTextMesh.anchor = TextAnchor.UpperRight;
		// Every act method reads texts by fixed index, so the same index must hold the same line
		// in every language. Only the indices filled in a language's case are set for that
		// language; the others stay null and textOut shows them empty.
		switch(GlobalGameVariables.selectedLanguage) {
		case GlobalGameVariables.Language.English:
			texts[0] = "There's been some activity in the woods."; // Act 1 Puzzle 1
			texts[1] = "Investigate!";
			texts[2] = "Okay!";
			
			texts[3] = "Strange robots are running around in the woods."; // Act 1 Puzzle 2
			
	        texts[4] = "We've located the robot base."; // Act 1 Puzzle 3
			texts[5] = "Infiltrate it!";
			
			texts[6] = "It's the secret robot base."; // Act 1 Puzzle 4
			texts[7] = "Take them out!";
			
			texts[8] = "Some robots have escaped."; // Act 2 Puzzle 1
			texts[9] = "Go after them!";
			
			texts[10] = "There's a robot tank heading for headquarters."; // Act 2 Puzzle 2
			texts[11] = "Get through it!";
			
			texts[12] = "You're almost through the tank."; // Act 2 Puzzle 3
			texts[13] = "Keep going!";
			
			texts[14] = "Robots have infiltrated headquarters."; // Act 2 Puzzle 4
			texts[15] = "Return immediately!";
			
			texts[16] = "Headquarters is being overrun."; // Act 3 Puzzle 1
			
			texts[17] = "There's activity beneath headquarters.";
			
			texts[18] = "Robots have hijacked an underground train."; // Act 4 Puzzle 1
			texts[19] = "Stop them!";
			
			texts[20] = "The train has stopped under a robot landing pad."; // Act 4 Puzzle 2
			texts[21] = "Get to the surface!";
			
			texts[22] = "This is the primary robot invasion point."; // Act 4 Puzzle 3
			texts[23] = "Destroy it!";
			
			texts[24] = "Only the robot leader remains."; // Act 4 Puzzle 4

			texts[25] = "Well, that's the robot\nproblem solved."; // Act 5 Puzzle 1
			texts[26] = "Time for a secret surprise\nparty with the commander.";
			
			texts[27] = "The commander's\nquarters are\njust ahead."; // Act 5 Puzzle 2
			
			texts[28] = "The commander\nwasn't in his\nroom."; // Act 5 Puzzle 3
			texts[29] = "He must be in\nhis underground\nhangout spot.";
			
			texts[30] = "Why are there\nrobots here?"; // Act 5 Puzzle 4
			texts[31] = "The commander\nmust be located!";
			
			texts[32] = "We've been betrayed."; // Act 6 Puzzle 1
			texts[33] = "Escape!";
			
			texts[34] = "I don't know where thy're taking us\nbut it can't be good."; // Act 6 Puzzle 2
			texts[35] = "Take control of the train!";
			
			texts[36] = "You've stopped the traitor\nbut who was that other guy?"; // Act 6 Puzzle 3
			texts[37] = "There's a robot ship incoming.";
			texts[38] = "Board it!";

			texts[39] = "That robot ship is dropping robots everywhere."; // Act 6 Puzzle 4
			texts[40] = "Take out the pilot!";
			
			texts[41] = "The ship has crashed near a strange robot base."; // Act 7 Puzzle 1
			
			texts[42] = "The robots are about to launch a rocket."; // Act 7 Puzzle 2
			
			texts[43] = "There's no telling where this rocket is headed."; // Act 7 Puzzle 3
			texts[44] = "Stop it!";

			texts[45] = "... rocket .. ...... out .. range."; // Act 7 Puzzle 4
			texts[46] = "Hurry .. ... stop .... rocket!";
			texts[47] = "...?";

			texts[48] = "Can't get the\ncommander on the\nradio anymore."; // Act 7 Puzzle 5
			texts[49] = "Better find out what\nthis place is.";

			texts[50] = "Is this the robot\nheadquarters?"; // Act 7 Puzzle 6
			texts[51] = "Something's coming.";

			texts[52] = "Wait!"; // Act 8 Puzzle 1
			texts[53] = "I'm not your enemy.";
			texts[54] = "I've come here to stop an invasion from\nmy home world.";
			texts[55] = "You must find the intergalactic gate\nand close it to stop the invasion\nonce and for all!";

			texts[56] = "The means to take down the robots is near."; // Act 8 Puzzle 2
			texts[57] = "Find it!";

			texts[58] = "These robots are blocking the way to the gate."; // Act 8 Puzzle 3
			texts[59] = "Find a way through!";

			texts[60] = "It's the gate!"; // Act 8 Puzzle 4
			texts[61] = "Close it!";

			texts[62] = "Congratulations!"; // Act 8 Puzzle 5
			texts[63] = "You've saved the world!";
			texts[64] = "Yay!";
			texts[65] = "...";
			texts[66] = "Do you read me now?";
			texts[67] = "Yup.";
			texts[68] = "There's a space shuttle waiting for you.";
			texts[69] = "It's time to go home!";
			break;
		case GlobalGameVariables.Language.BrazilianPortuguese:
			texts[0] = "Houve alguma atividade na floresta."; // Act 1 Puzzle 1
			texts[1] = "Investigue!";
			texts[2] = "Tudo bem!";
			
			texts[3] = "Estranhos robôs estão correndo pela floresta."; // Act 1 Puzzle 2
			
	        texts[4] = "Localizamos a base dos robôs."; // Act 1 Puzzle 3
			texts[5] = "Infiltre-se!";
			
			texts[6] = "Essa é a base secreta dos robôs."; // Act 1 Puzzle 4
			texts[7] = "Elimine-os!";
			
			texts[8] = "Alguns robôs escaparam."; // Act 2 Puzzle 1
			texts[9] = "Vá atrás deles!";
			
			texts[10] = "Tem um robô tanque indo para o quartel-general."; // Act 2 Puzzle 2
			texts[11] = "Acabe com ele!";
			
			texts[12] = "Você está bem perto do tanque."; // Act 2 Puzzle 3
			texts[13] = "Continue!";
			
			texts[14] = "Os robôs se infiltraram no quartel-general."; // Act 2 Puzzle 4
			texts[15] = "Retorne imediatamente!";
			
			texts[16] = "O quartel-general está sendo invadido."; // Act 3 Puzzle 1
			
			texts[17] = "Existe atividade debaixo do quartel-general.";
			
			texts[18] = "Os robôs sequestraram um trem no subterrâneo."; // Act 4 Puzzle 1
			texts[19] = "Detenham eles!";
			
			texts[20] = "O trem parou debaixo da pista de aterrissagem\ndos robôs."; // Act 4 Puzzle 2
			texts[21] = "Chegue à superfície!";
			
			texts[22] = "Este é o local principal da invasão dos robôs."; // Act 4 Puzzle 3
			texts[23] = "Destruam eles!";
			
			texts[24] = "Apenas o líder dos robôs permaneceu."; // Act 4 Puzzle 4

			texts[62] = "Parabéns!"; // Act 8 Puzzle 5
			texts[63] = "Você salvou o mundo!";
			texts[64] = "Iupi!";
			texts[65] = "...";
			break;
		case GlobalGameVariables.Language.Spanish:
			texts[0] = "Hubo cierta actividad en el bosque."; // Act 1 Puzzle 1
			texts[1] = "¡Investiga!";
			texts[2] = "¡Está bien!";
			
			texts[3] = "Robots extraños están corriendo en el bosque."; // Act 1 Puzzle 2
			
	        texts[4] = "Hemos localizado la base de los robots."; // Act 1 Puzzle 3
			texts[5] = "¡Infiltrarse!";
			
			texts[6] = "Esa es la base secreta de los robots."; // Act 1 Puzzle 4
			texts[7] = "¡Sacarlos!";
			
			texts[8] = "Algunos robots han escapado."; // Act 2 Puzzle 1
			texts[9] = "¡Vaya tras ellos!";
			
			texts[10] = "Hay un tanque robot en dirección a la cuartel\ngeneral."; // Act 2 Puzzle 2
			texts[11] = "¡Termina con él!";
			
			texts[12] = "Usted está cerca del tanque."; // Act 2 Puzzle 3
			texts[13] = "¡Sigue adelante!";
			
			texts[14] = "Los robots se han infiltrado en el cuartel\ngeneral."; // Act 2 Puzzle 4
			texts[15] = "¡Vuelva inmediatamente!";
			
			texts[16] = "Está siendo invadido el cuartel general."; // Act 3 Puzzle 1
			
			texts[17] = "Hay actividad debajo de el cuartel general.";
			
			texts[18] = "Los robots han secuestrado un tren en el\nsubterráneo."; // Act 4 Puzzle 1
			texts[19] = "¡Detener ellos!";
			
			texts[20] = "El tren se detuvo debajo de la pista de aterrizaje\nde los robots."; // Act 4 Puzzle 2
			texts[21] = "¡Llegar a la superficie!";
			
			texts[22] = "Este es el sitio principal de la invasión de los\nrobots."; // Act 4 Puzzle 3
			texts[23] = "¡Destruirlos!";
			
			texts[24] = "Sólo el líder robot permanece."; // Act 4 Puzzle 4
			
			texts[62] = "¡Felicitaciones!"; // Act 8 Puzzle 5
			texts[63] = "¡Has salvado el mundo!";
			texts[64] = "¡Hurra!";
			texts[65] = "...";
			break;
		}
		// Object moved upward by rollCredits once the ending reaches its last step.
		credits = GameObject.Find("Credits");
		// A setting of 9 gives 0.3, a setting of 3 gives 0.1, and 0 mutes the music.
		audio.volume = 0.3f * GlobalGameVariables.volMusic/9.0f;
	}
	
	// Update is called once per frame
	void Update () {
		// Single-player game: the left label follows the played character's head (player 1 when
		// bPlayAsDalia is set, player 2 otherwise), and the right label is parked off screen.
		if(!GlobalGameVariables.b2PlayerGame) {
			if(GlobalGameVariables.bPlayAsDalia) {
				_playerLeftTextPos = _p1Head.position;
				_playerRightTextPos = rightTextPosHidden;
			}
			else {
				_playerLeftTextPos = _p2Head.position;
				_playerRightTextPos = rightTextPosHidden;
			}
		}
		else if(_p1Head.position.x < _p2Head.position.x) {
			_playerLeftTextPos = _p1Head.position;
			_playerRightTextPos = _p2Head.position;
		}
		else {
			_playerLeftTextPos = _p2Head.position;
			_playerRightTextPos = _p1Head.position;
		}
		// The head positions have their z replaced here, so only the x and y of each head affect
		// where the labels go.
		_npcTextPos.z = _textDepth;
		_playerLeftTextPos.z = _textDepth;
		_playerRightTextPos.z = _textDepth;
		_npcText.localPosition = _npcTextPos + _textOffsetRight;
		_pLeftText.localPosition = _playerLeftTextPos + _textOffsetLeft;
		_pRightText.localPosition = _playerRightTextPos + _textOffsetRight;
		// Text selection runs after the labels are placed, so a line and its position update in
		// the same frame. Credits move last.
		selectText();
		rollCredits();
	}

	void selectText() {
		// A scene or act number below 1 is raised to 1, so an unset value plays Act 1 scene 1.
		if(GlobalGameVariables.cutSceneToLoad[0] < 1) {
			GlobalGameVariables.cutSceneToLoad[0] = 1;
		}
		if(GlobalGameVariables.cutSceneToLoad[1] < 1) {
			GlobalGameVariables.cutSceneToLoad[1] = 1;
		}
		// A press is handled before the act method runs, so the next line starts typing from zero
		// in the same frame. Each frame the flag is true counts as one step.
		if(IC.attack1P1 || IC.attack1P2 || IC.mouse0Down) {
			_substringIndex = 0;
			_textIndex++;
		}
		// Act 5 goes to endingCutScene rather than act5CutScenes. Act numbers above 8 match no
		// branch and show nothing.
		if(GlobalGameVariables.cutSceneToLoad[0] == 1) {
			// Keeps only the left NPC active every frame. Act 7 scenes 5 and 6 then call
			// hideBothNPCs(true), which overrides this within the same frame.
			hideBothNPCs(false);
			act1CutScenes();
		}
		else if(GlobalGameVariables.cutSceneToLoad[0] == 2) {
			hideBothNPCs(false);
			act2CutScenes();
		}
		else if(GlobalGameVariables.cutSceneToLoad[0] == 3) {
			hideBothNPCs(false);
			act3CutScenes();
		}
		else if(GlobalGameVariables.cutSceneToLoad[0] == 4) {
			hideBothNPCs(false);
			act4CutScenes();
		}
		else if(GlobalGameVariables.cutSceneToLoad[0] == 5) {
			hideBothNPCs(false);
			endingCutScene();
		}
		else if(GlobalGameVariables.cutSceneToLoad[0] == 6) {
			hideBothNPCs(false);
			act6CutScenes();
		}
		else if(GlobalGameVariables.cutSceneToLoad[0] == 7) {
			hideBothNPCs(false);
			act7CutScenes();
		}
		else if(GlobalGameVariables.cutSceneToLoad[0] == 8) {
			hideBothNPCs(false);
			act8CutScenes();
		}
	}

	/// <summary>
	/// Each scene follows the same pattern. Steps 0 and 1 show NPC lines, step 2 shows the players'
	/// reply texts[2] on both labels, and step 3 loads the puzzle. A scene number with no branch
	/// shows nothing.
	/// </summary>
	void act1CutScenes() {
		if(GlobalGameVariables.cutSceneToLoad[1] == 1) {
			if(_textIndex == 0) {
				_npcTextMesh.text = textOut(texts[0], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = textOut(texts[1], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				// Reached on the fourth press. Any extra presses before the load completes move
				// _textIndex past 3, so no branch matches.
				Application.LoadLevel("Act1_Puzzle1");
			}
		}
		else if(GlobalGameVariables.cutSceneToLoad[1] == 2) {
			if(_textIndex == 0) {
				_npcTextMesh.text = textOut(texts[3], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = textOut(texts[1], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				Application.LoadLevel("Act1_Puzzle2");
			}
		}
		else if(GlobalGameVariables.cutSceneToLoad[1] == 3) {
			if(_textIndex == 0) {
				_npcTextMesh.text = textOut(texts[4], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = textOut(texts[5], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				Application.LoadLevel("Act1_Puzzle3");
			}
		}
		else if(GlobalGameVariables.cutSceneToLoad[1] == 4) {
			if(_textIndex == 0) {
				_npcTextMesh.text = textOut(texts[6], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = textOut(texts[7], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				Application.LoadLevel("Act1_Puzzle4");
			}
		}
	}

	void act2CutScenes() {
		if(GlobalGameVariables.cutSceneToLoad[1] == 1) {
			if(_textIndex == 0) {
				_npcTextMesh.text = textOut(texts[8], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = textOut(texts[9], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				Application.LoadLevel("Act2_Puzzle1");
			}
		}
		else if(GlobalGameVariables.cutSceneToLoad[1] == 2) {
			if(_textIndex == 0) {
				_npcTextMesh.text = textOut(texts[10], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = textOut(texts[11], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				Application.LoadLevel("Act2_Puzzle2");
			}
		}
		else if(GlobalGameVariables.cutSceneToLoad[1] == 3) {
			if(_textIndex == 0) {
				_npcTextMesh.text = textOut(texts[12], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = textOut(texts[13], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				Application.LoadLevel("Act2_Puzzle3");
			}
		}
		else if(GlobalGameVariables.cutSceneToLoad[1] == 4) {
			if(_textIndex == 0) {
				_npcTextMesh.text = textOut(texts[14], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = textOut(texts[15], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				Application.LoadLevel("Act2_Puzzle4");
			}
		}
	}

	/// <summary>
	/// Act 3 has only scenes 1 and 2. Its second NPC line reuses texts[5] and texts[1] from Act 1.
	/// </summary>
	void act3CutScenes() {
		if(GlobalGameVariables.cutSceneToLoad[1] == 1) {
			if(_textIndex == 0) {
				_npcTextMesh.text = textOut(texts[16], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = textOut(texts[5], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				Application.LoadLevel("Act3_Puzzle1");
			}
		}
		else if(GlobalGameVariables.cutSceneToLoad[1] == 2) {
			if(_textIndex == 0) {
				_npcTextMesh.text = textOut(texts[17], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = textOut(texts[1], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				Application.LoadLevel("Act3_Puzzle2");
			}
		}
	}

	/// <summary>
	/// Act 4 follows the same pattern. Scene 4 reuses texts[23] as its second line.
	/// </summary>
	void act4CutScenes() {
		if(GlobalGameVariables.cutSceneToLoad[1] == 1) {
			if(_textIndex == 0) {
				_npcTextMesh.text = textOut(texts[18], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = textOut(texts[19], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				Application.LoadLevel("Act4_Puzzle1");
			}
		}
		else if(GlobalGameVariables.cutSceneToLoad[1] == 2) {
			if(_textIndex == 0) {
				_npcTextMesh.text = textOut(texts[20], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = textOut(texts[21], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				Application.LoadLevel("Act4_Puzzle2");
			}
		}
		else if(GlobalGameVariables.cutSceneToLoad[1] == 3) {
			if(_textIndex == 0) {
				_npcTextMesh.text = textOut(texts[22], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = textOut(texts[23], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				Application.LoadLevel("Act4_Puzzle3");
			}
		}
		else if(GlobalGameVariables.cutSceneToLoad[1] == 4) {
			if(_textIndex == 0) {
				_npcTextMesh.text = textOut(texts[24], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = textOut(texts[23], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				Application.LoadLevel("Act4_Puzzle4");
			}
		}
	}

	void act5CutScenes() {
		if(GlobalGameVariables.cutSceneToLoad[1] == 1) {
			if(_textIndex == 0) {
				if(!GlobalGameVariables.b2PlayerGame) {
					_npcTextMesh.text = string.Empty;
					_pLeftTextMesh.text = textOut(texts[25], true);
					_pRightTextMesh.text = string.Empty;
				}
				else {
					_npcTextMesh.text = string.Empty;
					_pLeftTextMesh.text = textOut(texts[25], true);
					_pRightTextMesh.text = string.Empty;
				}
			}
			else if(_textIndex == 1) {
				if(!GlobalGameVariables.b2PlayerGame) {
					_npcTextMesh.text = string.Empty;
					_pLeftTextMesh.text = textOut(texts[26], true);
					_pRightTextMesh.text = string.Empty;
				}
				else {
					_npcTextMesh.text = string.Empty;
					_pLeftTextMesh.text = string.Empty;
					_pRightTextMesh.text = textOut(texts[26], true);
				}
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				Application.LoadLevel("Act5_Puzzle1");
			}
		}
		else if(GlobalGameVariables.cutSceneToLoad[1] == 2) {
			if(_textIndex == 0) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[27], false);
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 2) {
				Application.LoadLevel("Act5_Puzzle2");
			}
		}
		else if(GlobalGameVariables.cutSceneToLoad[1] == 3) {
			if(_textIndex == 0) {
				if(!GlobalGameVariables.b2PlayerGame) {
					_npcTextMesh.text = string.Empty;
					_pLeftTextMesh.text = textOut(texts[28], true);
					_pRightTextMesh.text = string.Empty;
				}
				else {
					_npcTextMesh.text = string.Empty;
					_pLeftTextMesh.text = textOut(texts[28], true);
					_pRightTextMesh.text = string.Empty;
				}
			}
			else if(_textIndex == 1) {
				if(!GlobalGameVariables.b2PlayerGame) {
					_npcTextMesh.text = string.Empty;
					_pLeftTextMesh.text = textOut(texts[29], true);
					_pRightTextMesh.text = string.Empty;
				}
				else {
					_npcTextMesh.text = string.Empty;
					_pLeftTextMesh.text = string.Empty;
					_pRightTextMesh.text = textOut(texts[29], true);
				}
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				Application.LoadLevel("Act5_Puzzle3");
			}
		}
		else if(GlobalGameVariables.cutSceneToLoad[1] == 4) {
			if(_textIndex == 0) {
				if(!GlobalGameVariables.b2PlayerGame) {
					_npcTextMesh.text = string.Empty;
					_pLeftTextMesh.text = textOut(texts[30], true);
					_pRightTextMesh.text = string.Empty;
				}
				else {
					_npcTextMesh.text = string.Empty;
					_pLeftTextMesh.text = textOut(texts[30], true);
					_pRightTextMesh.text = string.Empty;
				}
			}
			else if(_textIndex == 1) {
				if(!GlobalGameVariables.b2PlayerGame) {
					_npcTextMesh.text = string.Empty;
					_pLeftTextMesh.text = textOut(texts[31], true);
					_pRightTextMesh.text = string.Empty;
				}
				else {
					_npcTextMesh.text = string.Empty;
					_pLeftTextMesh.text = string.Empty;
					_pRightTextMesh.text = textOut(texts[31], true);
				}
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				Application.LoadLevel("Act5_Puzzle4");
			}
		}
	}
	
	/// <summary>
	/// Scene 3 has three NPC lines (36, 37, 38), so the reply moves to step 3 and the load to step
	/// 4.
	/// </summary>
	void act6CutScenes() {
		if(GlobalGameVariables.cutSceneToLoad[1] == 1) {
			if(_textIndex == 0) {
				_npcTextMesh.text = textOut(texts[32], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = textOut(texts[33], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				Application.LoadLevel("Act6_Puzzle1");
			}
		}
		else if(GlobalGameVariables.cutSceneToLoad[1] == 2) {
			if(_textIndex == 0) {
				_npcTextMesh.text = textOut(texts[34], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = textOut(texts[35], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				Application.LoadLevel("Act6_Puzzle2");
			}
		}
		else if(GlobalGameVariables.cutSceneToLoad[1] == 3) {
			if(_textIndex == 0) {
				_npcTextMesh.text = textOut(texts[36], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = textOut(texts[37], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = textOut(texts[38], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 3) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 4) {
				Application.LoadLevel("Act6_Puzzle3");
			}
		}
		else if(GlobalGameVariables.cutSceneToLoad[1] == 4) {
			if(_textIndex == 0) {
				_npcTextMesh.text = textOut(texts[39], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = textOut(texts[40], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				Application.LoadLevel("Act6_Puzzle4");
			}
		}
	}
	
	/// <summary>
	/// Scenes 1 to 4 show NPC dialogue. Scenes 5 and 6 hide both NPCs and give the lines to the
	/// players.
	/// </summary>
	void act7CutScenes() {
		if(GlobalGameVariables.cutSceneToLoad[1] == 1) {
			if(_textIndex == 0) {
				_npcTextMesh.text = textOut(texts[41], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = textOut(texts[5], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				Application.LoadLevel("Act7_Puzzle1");
			}
		}
		else if(GlobalGameVariables.cutSceneToLoad[1] == 2) {
			if(_textIndex == 0) {
				_npcTextMesh.text = textOut(texts[42], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = textOut(texts[38], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				Application.LoadLevel("Act7_Puzzle2");
			}
		}
		else if(GlobalGameVariables.cutSceneToLoad[1] == 3) {
			if(_textIndex == 0) {
				_npcTextMesh.text = textOut(texts[43], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = textOut(texts[44], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				Application.LoadLevel("Act7_Puzzle3");
			}
		}
		else if(GlobalGameVariables.cutSceneToLoad[1] == 4) {
			if(_textIndex == 0) {
				_npcTextMesh.text = textOut(texts[45], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = textOut(texts[46], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 2) {
				// texts[47] is typed at normal speed on both player labels, unlike the usual
				// half-speed player replies.
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[47], false);
				_pRightTextMesh.text = textOut(texts[47], false);
			}	
			else if(_textIndex == 3) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 4) {
				Application.LoadLevel("Act7_Puzzle4");
			}
		}
		else if(GlobalGameVariables.cutSceneToLoad[1] == 5) {
			// Runs after selectText's hideBothNPCs(false), so both NPCs end up inactive for this
			// scene.
			hideBothNPCs(true);
			if(_textIndex == 0) {
				if(!GlobalGameVariables.b2PlayerGame) {
					_npcTextMesh.text = string.Empty;
					_pLeftTextMesh.text = textOut(texts[48], true);
					_pRightTextMesh.text = string.Empty;
				}
				else {
					_npcTextMesh.text = string.Empty;
					_pLeftTextMesh.text = textOut(texts[48], true);
					_pRightTextMesh.text = string.Empty;
				}
			}
			else if(_textIndex == 1) {
				if(!GlobalGameVariables.b2PlayerGame) {
					_npcTextMesh.text = string.Empty;
					_pLeftTextMesh.text = textOut(texts[49], true);
					_pRightTextMesh.text = string.Empty;
				}
				else {
					_npcTextMesh.text = string.Empty;
					_pLeftTextMesh.text = string.Empty;
					_pRightTextMesh.text = textOut(texts[49], true);
				}
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				Application.LoadLevel("Act7_Puzzle5");
			}
		}
		else if(GlobalGameVariables.cutSceneToLoad[1] == 6) {
			hideBothNPCs(true);
			if(_textIndex == 0) {
				if(!GlobalGameVariables.b2PlayerGame) {
					_npcTextMesh.text = string.Empty;
					_pLeftTextMesh.text = textOut(texts[50], true);
					_pRightTextMesh.text = string.Empty;
				}
				else {
					_npcTextMesh.text = string.Empty;
					_pLeftTextMesh.text = textOut(texts[50], true);
					_pRightTextMesh.text = string.Empty;
				}
			}
			else if(_textIndex == 1) {
				if(!GlobalGameVariables.b2PlayerGame) {
					_npcTextMesh.text = string.Empty;
					_pLeftTextMesh.text = textOut(texts[51], true);
					_pRightTextMesh.text = string.Empty;
				}
				else {
					_npcTextMesh.text = string.Empty;
					_pLeftTextMesh.text = string.Empty;
					_pRightTextMesh.text = textOut(texts[51], true);
				}
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				Application.LoadLevel("Act7_Puzzle6");
			}
		}
	}
	
	/// <summary>
	/// Scene 1 has four NPC lines, so its reply comes at step 4 and its load at step 5.
	/// </summary>
	void act8CutScenes() {
		if(GlobalGameVariables.cutSceneToLoad[1] == 1) {
			if(_textIndex == 0) {
				_npcTextMesh.text = textOut(texts[52], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = textOut(texts[53], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = textOut(texts[54], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 3) {
				_npcTextMesh.text = textOut(texts[55], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 4) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 5) {
				Application.LoadLevel("Act8_Puzzle1");
			}
		}
		else if(GlobalGameVariables.cutSceneToLoad[1] == 2) {
			if(_textIndex == 0) {
				_npcTextMesh.text = textOut(texts[56], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = textOut(texts[57], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				Application.LoadLevel("Act8_Puzzle2");
			}
		}
		else if(GlobalGameVariables.cutSceneToLoad[1] == 3) {
			if(_textIndex == 0) {
				_npcTextMesh.text = textOut(texts[58], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = textOut(texts[59], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				Application.LoadLevel("Act8_Puzzle3");
			}
		}
		else if(GlobalGameVariables.cutSceneToLoad[1] == 4) {
			if(_textIndex == 0) {
				_npcTextMesh.text = textOut(texts[60], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = textOut(texts[61], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 3) {
				Application.LoadLevel("Act8_Puzzle4");
			}
		}
		else if(GlobalGameVariables.cutSceneToLoad[1] == 5) {
			if(_textIndex == 0) {
				_npcTextMesh.text = textOut(texts[62], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 1) {
				_npcTextMesh.text = textOut(texts[63], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 2) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[64], true);
				_pRightTextMesh.text = textOut(texts[64], true);
			}
			else if(_textIndex == 3) {
				// Every label is blank for this step. The next press continues the dialogue.
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 4) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[65], true);
				_pRightTextMesh.text = textOut(texts[65], true);
			}
			else if(_textIndex == 5) {
				_npcTextMesh.text = textOut(texts[66], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 6) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[67], true);
				_pRightTextMesh.text = textOut(texts[67], true);
			}
			else if(_textIndex == 7) {
				_npcTextMesh.text = textOut(texts[68], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 8) {
				_npcTextMesh.text = textOut(texts[69], false);
				_pLeftTextMesh.text = string.Empty;
				_pRightTextMesh.text = string.Empty;
			}
			else if(_textIndex == 9) {
				_npcTextMesh.text = string.Empty;
				_pLeftTextMesh.text = textOut(texts[2], true);
				_pRightTextMesh.text = textOut(texts[2], true);
			}
			else if(_textIndex == 10) {
				Application.LoadLevel("Act8_Puzzle5");
			}
		}
	}
	
	void endingCutScene() {
		if(_textIndex == 0) {
			_npcTextMesh.text = textOut(texts[62], false);
			_pLeftTextMesh.text = string.Empty;
			_pRightTextMesh.text = string.Empty;
		}
		else if(_textIndex == 1) {
			_npcTextMesh.text = textOut(texts[63], false);
			_pLeftTextMesh.text = string.Empty;
			_pRightTextMesh.text = string.Empty;
		}
		else if(_textIndex == 2) {
			_npcTextMesh.text = string.Empty;
			_pLeftTextMesh.text = textOut(texts[65], true);
			_pRightTextMesh.text = textOut(texts[65], true);
		}
		else if(_textIndex == 3) {
			_npcTextMesh.text = string.Empty;
			_pLeftTextMesh.text = textOut(texts[64], true);
			_pRightTextMesh.text = textOut(texts[64], true);
		}
		else if(_textIndex >= 4) {
			_npcTextMesh.text = string.Empty;
			_pLeftTextMesh.text = string.Empty;
			_pRightTextMesh.text = string.Empty;
			// Sets the field x of the commander's NPC_Controller to 1.0.
			_commander.GetComponent<NPC_Controller>().x = 1.0f;
			startCreditRoll = true;
		}
	}

	/// <summary>
	/// With true, deactivates both NPCs. With false, keeps whichever of the two has the smaller x
	/// active and deactivates the other.
	/// </summary>
	void hideBothNPCs(bool HideBoth) {
		if(HideBoth) {
			_npcs[0].SetActive(false);
			_npcs[1].SetActive(false);
		}
		else if(_npcs[0].transform.position.x < _npcs[1].transform.position.x) {
			_npcs[0].SetActive(true);
			_npcs[1].SetActive(false);
		}
		else {
			_npcs[0].SetActive(false);
			_npcs[1].SetActive(true);
		}
	}

	/// <summary>
	/// This is a typewriter: it returns the first _substringIndex characters of line and reveals at
	/// most one more character per call. _substringIndex and _currCharDelay are shared by all three
	/// meshes, so every mesh showing this line shows the same prefix.
	/// </summary>
	string textOut(string line, bool HalfSpeed) {
		// A null line is treated as empty. This covers the texts slots that a language leaves
		// unset.
		if(line == null) {
			line = "";
		}
		// Half speed doubles the delay per character, from 0.02 to 0.04 seconds.
		if(HalfSpeed) {
			_charDelay = 0.04f;
		}
		else {
			_charDelay = 0.02f;
		}
		// Each call adds the whole frame time. When two labels are filled in one frame, the timer
		// advances twice, and the second call can reveal a character the first did not.
		_currCharDelay += Time.deltaTime;
		// The comparison is strict. At 60 fps (about 0.0167 s per frame) with one call per frame,
		// the timer reaches 0.0333 on the second frame, which exceeds 0.02, so a character appears
		// every second frame. At 0.04 the timer needs three frames (0.05).
		if(_charDelay < _currCharDelay) {
			if(_substringIndex < line.Length) {
				_currCharDelay = 0f;
				_substringIndex++;
				playCharSound();
			}
			else if(_substringIndex > line.Length) {
				_substringIndex = line.Length;
			}
		}
		// Substring throws if _substringIndex exceeds line.Length. The reset to 0 on each press in
		// selectText keeps the index in range when a new line starts.
		return line.Substring(0, _substringIndex);
	}
	
	/// <summary>
	/// Builds a new GameObject at this object's position for each revealed character, so the clicks
	/// can overlap rather than cut each other off.
	/// </summary>
	void playCharSound() {
		GameObject GO = new GameObject();
		GO.transform.position = this.transform.position;
		GO.name = "Text SFX Object";
		AudioSource source = GO.AddComponent<AudioSource>();
		source.playOnAwake = false;
		source.loop = false;
		// The SFX setting is scaled by 9: a setting of 9 gives full volume, and 0 gives silence.
		source.volume = 1.0f * GlobalGameVariables.volSFX/9f;
		source.clip = sfxChar;
		source.Play();
		// Gives the sound object a DestroyDelay with lifeSpan 0.3, set after Play has been called.
		DestroyDelay destDelay = GO.AddComponent<DestroyDelay>();
		destDelay.lifeSpan = 0.3f;
	}
	
	void selectCutScene() {
	}
	
	void displayCutscene() {
	}
	
	/// <summary>
	/// Moves the credits up at 1 unit per second, or 4 units per second while either player holds
	/// attack (1 plus 3), until their y reaches 16.
	/// </summary>
	void rollCredits() {
		if(startCreditRoll) {
			if(credits.transform.position.y < 16f) {
				credits.transform.position += Vector3.up*Time.deltaTime;
				if(IC.attack1P1Hold || IC.attack1P2Hold) {
					credits.transform.position += Vector3.up*3f*Time.deltaTime;
				}
			}
			else {
				// Runs on frames when the credits have reached y = 16.
				StartCoroutine(delayMainMenuLoad());
			}
		}
	}
	
	/// <summary>
	/// Waits two seconds of scaled game time, then loads the main menu level.
	/// </summary>
	IEnumerator delayMainMenuLoad() {
		yield return new WaitForSeconds(2.0f);
		Application.LoadLevel("MainMenu");
	}
}
