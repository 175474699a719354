/*
 * Fades this object's material alpha down at fadeRate per second after a short delay, then loads
 * the MainMenu scene once alpha drops below zero. From alpha 1 this takes about one second.
 */
using UnityEngine;
using System.Collections;

public class SplashScreen : MonoBehaviour {

	Vector4 newColor;

	bool canFade;

	float fadeRate = 1f;

	float fadeDelayTime = 0.001f;

	void Start () {

		newColor = transform.renderer.material.color;

		StartCoroutine(fadeDelay());
	
	}

	void Update () {
	
		if(canFade){

			newColor.w-=fadeRate*Time.deltaTime;

			transform.renderer.material.color = newColor;
		}

		if(newColor.w < 0f){
			Application.LoadLevel("MainMenu");
		}
	}

	IEnumerator fadeDelay(){

		yield return new WaitForSeconds(fadeDelayTime);

		canFade = true;
	}
}
