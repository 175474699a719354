using UnityEngine;

/// <summary>
/// Moves back and forth between min and max bounds on x and y, optionally stopping at the first
/// bound reached, and carries players and enemies that touch it.
/// </summary>
[RequireComponent(typeof(BoxCollider))]

public class MovingPlatforms : MonoBehaviour {

	public float moveSpeed = 6;
	public float minPosX;
	public float maxPosX;
	public float minPosY;
	public float maxPosY;
	public float moveDelayTime;
	public bool moveRight;
	public bool moveLeft;
	public bool moveUp;
	public bool moveDown;
	public bool onlyMoveOnX;
	public bool onlyMoveOnY;
	public bool pingPong = true;
	
	private bool stopMoving, dirSwitched;
	
	// Use this for initialization
	void Start () {
		// The box is a trigger so contacts reach OnTriggerEnter for parenting.
		collider.isTrigger = true;
		
		// pin the min and max of the flagged axis to the current position
		if(onlyMoveOnX){
			// Pinning also disables the other flag, so only one axis is ever locked; X takes
			// precedence over Y.
			minPosX = maxPosX = transform.position.x;
			onlyMoveOnY = false;
		}
		
		if(onlyMoveOnY){
			minPosY = maxPosY = transform.position.y;
			onlyMoveOnX = false;
		}
	}
	
	private bool delayMove(){
		// Movement starts only after moveDelayTime has counted down to zero.
		if(moveDelayTime > 0){ 
			moveDelayTime -= Time.deltaTime;
			return true;
		}
		
		return false;
	}
	
	// Update is called once per frame
	void Update () {
		if(!delayMove()){
			dirSwitch();	
			move();
		}
	}
	
	private void move(){
		
		if(!stopMoving){
			Vector3 newPos = transform.position;
			// Right wins over left, and up over down, if both are set.
			if(moveRight == true){
				newPos.x += moveSpeed * Time.deltaTime;
			}
			else if(moveLeft == true){
				newPos.x -= moveSpeed * Time.deltaTime;
			}
			
			if(moveUp == true){
				newPos.y += moveSpeed * Time.deltaTime;
			}
			else if(moveDown == true){
				newPos.y -= moveSpeed * Time.deltaTime;
			}
			
			transform.position = newPos ;
		}
	}
	
	private void dirSwitch(){
		
		/*Checa se a posicao atual do plataforma esta maior ou menor que as min e max passadas.
		Assim que passar do minimo ou do maximo, seta as bools e reverte a direcao do plataforma*/
		if(!onlyMoveOnX){
			// Bounds are compared in world space, so a platform starting outside them turns
			// straight back.
			if(transform.position.x > maxPosX){
				moveRight = false;
				moveLeft = true;
				dirSwitched = true;
			}
			else if(transform.position.x < minPosX){
				moveLeft = false;
				moveRight = true;
				dirSwitched = true;
			}	
		}
		
		if(!onlyMoveOnY){
			if(transform.position.y > maxPosY){
				moveUp = false;
				moveDown = true;
				dirSwitched = true;
			}
			else if(transform.position.y < minPosY){
				moveDown = false;
				moveUp = true;
				dirSwitched = true;
			}
		}
		
		// With pingPong off the platform halts on the frame it first crosses a bound.
		if(!pingPong && dirSwitched)
			stopMoving = true;
	}
	
	// Atacha o player para a plataforma em movimento, para que quando ela se mova o player se mova junto
	private void OnTriggerEnter(Collider other){
		if (other.tag == "Player" || other.tag == "Enemy"){
			// Undone in OnTriggerExit, so an object is carried only while it touches the platform.
			other.transform.parent = transform;
		}
	}
	
	private void OnTriggerExit(Collider other){
		if (other.transform.parent == transform){
			other.transform.parent = null;
		}
	}
}
