using UnityEngine;
using System.Collections;

/// <summary>
/// A switch the player opens by entering its trigger, counted toward a DoorExit gate. Awake finds
/// the gate and its bottom and top lights, by a fixed scene path in Act4_Puzzle2 and under this
/// object's root elsewhere. Start registers the switch by raising numOfGates. On first contact, a
/// coroutine plays a sound partway through the Open clip, raises numOfGatesOpened and lights the
/// lamp for that count. Later it shows the opened particles.
/// </summary>
public class DoorSwitch : MonoBehaviour {

	public AudioClip sfxTing;
	
	Transform goLocked, goOpened;
	ParticleSystem PSLocked;
	
	DoorExit DE;
	public bool bLocked = true;
	
	DoorLight[] DL = new DoorLight[2];
	
	int n_PlayerLayer = 8;
	
	void Awake () {
		bLocked = true;
		
		DE = findDoorExit();
	
		goLocked = transform.Find("NodeParticle/Particles Door Switch Locked");
		goOpened = transform.Find("NodeParticle/Particles Door Switch Opened");
		
		DL[0] = findBottomLight();
		DL[1] = findTopLight();
	}
	
	private DoorExit findDoorExit(){
		if(Application.loadedLevelName == "Act4_Puzzle2")
			return GameObject.Find("Foreground Top/DoorExit/Gate").transform.GetComponent<DoorExit>();
		else
			return transform.root.Find("DoorExit/Gate").GetComponent<DoorExit>();
	}
	
	private DoorLight findBottomLight(){
		if(Application.loadedLevelName == "Act4_Puzzle2")
			return GameObject.Find("Foreground Top/DoorExit/Gate/Light Bottom").GetComponent<DoorLight>();
		else
			return transform.root.Find("DoorExit/Gate/Light Bottom").GetComponent<DoorLight>();
	}
	
	private DoorLight findTopLight(){
		if(Application.loadedLevelName == "Act4_Puzzle2")
			return GameObject.Find("Foreground Top/DoorExit/Gate/Light Top").GetComponent<DoorLight>();
		else
			return transform.root.Find("DoorExit/Gate/Light Top").GetComponent<DoorLight>();
	}	
	
	void Start () {
		
		animation.Stop();
		animation["Open"].wrapMode = WrapMode.Once;
		
		// Each switch adds one here, so the gate's required count equals the number of switches
		// whose Start has run.
		DE.numOfGates ++;
		
		goOpened.gameObject.SetActive(false);
		
		PSLocked = goLocked.particleSystem;
		PSLocked.loop = true;
	}
	
	void OnTriggerEnter(Collider other){
		if(bLocked && other.tag == "Player"){
			animation.Play("Open");
			StartCoroutine(UpdateGatesOpened());
			// bLocked is cleared at once, so further contacts during the delay start no second
			// coroutine.
			bLocked = false;
		}
	}
	
	IEnumerator UpdateGatesOpened(){
		// Waits 60% of the Open clip length before counting the switch, for example 0.6 s for a 1
		// s clip.
		yield return new WaitForSeconds(animation["Open"].length * 0.6f);
		
		audio.volume = 1 * GlobalGameVariables.volSFX / 9;
		audio.clip = sfxTing;
		audio.Play();
		
		DE.numOfGatesOpened ++;
		
		// Only the first and second opened switches light a lamp; a third leaves both lights as
		// they are.
		if(DE.numOfGatesOpened == 1)
			DL[0].turnOnLight();
		else if(DE.numOfGatesOpened == 2)
			DL[1].turnOnLight();
		
		// The second wait is the full clip length, so the opened particles appear 1.6 clip lengths
		// after contact.
		yield return new WaitForSeconds(animation["Open"].length);
		PSLocked.loop = false;
		goOpened.gameObject.SetActive(true);
	}
}
