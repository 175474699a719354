/*
 * A breakable block: breakBlock plays sfxBreak, hides the block, disables its collider and shows a
 * fragments child that stays inactive until then.
 */
using UnityEngine;

public class DestructableBlock : MonoBehaviour {

	public AudioClip sfxBreak;
	Transform fragments;
	
	void Awake () {
		audio.loop = false;
		// The loop keeps the last child it visits, so that child is the one treated as fragments.
		foreach(Transform child in transform)
			fragments = child;
		
		fragments.gameObject.SetActive(false);
		audio.volume = 1 * GlobalGameVariables.volSFX / 9;
	}
	
	public void breakBlock(){
		audio.clip = sfxBreak;
		audio.Play();
		collider.enabled = false;
		renderer.enabled = false;
		fragments.gameObject.SetActive(true);
	}
}
