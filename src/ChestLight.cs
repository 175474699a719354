using UnityEngine;

public class ChestLight : MonoBehaviour {

void Awake()
{
	// Relies on the parent's armature hierarchy; a different rig path leaves trChest null.
	trChest = transform.parent.Find("Armature/hips/spine/ribs");
}

	private Transform trChest;
	
	// Update is called once per frame
	void Update () {
		
	}
}
