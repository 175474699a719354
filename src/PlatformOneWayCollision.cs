using UnityEngine;

/// <summary>
/// Disables the parent object's collider when loaded and stores the transforms of the objects named
/// Player1ControllerObject and Player2ControllerObject.
/// </summary>
public class PlatformOneWayCollision : MonoBehaviour {

	Collider parentCol;
	Transform P1, P2;
	
	void Awake () {
		parentCol = transform.parent.collider;
		
		parentCol.enabled = false;
		

		P1 = GameObject.Find("Player1ControllerObject").transform;
		P2 = GameObject.Find("Player2ControllerObject").transform;
	}
	
	void Update () {
		if(P1 != null){
		}
	}
}
