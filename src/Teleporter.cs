/*
 * Links two sibling triggers named "Teleporter Positive" and "Teleporter Negative": a Player or
 * Enemy entering one is moved to the other, keeping its own height, and a sound plays at the
 * arrival point from a separate object.
 */
using UnityEngine;

public class Teleporter : MonoBehaviour 
{
	private Transform _trTarget;
	
	public AudioClip sfxTeleport;
	private float _spawnOffset = 1.0f;
	
	private GameObject 	_goSoundSource;
	private AudioSource _targetAS;
	
	void Awake () 
	{
		_goSoundSource = new GameObject();
		collider.isTrigger = true;
		renderer.enabled = false;
		
		_targetAS = _goSoundSource.AddComponent<AudioSource>();
		_targetAS.loop = false;
		_targetAS.playOnAwake = false;
			
		
		if(transform.name == "Teleporter Positive")
			_trTarget = transform.parent.Find("Teleporter Negative").transform;
		
		else
		if(transform.name == "Teleporter Negative")
			_trTarget = transform.parent.Find("Teleporter Positive").transform;
		
		
	}
	
	void OnTriggerEnter(Collider other)
	{
	  if(other.tag == "Player" || other.tag == "Enemy")
	  {
		  Vector3 targetPos = _trTarget.position;
		  targetPos.y = other.transform.position.y;
		  
		  if(transform.name == "Teleporter Positive")
		  {
		     // Arrival is offset one unit along x: to the right of Negative when entering
		     // Positive, and to the left of Positive when entering Negative.
		     targetPos.x = _trTarget.position.x + _spawnOffset;
		  } else
		  if(transform.name == "Teleporter Negative")
		  {
		  	 targetPos.x = _trTarget.position.x - _spawnOffset;
		  }
		  other.transform.position = targetPos;	
		_goSoundSource.transform.position = targetPos;
		_targetAS.PlayOneShot( sfxTeleport );
	  }
	}
}
