using UnityEngine;

/// <summary>
/// The main camera of a level: follows the players still in play, tells who is knocked out, fits
/// the fog to its view and plays the music on its AudioSource.
/// </summary>
public class PlayerCamera : MonoBehaviour {

	/// <summary>
	/// A player left out of a one-player game counts as knocked out. InGameGUI also sets these at
	/// time-up.
	/// </summary>
	[HideInInspector]
	public bool P1KO, P2KO, bothKO;
	[HideInInspector]
	public bool bTimeUp;
	/// <summary>
	/// Set during the level-complete tally; the victory clip then replaces the level music.
	/// </summary>
	[HideInInspector]
	public bool playVictoryMusic;

	private float musicVolume = 0.3f;
	private float pausedMusicVolume = 0.3f;
	private float followSpeed = 3f;
	private bool isPaused;
	private bool victoryMusicStarted;
	private bool inLevel;
	private PlayerController P1C, P2C;
	private Vector3 offset;
	private Camera cam;
	private AudioSource sfxSource;

	void Start() {
		cam = GetComponent<Camera>();
		GameObject sfxGO = new GameObject("Camera SFX");
		sfxGO.transform.parent = transform;
		sfxGO.transform.localPosition = Vector3.zero;
		sfxSource = sfxGO.AddComponent<AudioSource>();
		sfxSource.playOnAwake = false;
		sfxSource.loop = false;

		inLevel = Application.loadedLevelName != "MainMenu";
		if(inLevel) {
			P1C = GameObject.Find("Player1ControllerObject").GetComponent<PlayerController>();
			P2C = GameObject.Find("Player2ControllerObject").GetComponent<PlayerController>();
			trackKO();
			// The scene frames the players: that framing is kept as they move.
			offset = transform.position - playersCentre();
		}
		setMusicVolume();
	}

	void Update() {
		if(inLevel) {
			trackKO();
		}

		if(playVictoryMusic && !victoryMusicStarted) {
			audio.clip = GetComponent<GameMusic>().bgmComplete;
			audio.loop = false;
			audio.Play();
			victoryMusicStarted = true;
		}
		else if(bTimeUp && !playVictoryMusic) {
			// Time is up: the level music stops.
			audio.Stop();
		}
		setMusicVolume();
	}

	void LateUpdate() {
		if(inLevel) {
			if(!bothKO) {
				Vector3 target = playersCentre() + offset;
				target.z = transform.position.z;
				transform.position = Vector3.Lerp(transform.position, target, followSpeed * Time.deltaTime);
			}
			setFog();
		}
	}

	/// <summary>
	/// Once out, a player stays out; a one-player game plays Dalia (player 1) or Jane (player 2).
	/// </summary>
	void trackKO() {
		if(P1C.myState == PlayerController.PlayerState.KO || (!GlobalGameVariables.b2PlayerGame && !GlobalGameVariables.bPlayAsDalia)) {
			P1KO = true;
		}
		if(P2C.myState == PlayerController.PlayerState.KO || (!GlobalGameVariables.b2PlayerGame && GlobalGameVariables.bPlayAsDalia)) {
			P2KO = true;
		}
		bothKO = P1KO && P2KO;
	}

	Vector3 playersCentre() {
		if(P1KO && !P2KO) {
			return P2C.transform.position;
		}
		if(P2KO && !P1KO) {
			return P1C.transform.position;
		}
		return (P1C.transform.position + P2C.transform.position) * 0.5f;
	}

	/// <summary>
	/// The fog is centred on the view and sized to it at the fog's depth.
	/// </summary>
	void setFog() {
		Fog.fogPos.x = transform.position.x;
		Fog.fogPos.y = transform.position.y;
		float viewHeight = 2f * (Fog.fogPos.z - transform.position.z) * Mathf.Tan(cam.fieldOfView * 0.5f * Mathf.Deg2Rad);
		Fog.fogSize = new Vector3(viewHeight * cam.pixelWidth / cam.pixelHeight, viewHeight, 1f);
	}

	/// <summary>
	/// The sound plays at the effects volume, out of 9.
	/// </summary>
	public void playSound(AudioClip clip) {
		sfxSource.volume = 1f * GlobalGameVariables.volSFX / 9f;
		sfxSource.clip = clip;
		sfxSource.Play();
	}

	/// <summary>
	/// Called every frame with the pause state: the music drops to 30% while paused.
	/// </summary>
	public void pauseVolume(bool paused) {
		isPaused = paused;
		setMusicVolume();
	}

	void setMusicVolume() {
		audio.volume = musicVolume * GlobalGameVariables.volMusic / 9f * (isPaused ? pausedMusicVolume : 1f);
	}
}
