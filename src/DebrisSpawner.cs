/*
 * Spawns copies of the debris prefab as children of this object on a jittered timer, after a start
 * delay. Once the delay has passed, canSpawn counts down currSpawnTime. spawnObject then places an
 * object at the spawner's height, using x from the random or the pattern picker. It sets the
 * object's BombController motion and destruction height and prunes destroyed entries from
 * debrisList. Subclasses override spawnObject and share the same list.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DebrisSpawner : MonoBehaviour{

	public GameObject debris;
	
	public float spawnRate = 0.5f;
	public float spawnRateErrorRatio = 0.5f;
	
	private float currSpawnTime;
	
	public float startSpawnDelay = 3;
	private bool startSpawnRoutine;
	
	public Vector2 spawnRange1;
	public Vector2 spawnRange2;
	public bool oscillateSpawnArea = false;
	public bool usePatternSpawn = false;
	private bool toggleSpawnArea = false; 
	
	protected List<GameObject> debrisList = new List<GameObject>();
	protected int maxDebrisCount = 10;
	
	int _numOfSpawnPoints = 5;
	float _spawnPadding = 0.15f;
	bool _spawnPosR = true, _spawnPosL = true;
	private int _currSpawnIndexL, _currSpawnIndexR ;
	public float xMinMoveDir = -0.5f;
	public float xMaxMoveDir = 0.5f;
	public float yMinMoveDir = 0.5f;
	public float yMaxMoveDir = 5f;
	public float destructionHeight = 18;
	
	
	public virtual void Update(){
		// A new coroutine starts every frame; the first one to finish after startSpawnDelay
		// seconds sets startSpawnRoutine, and later ones only set it again.
		StartCoroutine(startDelay());
		if (canSpawn())
			spawnObject();
	}
	
	bool canSpawn(){
		if (startSpawnRoutine){
			currSpawnTime -= Time.deltaTime; 
			if (currSpawnTime < 0){
				// The next interval is spawnRate plus or minus spawnRateErrorRatio; with the
				// defaults 0.5 ± 0.5 it lands between 0 and 1 second.
				currSpawnTime = spawnRate + Random.Range(-spawnRateErrorRatio, spawnRateErrorRatio);
				return true;
			}
		}
		return false;
	}
	
	public virtual void spawnObject(){

		GameObject newObject = Instantiate(debris) as GameObject;
		newObject.transform.parent = transform;
		if(usePatternSpawn){ 
			newObject.transform.position = new Vector3(patternSpawn(spawnRange1.x, spawnRange1.y, spawnRange2.x, spawnRange2.y), transform.position.y, 0);
		}
		else{
			newObject.transform.position = new Vector3(randomSpawnRange(spawnRange1.x, spawnRange1.y, spawnRange2.x, spawnRange2.y), transform.position.y, 0);
		}
		BombController bc = newObject.GetComponent<BombController>();
		bc.moveX = Random.Range(xMinMoveDir, xMaxMoveDir);
		bc.moveY = Random.Range(yMinMoveDir, yMaxMoveDir);
		bc.YDestructionThreshold = destructionHeight;
		
		debrisList.Add(newObject);
		// Destroyed objects compare equal to null in Unity, so rebuilding the list drops them.
		debrisList = newDebrisList();
	}
	
	
	/// <summary>
	/// Builds a new list of the entries that are neither null nor destroyed, keeping their order;
	/// the current list is left as it is.
	/// </summary>
	protected List<GameObject> newDebrisList(){
		
		List<GameObject> newList = new List<GameObject>();
		for(int i = 0; i < debrisList.Count; i++){
			if(debrisList[i] != null){
				newList.Add(debrisList[i]);
			}
		}
		return newList;
	}
	
	IEnumerator startDelay(){
		yield return new WaitForSeconds(startSpawnDelay);
		startSpawnRoutine = true;
	}
	
	float randomSpawnRange(float minRandomRangeL, float maxRandomRangeL,
						float minRandomRangeR, float maxRandomRangeR ){
	
		float randomSpawnX = 0;
		// Without oscillation each side is chosen with even odds; with it, toggleSpawnArea
		// alternates left and right on each call.
		if(!oscillateSpawnArea){
			if( Random.Range(0,2) == 1)
				randomSpawnX = Random.Range(minRandomRangeL, maxRandomRangeL);
			else
				randomSpawnX = Random.Range(minRandomRangeR, maxRandomRangeR);
		}
		else if(toggleSpawnArea){ 
			randomSpawnX = Random.Range(minRandomRangeL, maxRandomRangeL);
			toggleSpawnArea = !toggleSpawnArea;
		}
		else{
			randomSpawnX = Random.Range(minRandomRangeR, maxRandomRangeR);
			toggleSpawnArea = !toggleSpawnArea;
		}
		
		return randomSpawnX;
	}
	
	float patternSpawn(float minRangeL, float maxRangeL,
						float minRangeR, float maxRangeR ){
		float patternSpawnX = 0;
		// The span is the sum of the absolute endpoints, which equals max minus min only when the
		// range straddles zero; for example, (-4, 2) gives 6.
		float lenL = Mathf.Abs(minRangeL) + Mathf.Abs (maxRangeL);
		float lenR = Mathf.Abs(minRangeR) + Mathf.Abs (maxRangeR);
		
		// Each side's index bounces between 0 and 4. It counts up until it passes
		// _numOfSpawnPoints - 2 (which is 3), then counts down to 0, visiting 0,1,2,3,4,3,2,1,0,1
		// and so on.
		if (_currSpawnIndexL > _numOfSpawnPoints - 2)
			_spawnPosL = false;
		else if(_currSpawnIndexL <= 0)
			_spawnPosL = true;
		
		if (_currSpawnIndexR > _numOfSpawnPoints - 2)
			_spawnPosR = false;
		else if (_currSpawnIndexR <= 0)
			_spawnPosR = true;
		
		_currSpawnIndexL = Mathf.Clamp (_currSpawnIndexL, 0, _numOfSpawnPoints);
		_currSpawnIndexR = Mathf.Clamp (_currSpawnIndexR, 0, _numOfSpawnPoints);
		
		// This shares toggleSpawnArea with randomSpawnRange; because it starts false, the first
		// pattern spawn goes to the right range.
		if(toggleSpawnArea){
			if(_spawnPosL){
			 	// Worked left case: range (-4, 2) at index 3 gives -4 + (6/5)*3/5 + 0.15 = -3.13.
			 	patternSpawnX = minRangeL + (lenL / _numOfSpawnPoints) * _currSpawnIndexL / 5 + _spawnPadding; 
				_currSpawnIndexL ++;
			}
			else{
				patternSpawnX = minRangeL + (lenL / _numOfSpawnPoints) * _currSpawnIndexL / 5 + _spawnPadding; 
				_currSpawnIndexL --; 
			}
			toggleSpawnArea = !toggleSpawnArea;
		}
		else{
			if(_spawnPosR){
				// The right side divides by 17.5 instead of 5, so its steps are narrower: range
				// (1, 6) at index 4 gives 1 + (7/5)*4/17.5 + 0.15 = 1.47.
				patternSpawnX = minRangeR + (lenR / _numOfSpawnPoints) * _currSpawnIndexR / 17.5f + _spawnPadding; 
				_currSpawnIndexR ++;
			}
			else{
				patternSpawnX = minRangeR + (lenR / _numOfSpawnPoints) * _currSpawnIndexR / 17.5f + _spawnPadding; 
				_currSpawnIndexR --; 
			}
			toggleSpawnArea = !toggleSpawnArea;
		}
		return patternSpawnX;
	}
}
