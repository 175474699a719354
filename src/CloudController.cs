/*
 * Drifts this object sideways every frame, and for an object named "Sun" it also adjusts its
 * light. Start records bounds 5 units either side of the starting local x and picks a random first
 * direction. Each Update, cloudMover pushes a drift term toward the current direction and adds it,
 * plus scrollSpeed, to x. It reverses direction once x is past a bound. dirChangeDelay then flips
 * the direction again on a random timer.
 */
using UnityEngine;

public class CloudController : MonoBehaviour {
	public float scrollSpeed;
	private Vector3 newPos;
	private float moveDir;
	private float moveDampener;
	private Vector3 rightPos;
	private Vector3 leftPos;
	public bool goRight;
	public bool goLeft;
	private bool changeDir = false;
	
	private float cloudSpeed = 0.001f;
	private float cloudMaxDist = 10;
	
	/// <summary>
	/// Seconds until the first timed reversal; each later wait is redrawn between 5 and 10 seconds.
	/// </summary>
	private float currTime = 2;
	private float delayTime = 5;
	
	void Awake () {
		if(this.transform.name == "Sun")
			this.light.shadowStrength = 0.75f;
	}

	// Use this for initialization
	void Start () {
		newPos = this.transform.localPosition;
		
		rightPos = newPos;
		rightPos.x += 5;
		
		leftPos = newPos;
		leftPos.x -= 5;
		
		moveDampener = Mathf.Clamp(moveDampener, -1, 1);
		moveDir = Random.Range(0.0f, 1.0f);
		
		if(moveDir > 0.5f){
			goRight = true;
			goLeft = false;
		}
		else{
			goLeft = true;
			goRight = false;
		}
		if(this.transform.name == "Sun"){
			if(Application.loadedLevelName == "Act3_Puzzle1" ||
				Application.loadedLevelName == "Act3_Puzzle2" || 
				Application.loadedLevelName == "Act4_Puzzle1"|| 
				Application.loadedLevelName == "Act4_Puzzle2"){ 
				this.light.cookie = null; 
			}
		}
	}
	
	// Update is called once per frame
	void Update () {

		cloudMover();
		dirChangeDelay();
	}
	
	private void cloudMover(){
	
		newPos = this.transform.localPosition;
		
		if(goRight)
			moveDampener += cloudSpeed * Time.deltaTime;
		else if(goLeft)
			moveDampener -= cloudSpeed * Time.deltaTime;
		
		// The bounds only redirect the acceleration, so the object keeps moving past a bound until
		// moveDampener changes sign.
		if(newPos.x > rightPos.x){
			goRight = false;
			goLeft = true;
		}
		else if(newPos.x < leftPos.x){
			goLeft = false;
			goRight = true;
		}
		
		
		// moveDampener accumulates rather than resetting, so a reversal slows the drift gradually
		// before it turns; at 60 fps each frame changes it by about 0.001/60.
		newPos.x += moveDampener + scrollSpeed;
		
		this.transform.localPosition = newPos;
	}
	
	private void dirChangeDelay(){
		currTime -= 1 * Time.deltaTime;
		if(currTime < 0){
			delayTime = Random.Range(5.0f, 10.0f);
			currTime = delayTime;
			changeDir = true;
			if(changeDir){
				goRight = !goRight;
				goLeft = !goLeft;
				changeDir = false;
			}
		}
	}
}
