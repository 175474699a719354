/*
 * Confetti emitter that destroys itself unless the first cut-scene entry is 5. Otherwise it
 * teleports once per second to a random point with x from -10 to 10 and y from -5 to 5, keeping
 * its starting z. The first instance that has a fireworks clip starts one shared, looping
 * fireworks sound at the camera's position.
 */
using UnityEngine;

public class Confetti : MonoBehaviour
{
	public AudioClip fireworks;
	
	private float z;
	private float currTime;
	private float xMin = -10f;
	private float xMax = 10f;
	private float yMin = -5f;
	private float yMax = 5f;
	private float moveRate = 1f;

	private static AudioClip sfxFireworks;
	private static GameObject fireworksSound;
	
	private void Start()
	{
		if (GlobalGameVariables.cutSceneToLoad[0] != 5)
		{
			Destroy(gameObject);
		} else
		{
			z = transform.position.z;
			GetComponent<ParticleSystem>().startLifetime = Random.Range(0.8f, 1.2f);
		
			// Both fields are static, so later confetti objects see the existing sound object and
			// do not add a second one.
			if (fireworks != null && fireworksSound == null)
			{
				sfxFireworks = fireworks;
				createFireworksSound();
			}
		}
	}
	
	private void Update()
	{
		move();
	}
	
	private void move()
	{
		currTime -= Time.deltaTime;
	
		// currTime starts at zero, so the first frame already moves the emitter; after that it
		// waits moveRate seconds.
		if (currTime < 0)
		{
			Vector3 temp;
			temp.x = Random.Range(xMin, xMax);
			temp.y = Random.Range(yMin, yMax);
			temp.z = z;
			transform.position = temp;
			currTime = moveRate;
		}
	}
	
	private static void createFireworksSound()
	{
		fireworksSound = new GameObject();
		fireworksSound.name = "Fireworks Sound";
		fireworksSound.transform.position = GameObject.Find("Camera").transform.position;
		AudioSource aSource = fireworksSound.AddComponent<AudioSource>();
		aSource.playOnAwake = false;
		aSource.clip = sfxFireworks;
		aSource.loop = true;
		aSource.volume = 1.0f * GlobalGameVariables.volSFX / 9.0f;
		aSource.Play();
	}
}
