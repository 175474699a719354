using UnityEngine;

/// <summary>
/// Plays a looping wind sound in the four Act2 puzzle levels, and in Act2_Puzzle4 raises its volume
/// over time.
/// </summary>
public class EnvironmentSFX : MonoBehaviour {

	public AudioClip sfxWind;
	AudioSource as_wind;
	
	float _windSlowVol = 0.15f, _windFastVol = 0.2f;
	
	void Awake () {
		if(	Application.loadedLevelName == "Act2_Puzzle1" ||
			Application.loadedLevelName == "Act2_Puzzle2" || 
			Application.loadedLevelName == "Act2_Puzzle3" || 
			Application.loadedLevelName == "Act2_Puzzle4" ){
			
			as_wind = transform.Find("Wind Sound").GetComponent<AudioSource>();
			as_wind.clip = sfxWind;
			as_wind.volume = _windSlowVol * GlobalGameVariables.volSFX / 9;
			as_wind.loop = true;
			as_wind.Play();
		}
	}
	
	private void Update(){
		
		if(Application.loadedLevelName == "Act2_Puzzle4"){
			// The volume rises by 0.05 per second, times volSFX/9, until it reaches 0.2 times
			// volSFX/9; starting from the 0.15 factor, that takes about one second.
			if(as_wind.volume < _windFastVol * GlobalGameVariables.volSFX / 9)
				as_wind.volume += Time.deltaTime * 0.05f * GlobalGameVariables.volSFX / 9;
		}
	}
}
