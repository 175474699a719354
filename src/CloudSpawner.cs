/*
 * Spawns clouds from the inherited timer loop. Each cloud gets a random x between 0 and 33, sits 5
 * units below the spawner at a random depth, and is randomly mirrored and shrunk. It is given a
 * BombController that rises until it passes half the fog height plus 2.
 */
using UnityEngine;

public class CloudSpawner : DebrisSpawner{
	
	float YDestructionOffset = 2;
	
	public override void spawnObject (){
		
		GameObject newObject = Instantiate(debris) as GameObject;
		newObject.transform.parent = transform;
		Vector3 newPos = new Vector3(Random.Range(0f, 33f), transform.position.y - 5, Random.Range(-5f, 5f));
		newObject.transform.position = newPos;
		
		// Random.Range with ints excludes the upper bound, so this returns 0 or 1 and about half
		// the clouds are mirrored on x.
		if(Random.Range(0,2) == 1){
			newObject.transform.localScale = new Vector3( newObject.transform.localScale.x * -1,
			                                            newObject.transform.localScale.y,
			                                            newObject.transform.localScale.z);
		}
		
		newObject.transform.localScale *= Random.Range(0.3f, 1);	
		
		BombController bc = newObject.AddComponent<BombController>();
		bc.moveX = Random.Range(-0.5f, 0.5f);
		bc.moveY = Random.Range(0.5f, 5);
		bc.moveZ = Random.Range(-5f, 5f);
		bc.bRotate = false;
		bc.YDestructionThreshold = Fog.fogSize.y / 2 + YDestructionOffset;
		
		debrisList.Add(newObject);
		debrisList = newDebrisList();
	}
}
