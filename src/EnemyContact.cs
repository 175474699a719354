/*
 * Sits on a child trigger of an enemy and knocks out any collider tagged "Player" that enters it,
 * unless the parent EnemyAI is already in the KO state.
 */
using UnityEngine;

public class EnemyContact : MonoBehaviour {

	private PlayerController PC;
	private EnemyAI EAI;


	void Start () {
		EAI = transform.parent.GetComponent<EnemyAI>();
	}
	

	private void OnTriggerEnter(Collider other) {
		if(EAI.myState != EnemyAI.EnemyState.KO) {

			if(other.tag == "Player") {
				PC = other.GetComponent<PlayerController>();
				PC.myState = PlayerController.PlayerState.KO;
			}
			
		}
	}
}
