using UnityEngine;

/// <summary>
/// Holds the background clips assigned in the editor.
/// </summary>
public class GameMusic : MonoBehaviour {

	public AudioClip bgmMainMenu;

	public AudioClip bgmMapScreen;

	public AudioClip bgmCutScene;

	public AudioClip bgmGameOver;

	public AudioClip bgmComplete;

	public AudioClip bgmGamePlay;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
