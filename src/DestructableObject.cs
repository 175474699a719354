/*
 * When a collider tagged Projectile enters this trigger, this destroys the parent object, which
 * takes this object with it.
 */
using UnityEngine;

public class DestructableObject : MonoBehaviour {
	
	private void OnTriggerEnter(Collider other){
		
		if(other.tag == "Projectile"){
			if(transform.parent != null)
				Destroy(transform.parent.gameObject);
		}
	}
}
