/*
 * Moves a hazard at a fixed x/y speed, can spin it, and destroys it once it passes a y threshold
 * in its direction of travel. On touching the player it knocks them out, or, if they hold a
 * shield, it breaks one shield with sound and sparks and removes itself.
 */
using UnityEngine;

public class BombController : MonoBehaviour
{
	public float moveX;
	public float moveY;
	public float moveZ;
	[HideInInspector]
	public float YDestructionThreshold;

	public bool bRotate = true;
	
	float rotSpeed = 100;
	float rotX;
	float rotY;
	
	Transform trBomb;
	
	void Start()
	{
		// Cloud objects rotate themselves; other objects rotate their child model.
		if(transform.name.Contains("Cloud"))
		{
			trBomb = transform;
		}
		else
		{
			trBomb = transform.Find("enemy bomb");
		}
		
		// Each object gets its own spin rate and direction; for example, 0.5 turns 50 degrees per
		// second.
		rotX = Random.Range(-1f, 1f);
		rotY = Random.Range (-1f, 1f);
	}
	
	void Update()
	{		
		transform.position = newPosition();
		
		if (bRotate)
		{
			// The angle grows with Time.time, not deltaTime, so the spin is continuous from scene
			// start.
			trBomb.rotation = Quaternion.Euler(rotX * rotSpeed * Time.time, rotY * rotSpeed * Time.time, 0);
		}
		
		// Only the sign of moveY chooses the test; with moveY of 0 the object is never destroyed
		// here.
		if (moveY > 0)
		{
			if (transform.position.y > YDestructionThreshold)
			{
				Destroy (gameObject);
			}
		}
		else if (moveY < 0)
		{
			if (transform.position.y < YDestructionThreshold)
			{
				Destroy (gameObject);
			}
		}
	}
	
	Vector3 newPosition()
	{
		Vector3 pos = transform.position;
		
		pos.x += moveX * Time.deltaTime;
		pos.y += moveY * Time.deltaTime;
		
		// Offset the Z to keep the item from getting stuck behind the GUI
		pos.z = moveZ;
		
		return pos;
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player")
		{
			PlayerController PC = other.GetComponent<PlayerController>();
			if (PC.numOfShields == 0) // If the character is hit with no armor
			{
				PC.myState = PlayerController.PlayerState.KO;
			}
			else // If the character is hit with armor
			{
				// Armor Break Sound & Sparks
				PlayerAnimationAudioParticles PAAP = other.transform.Find("PlayerObject/Player").GetComponent<PlayerAnimationAudioParticles>();
				PAAP.audio.clip = PAAP.shatter;
				PAAP.audio.Play();
				Instantiate(PAAP.particleShieldBreak.gameObject, other.transform.position + (Vector3.up), PAAP.particleShieldBreak.transform.rotation);

				PC.numOfShields--;
				Destroy(gameObject);
			}
		}
	}
}
