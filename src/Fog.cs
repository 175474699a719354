/*
 * Each frame, places this object at the static fogPos and scales it to half the static fogSize;
 * CloudSpawner also reads fogSize. The depth is set to 0.55, or to 2.55 in the Act3 and Act4
 * puzzle levels.
 */
using UnityEngine;

public class Fog : MonoBehaviour {

	
	float _scaleCorection = 0.5f;
	
	public static Vector3 fogPos;
	public static Vector3 fogSize;
	
	void Awake () {
		
		transform.eulerAngles = new Vector3(0, 180, 270);
		transform.parent.localScale = Vector3.one;
	}
	
	void Update () {
		
		if(Application.loadedLevelName != "Act3_Puzzle1" && Application.loadedLevelName != "Act3_Puzzle2" &&
			Application.loadedLevelName != "Act4_Puzzle1" && Application.loadedLevelName != "Act4_Puzzle2")
			fogPos.z = 0.55f;
		else
			fogPos.z = 2.55f;
			
		transform.position = fogPos;
		
		transform.localScale = fogSize * _scaleCorection;
	}
}
