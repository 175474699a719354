using UnityEngine;

/// <summary>
/// Opens the gate once numOfGatesOpened equals numOfGates; both counts are raised by door switches.
/// While the counts match, every frame plays OpenGate and disables the collider, but the open sound
/// plays only once.
/// </summary>
public class DoorExit : MonoBehaviour {

	public AudioClip sfxOpen;
	
	bool checkList= true;
	float moveDist = 3, moveSpeed = 2;
	
	public int numOfGates;
	public int numOfGatesOpened;
	
	bool bOpen = true;
	bool canPlayOpenSFX = true;
	
	void Awake () {
		// ClampForever holds the final pose after the clip ends, so the gate stays open.
		animation["OpenGate"].wrapMode = WrapMode.ClampForever;
		audio.volume = 1 * GlobalGameVariables.volSFX / 9;
	}
	
	void Update () {
		
		// With no switches registered, both counts stay 0 and the gate opens at once.
		if(numOfGatesOpened == numOfGates)
			bOpen = true;
		else
			bOpen = false;
		
		if(bOpen){
			playOpenSFX();
			animation.Play("OpenGate");
			checkList = false;
			collider.enabled = false;
		}
	}
	
	private void playOpenSFX(){
		if(canPlayOpenSFX){
			audio.clip = sfxOpen;
			audio.Play();
			canPlayOpenSFX = false;
		}
	}
}
