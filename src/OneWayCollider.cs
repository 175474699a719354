using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Lets players pass up through a platform and land on it from above, while enemies always collide.
/// </summary>
public class OneWayCollider : MonoBehaviour {

	MeshCollider mc;
	BoxCollider bc;
	List<Collider> enemies = new List<Collider>();
	
	float heightOffset = 0.2f;
	
	void Awake () {
		mc = GetComponent<MeshCollider>();
		// Adds a trigger box above the mesh that decides whether the mesh collider is on.
		bc = gameObject.AddComponent<BoxCollider>();
		
		mc.enabled = false;
		bc.isTrigger = true;
		bc.center = new Vector3(0.0f,0.5f,0.0f);
		bc.size = new Vector3(1.25f,0.75f,1);
	}
	
	private void OnTriggerEnter(Collider other){
		
		if (other.tag == "Player"){
			// The player must be more than 0.2 units above the platform's origin for the solid
			// collider to turn on; from below it turns off unless an enemy is still in the trigger.
			if(other.transform.position.y - heightOffset > transform.position.y)
				mc.enabled = true;
			else
				mc.enabled = enemies.Exists(e => e != null);
		}
		
		else if (other.tag == "Enemy"){
			enemies.Add(other);
			mc.enabled = true;
		}
	}
	
	private void OnTriggerExit(Collider other){
		enemies.Remove(other);
	}
}
