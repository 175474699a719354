/*
 * Counts timeLeft down and, when it runs out, either deactivates the object or moves it vertically
 * each frame. With triggerFall, the countdown waits until a grounded Player enters the trigger.
 */
using UnityEngine;

public class DestructionTimer : MonoBehaviour {

	public bool moveUp, disable, triggerFall;
	public float timeLeft = 1;
	public bool dropDownOffScreen = true;
	private bool canFall = true;
	
	// Use this for initialization
	void Start () {
		if(triggerFall)
			canFall = false;
	}
	
	// Update is called once per frame
	void Update () {
		
		if(canFall){
			timeLeft -= Time.deltaTime; 
			
			if(timeLeft < 0){
				if(disable){
					gameObject.SetActive(false);
				}
				else if(dropDownOffScreen){
					Vector3 newPos = transform.position;
					if(moveUp)
						newPos.y += moveSpeed() * Time.deltaTime;
					else
						newPos.y -= moveSpeed() * Time.deltaTime;
					
					transform.position = newPos;
				}
				else
					gameObject.SetActive(false);
			}
		}
	}
	
	/// <summary>
	/// lastTimeChecked is local and starts at 0 on every call, and Update calls this only once
	/// timeLeft is below 0. The result is therefore Time.time clamped to 10; at Time.time 4 the
	/// object moves 4 units per second.
	/// </summary>
	float moveSpeed(){
		float lastTimeChecked = 0;
		if(timeLeft > 0){
			lastTimeChecked = Time.time;
		}
		
		float runningTime = Time.time - lastTimeChecked;
		return Mathf.Clamp(runningTime, 0, 10);
	}
	
	private void OnTriggerEnter(Collider other){
		if(other.tag == "Player" && triggerFall){
			CharacterController cc = other.GetComponent<CharacterController>();
			
			if(cc.isGrounded)
				canFall = true;
		}
	}
}
