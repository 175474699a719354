/*
 * Pulses this sprite whenever its material's main texture changes: Update compares it with the
 * texture seen last frame and plays "Scale Up Then Down" once, adding InGameGUI's score-update
 * sound while startPostGame is set.
 */
using UnityEngine;


public class GUISprite : MonoBehaviour
{
	
	private InGameGUI IGG;
	
	void Awake()
	{
		IGG = GameObject.Find("GameControllerObject").GetComponent<InGameGUI>();
		AS = gameObject.AddComponent<AudioSource>();
		AS.playOnAwake = false;
		animation["Scale Up Then Down"].wrapMode = WrapMode.Once;
		audio.volume = 1.0f * GlobalGameVariables.volSFX/9.0f;
	}
	
	
	public void playScaleUpDown()
	{
		animation.Play("Scale Up Then Down");
	}
	
	
	Texture oldMainTex;
	AudioSource AS;
	
	void Update()
	{
		if( oldMainTex != renderer.material.mainTexture )
	  	{
			playScaleUpDown( );
			if(IGG.startPostGame)
			{
				audio.PlayOneShot( IGG.sfxScoreUpdate );
			}
		}
		oldMainTex = renderer.material.GetTexture("_MainTex");
		
	}
	
}
