using UnityEngine;

public class PickupAnimTest : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
		// The clip is set to loop before playing so the pickup animation repeats rather than
		// stopping after one pass.
		animation["PickupAnimsAction"].wrapMode = WrapMode.Loop;
		animation.Play("PickupAnimsAction");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
