/*
 * Each frame, turns this object to face world negative Z.
 */
using UnityEngine;

public class FaceCamera : MonoBehaviour {
	
	void Update () {
		transform.LookAt(transform.position + Vector3.back);
	}
}
