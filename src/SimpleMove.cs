/*
 * Moves this object at (moveX, moveY) units per second while canMove is set, after
 * moveStartDelayTime has run down. It stops once it passes targetPos on either axis it moves
 * along. Start turns a child named GateSwitch to face the x direction of travel.
 */
using UnityEngine;

public class SimpleMove : MonoBehaviour {

	public bool canMove;
	public float moveX, moveY;
	public Vector3 targetPos;
	
	Transform trChild;
	
	public float moveStartDelayTime;
	
	// Use this for initialization
	void Start () {
		foreach(Transform child in transform){
			if(child.name == "GateSwitch"){
				Vector3 newRot = child.eulerAngles;
				// z is -90 for leftward motion and 90 for rightward motion, and stays unchanged
				// when moveX is 0.
				if(moveX < 0){
					newRot.z = -90;
				}
				else if(moveX > 0){
					newRot.z = 90;
				}
				child.eulerAngles = newRot;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		// The && short-circuits, so the delay counts down only while canMove is set and the target
		// has not been passed.
		if(canMove && !stopMoving() && moveDelay())
			transform.position += new Vector3(moveX, moveY, 0) * Time.deltaTime;
	}
	
	private bool moveDelay(){
		if(moveStartDelayTime > 0){
			moveStartDelayTime -= Time.deltaTime;
		}
		else
			return true;
		
		return false;
	}
	
	private bool stopMoving(){
		
		if(moveX > 0){
			if(transform.position.x > targetPos.x){
				return true;
			}
		}
		
		else if(moveX < 0){
			if(transform.position.x < targetPos.x){
				return true;
			} 
		}
		
		if(moveY > 0){
			if(transform.position.y > targetPos.y){
				return true;
			}
		}
		
		else if(moveY < 0){
			if(transform.position.y < targetPos.y){
				return true;
			} 
		}
		
		
		return false;
	}
	
}
