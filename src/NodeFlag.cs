using UnityEngine;
using System.Collections;

/// <summary>
/// Runs in the editor too, so the Awake check reports conflicting flags while editing.
/// </summary>
[ExecuteInEditMode]
public class NodeFlag : MonoBehaviour {
	
	public bool goRight;
	public bool goLeft;
	public bool enemyJump;
	public bool enemyHighJump;
	//unstable - caused freeze when instances were not managed correctly
	public bool spawnEnemy;
	bool respawnEnemy;
	GameObject goEnemySpawn;

	void Awake () {
	
		//make sure user has not set a conflicted value
		if(goRight && goLeft){
			Debug.LogError("Node cannot be set to go righ and left.");
		}
	}

	void OnTriggerEnter(Collider other){
		
		/*NODE SELECTION MANAGEMENT*/
		if(other.tag == "Enemy"){
			
			EnemyAI AI_Enemy = other.GetComponent<EnemyAI>();
			EnemyFlierAI AI_EnemyFlier = other.GetComponent<EnemyFlierAI>();
			EnemyMiniBossAI AI_EnemyMiniBoss = other.GetComponent<EnemyMiniBossAI>();
			
			CharacterController Controller = other.GetComponent<CharacterController>();
			
			// Walkers are steered only when grounded. Jump flags take priority over direction, and
			// only the first set flag applies.
			if(Controller.isGrounded && other.name == "Enemy"){
				
				if(enemyJump){
					AI_Enemy.jumpNow = true;
				}else if(enemyHighJump){
					AI_Enemy.highJumpNow = true;
				}else if(goRight){
					AI_Enemy.moveRight = true;
					AI_Enemy.moveLeft = false;
				}else if(goLeft){
					AI_Enemy.moveLeft = true;
					AI_Enemy.moveRight = false;
				}
			}
			
			//if enemy is flier
			if(other.name == "Enemy Flier"){

				// The spawn flag arms a respawn; a new enemy is made only while the last spawned
				// one no longer exists.
				if(spawnEnemy){
					respawnEnemy = true;
				}
				//instantiate enemy explosion and spawn
				if(goEnemySpawn == null && respawnEnemy){

					EnemyFlierAnimationAudioParticles AAA_EnemyFlier = other.transform.Find("EnemyObject/enemy flier").
						GetComponent<EnemyFlierAnimationAudioParticles>();

					goEnemySpawn = AAA_EnemyFlier.spawnEnemy();
					respawnEnemy = false;
				}


				if(goRight){
					AI_EnemyFlier.moveRight = true;
					AI_EnemyFlier.moveLeft = false;
				}else if(goLeft){
					AI_EnemyFlier.moveLeft = true;
					AI_EnemyFlier.moveRight = false;				
				}

			}else if(other.name == "Enemy Mini Boss"){
				if(goRight){
					AI_EnemyMiniBoss.moveRight = true;
					AI_EnemyMiniBoss.moveLeft = false;
				}else if(goLeft){
					AI_EnemyMiniBoss.moveLeft = true;
					AI_EnemyMiniBoss.moveRight = false;				
				}
			}		
		}
		/*NPC*/
		//NPC will not have mini boss AI, it gets the if same as Enemy Mini Boss
		else if(other.name == "NPCControllerObject"){
			
			//Sleep for n time then turn NPC
			if(goRight){
				StartCoroutine(npcTurnDelay(5f,other,1f));
			}else if(goLeft){
				StartCoroutine(npcTurnDelay(5f,other,-1f));
			}
		}
	}

	//fix for npcs walking past levels when they are supposed to wait
	//if they pass the node, the direction of movement is not set to their old state
	IEnumerator npcTurnDelay(float Time, Collider other, float Direction){

		NPC_Controller npc = other.GetComponent<NPC_Controller>();

		//ensures that when the NPC enters the trigger box 
		//the first time, the time x state is not set to direction
		//until the time has passed
		if(npc.nodeLastTouched != this.transform){
			npc.x = 0;
		}

		yield return new WaitForSeconds(Time);
		
		//checks if node has not been processed already, sets to direction
		//if has not been processed, it was left the same by the
		//if statement
		if(npc.nodeLastTouched != this.transform){
			npc.x = Direction;
			
			//stores the node as processed - this allows
			//to track if an NPC passed on the trigger without
			//being stopped or new directions applied
			npc.nodeLastTouched = this.transform;
		}
	}

	void OnDrawGizmos(){
		Gizmos.DrawIcon(transform.position,"flag.png");
	}
}
