/*
 * Moves a spike between its start position and one stabDist above it in a repeating cycle. While
 * resting at the start it counts down a delay, then shoots out quickly with a sound, then slides
 * back slowly. stabTimeOffset sets the first wait, so spikes can be staggered; later waits use
 * stabDelayTime.
 */
using UnityEngine;

public class SpikeStab : MonoBehaviour {
	
	public float stabDist;
	private float stabDelayTime = 1.0f;
	public float stabTimeOffset;
	private float offset;
	private Vector3 initPos;
	private Vector3 targetPos;
	
	/// <summary>
	/// The outward speed is ten times the return speed.
	/// </summary>
	private float nStabSPeed = 5.0f;
	private float nResetSPeed = 0.5f;
	private bool bTriggerStab = false;
	private bool bStab = false;
	private bool bReset = false;
	private bool canStab = true;
	
	private float currDelayTime;
	
	public bool stabUp = true;
	
	public AudioClip sfxStab;
	private bool playStab;
	
	// Use this for initialization
	void Start () {
		initPos = this.transform.position;
		targetPos = initPos;
		targetPos.y += stabDist;
		currDelayTime = stabTimeOffset;
		
		if (stabUp){
			this.transform.eulerAngles = new Vector3(0,0,0);
		}
		else{
			this.transform.eulerAngles = new Vector3(0,0,180);
		}
		
		audio.volume = 1.0f * GlobalGameVariables.volSFX/9.0f;
		audio.clip   = sfxStab;
		audio.loop   = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		Vector3 nCurrPos = this.transform.position;
		// The countdown runs only while the spike sits exactly at initPos, and reaching targetPos
		// is what starts the reset.
		if (nCurrPos == initPos){
			bStab = stabDelay();
		}
		else if (nCurrPos == targetPos){
			bReset = true;
		}
		
		if (bStab)
		{
			playStabSound();
			
			if (stabUp){
				nCurrPos.y += nStabSPeed * Time.deltaTime;
				if (nCurrPos.y > targetPos.y){
					nCurrPos.y = targetPos.y;
					bStab = false;
				}
			}
			else{
				nCurrPos.y -= nStabSPeed * Time.deltaTime;
				if (nCurrPos.y < targetPos.y){
					nCurrPos.y = targetPos.y;
					bStab = false;
				}
			}
		}
		else if (bReset)
		{
			if (stabUp){
				nCurrPos.y -= nResetSPeed * Time.deltaTime;
				if (nCurrPos.y < initPos.y){
					nCurrPos.y = initPos.y;
					bReset = false;
				}
			}
			else{
				nCurrPos.y += nResetSPeed * Time.deltaTime;
				if (nCurrPos.y > initPos.y){
					nCurrPos.y = initPos.y;
					bReset = false;
				}
			}
		}
		
		this.transform.position = nCurrPos;
		
	}
	
	bool stabDelay()
	{
		// Counts down by frame time; on the frame it drops below zero, it reloads one second, arms
		// the sound and starts the stab.
		if (currDelayTime < 0.0f){
			canStab = true;
			currDelayTime = stabDelayTime;
			playStab = true;
			return true;
			
		}
		else{
			currDelayTime -= Time.deltaTime;
			return false;
		}
	}
	
	
	void playStabSound()
	{
		if (playStab)
		{
			audio.Play();
			playStab = false;
			
		}
	}
}
