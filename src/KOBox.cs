/*
 * Knocks out what enters this trigger. A Player who has not completed the level is set to KO, and
 * an Enemy is too unless bOnlyKOPlayer is set; somethingIsKOed records either case. On an object
 * named "Missile(Clone)", hitting a player spends a shield first if there is one. Each box removes
 * itself once EnemyMiniBossAI.turnOffKOBoxes is set.
 */
using UnityEngine;

public class KOBox : MonoBehaviour {

	bool isBossRocket = false;
	private InGameGUI IGG;
	
	public bool bOnlyKOPlayer = false;
	[HideInInspector]
	public bool somethingIsKOed = false;
	
	// Use this for initialization
	void Awake () {
	
		if(transform.name == "Missile(Clone)")
			isBossRocket = true;
		
		IGG = GameObject.Find("GameControllerObject").GetComponent<InGameGUI>();
		
		// Each new KOBox clears this static flag, so boxes that still exist stop removing
		// themselves until the flag is set again.
		EnemyMiniBossAI.turnOffKOBoxes = false;
	}
	
	void OnTriggerEnter(Collider other){
		
		if (other.tag == "Player"){
			
			PlayerController playerScript = other.GetComponent<PlayerController>();
			
			if(!isBossRocket){
				if(!playerScript.playerCompletedLevel){
					playerScript.myState = PlayerController.PlayerState.KO;
					somethingIsKOed = true;
				}
			}
			else if(isBossRocket && playerScript.numOfShields > 0){
				PlayerAnimationAudioParticles PAAP = other.transform.Find("PlayerObject/Player").GetComponent<PlayerAnimationAudioParticles>();
				PAAP.audio.clip = PAAP.shatter;
				PAAP.audio.Play();
				
				Instantiate(PAAP.particleShieldBreak.gameObject, other.transform.position + Vector3.up,
							PAAP.particleShieldBreak.transform.rotation);
				playerScript.numOfShields --;
				GetComponent<RocketController>().explodeRocket();
			}
			else if(isBossRocket){
				if(!playerScript.playerCompletedLevel){
					playerScript.myState = PlayerController.PlayerState.KO;
					somethingIsKOed = true;
				}
			}
			
		}
		else if(other.tag == "Enemy" && !bOnlyKOPlayer){
			EnemyAI enemy = other.GetComponent<EnemyAI>();
			enemy.myState = EnemyAI.EnemyState.KO;
			
			somethingIsKOed = true;
		}
	}
	
	void Update(){
		if(EnemyMiniBossAI.turnOffKOBoxes)
			Destroy(this);
	}
}
