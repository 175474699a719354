using UnityEngine;

/// <summary>
/// On Start, gives each Environment-tagged object named SolidSteelPlatform three child copies at
/// its position. Starting from the original's euler angles, they are rotated +90 about x, +90 about
/// y and -90 about y.
/// </summary>
public class PrimiticeInstancer : MonoBehaviour {
	
	void Start () {
		// The search runs once, before any copies exist, so the copies are not copied again.
		GameObject[] platformPrefabs = GameObject.FindGameObjectsWithTag("Environment");
		
		for(int i = 0; i < platformPrefabs.Length; i++){
			if(platformPrefabs[i].name == "SolidSteelPlatform"){
				
				Vector3 rot1 = platformPrefabs[i].transform.eulerAngles;
				Vector3 rot2 = platformPrefabs[i].transform.eulerAngles;
				Vector3 rot3 = platformPrefabs[i].transform.eulerAngles;
				
				rot1.x += 90;
				rot2.y += 90;
				rot3.y -= 90;
				
				GameObject cloneSide = Instantiate(platformPrefabs[i], platformPrefabs[i].transform.position, Quaternion.Euler(rot1)) as GameObject;
				GameObject cloneSide2 = Instantiate(platformPrefabs[i], platformPrefabs[i].transform.position, Quaternion.Euler(rot2)) as GameObject;
				GameObject cloneSide3 = Instantiate(platformPrefabs[i], platformPrefabs[i].transform.position, Quaternion.Euler(rot3)) as GameObject;
				
				// Setting parent keeps each copy's world position and rotation, and from then on
				// the copies move with the original.
				cloneSide.transform.parent = platformPrefabs[i].transform;
				cloneSide2.transform.parent = platformPrefabs[i].transform;
				cloneSide3.transform.parent = platformPrefabs[i].transform;
			}
		}
	}
}
