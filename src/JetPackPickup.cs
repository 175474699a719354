using UnityEngine;

public class JetPackPickup : MonoBehaviour {
	
	private Transform trJetPack;
	
	public AudioClip audioBadgePickup;
	
	private GameObject particlesPickup;
	
	void Awake()
	{
		// The jetpack exists only after the game has been completed; otherwise it is removed
		// before Start ever runs.
		if(!GlobalGameVariables.gameHasBeenCompleted){
			Destroy(gameObject);
		}
	}
	
	// Use this for initialization
	void Start () {
		trJetPack = transform.Find("JetPack");
		particlesPickup = GameObject.Find("Particles Pickup");
		BC = GetComponent<BoxCollider>();
		// Sets audio volume relative to the sound effect volume on the menu configuration!
		audio.volume = 1f * GlobalGameVariables.volSFX/9;
	}
	
	// Update is called once per frame
	void Update () {
		// Spinning stops once picked because the JetPack child has been destroyed and the
		// transform would no longer be valid.
		if(!picked)
			starBehaviour(trJetPack);
	}
	
	private void starBehaviour(Transform tr)
    {
        Vector3 temp = tr.eulerAngles;
        temp.y +=  badgeRotSpeed * Time.deltaTime;
        tr.eulerAngles = temp;
    }
	
	void OnTriggerEnter(Collider other) {
		if (other.tag == "Player"){
			
			PlayerController PC = other.GetComponent<PlayerController>();
			
			// A player already in the JetPack state does not consume the pickup, so it stays for
			// someone else.
			if (PC.myState != PlayerController.PlayerState.JetPack){
				
				// We set the state of the player to Jetpack state:
				PC.myState = PlayerController.PlayerState.JetPack;
				
				// Audio from here:	
				audio.clip = audioBadgePickup;
				audio.Play();

				// Make the pickup disappear:
				if (!picked){
					foreach (Transform child in transform){
						Destroy(child.gameObject);
					}
					Destroy(BC);
					picked = true;
				}
				
				// Pickup particle generator:
				Instantiate (particlesPickup, transform.position, particlesPickup.transform.rotation);
				// Self destruction, waiting for audioclip to end:
				Destroy (gameObject, audioBadgePickup.length);}
		}
	}
	private BoxCollider BC;
	private bool picked;
	private float badgeRotSpeed = 200;
}
