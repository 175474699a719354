using UnityEngine;

/// <summary>
/// Makes sure every level except the cut scene has a FogPlane with a Fog component.
/// </summary>
public class ComponentController : MonoBehaviour 
{
    private Transform trFog;

	void Awake() 
    {
        //If not "Cut-Scene", get FogPlane and add component, if not already there.
        if (Application.loadedLevelName != "Cut-Scene")
        {
            // Find returns null if the scene has no FogPlane, and then .transform throws.
            trFog = GameObject.Find("FogPlane").transform;
            if (trFog.gameObject.GetComponent<Fog>() == null)
            {
                trFog.gameObject.AddComponent<Fog>();
            }
        }
        
	}
	
}
