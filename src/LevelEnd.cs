using UnityEngine;

/// <summary>
/// The goal of a level: a player who reaches it wins, and once every player in the game has won or
/// is knocked out the level-complete tally starts. The post-game Next button goes on from here to
/// the next level.
/// </summary>
public class LevelEnd : MonoBehaviour {

	/// <summary>
	/// The level-complete overlay, hidden until the level is completed.
	/// </summary>
	public static Transform trPostGame;
	[HideInInspector]
	public bool loadNextLevel;

	private InGameGUI IGG;
	private PlayerCamera PCam;
	private PlayerController P1C, P2C;
	private bool playerReachedEnd;
	private bool postGameStarted;

	void Start() {
		IGG = GameObject.Find("GameControllerObject").GetComponent<InGameGUI>();
		PCam = GameObject.Find("Main Camera").GetComponent<PlayerCamera>();
		P1C = GameObject.Find("Player1ControllerObject").GetComponent<PlayerController>();
		P2C = GameObject.Find("Player2ControllerObject").GetComponent<PlayerController>();
		if(Application.loadedLevelName != "MainMenu") {
			collider.isTrigger = true;
			trPostGame = GameObject.Find("Main Camera/GUI Camera/InGameGUI/CompleteMenuObject").transform;
			trPostGame.gameObject.SetActive(false);
		}
	}

	void OnTriggerEnter(Collider other) {
		if(other.tag == "Player") {
			PlayerController PC = other.GetComponent<PlayerController>();
			if(PC.myState != PlayerController.PlayerState.KO) {
				PC.myState = PlayerController.PlayerState.Victory;
				PC.playerCompletedLevel = true;
				playerReachedEnd = true;
			}
		}
	}

	/// <summary>
	/// PlayerCamera counts a player left out of a one-player game as knocked out, so only the
	/// players in the game are waited for.
	/// </summary>
	void Update() {
		if(playerReachedEnd && !postGameStarted &&
			(P1C.playerCompletedLevel || PCam.P1KO) && (P2C.playerCompletedLevel || PCam.P2KO)) {
			startPostGame();
		}
	}

	/// <summary>
	/// With loadNextLevel, loads the level after this one in LevelList order (after the last, the
	/// first) as the level grid's Play does: its cut-scene first when cut-scenes are on. Otherwise
	/// the level is complete: the next level button unlocks, the overlay shows and the tally starts,
	/// once.
	/// </summary>
	public void startPostGame() {
		if(loadNextLevel) {
			string[] levels = System.Enum.GetNames(typeof(LevelList));
			string nextLevel = levels[(System.Array.IndexOf(levels, Application.loadedLevelName) + 1) % levels.Length];
			int[] level = GlobalGameVariables.levelStringToInt(nextLevel);
			if(GlobalGameVariables.showCutScenes) {
				GlobalGameVariables.cutSceneToLoad = level;
				Application.LoadLevel("Cut-Scene");
			}
			else {
				Application.LoadLevel(GlobalGameVariables.levelIntToString(level));
			}
		}
		else if(!postGameStarted) {
			postGameStarted = true;
			// Level buttons count from 1, so the level after index i is number i + 2.
			int nextLevelNum = Mathf.Clamp(GlobalGameVariables.levelStringToLevelIndex(Application.loadedLevelName) + 2, 1, System.Enum.GetNames(typeof(LevelList)).Length);
			if(GlobalGameVariables.highestLevelReachedIndex < nextLevelNum) {
				GlobalGameVariables.highestLevelReachedIndex = nextLevelNum;
			}
			trPostGame.gameObject.SetActive(true);
			IGG.StartCoroutine(IGG.startPostGameDelay());
		}
	}
}
