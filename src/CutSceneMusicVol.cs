/*
 * Adds an AudioSource that does not play on awake, with volume 0.3 × volMusic / 9 (volMusic 9
 * gives 0.3, 3 gives 0.1). Start then plays the ending clip when cutSceneToLoad[0] is 5, and the
 * cutscene clip otherwise.
 */
using UnityEngine;

public class CutSceneMusicVol : MonoBehaviour {

	public AudioClip cutsceneMusic;
	public AudioClip endingMusic;


	// Use this for initialization
	private void Awake () {
		gameObject.AddComponent<AudioSource>().playOnAwake = false;
		audio.volume = (0.3f) * (GlobalGameVariables.volMusic / 9.0f);
	}

	private void Start(){
		if(GlobalGameVariables.cutSceneToLoad[0] == 5){
			audio.clip = endingMusic;
		}else{
			audio.clip = cutsceneMusic;
		}
		audio.Play();
	}

}
