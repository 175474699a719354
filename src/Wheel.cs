/*
 * Spins a wheel about z every frame and plays a looping wheel sound. It also places a dust
 * particle effect just below the rim, with optional sparks. The timed coroutines and Update share
 * the turnWheel flag: stopWheel clears it, which halts the spin and keeps any delayed sound or
 * sparks from starting. Offset mode staggers wheels by their x position so they do not look or
 * sound identical.
 */
using UnityEngine;
using System.Collections;

public class Wheel : MonoBehaviour
{   
    public bool bClockwise = true;

    public bool enableSparks;
    public bool offsetWheelAudioAndRotation;
    public AudioClip sfxWheel;
    public bool stopWheelAfterDelay;
    public float stopWheelDelay;
    public float volume = 0.3f;

    //Particle variables
    private GameObject goTyreDust;
    private GameObject goNewTyreDust;
    private GameObject goTrainWheelSparks;
    private GameObject goNewTrainWheelSparks;
    private Vector3 particlePos;

    public float nWheelRadius = 1f;
    public float nRotSpeed = 1000.0f;
    private float particleOffset = 0.2f;
    private bool turnWheel = true;

    private void Awake()
    {
        goTyreDust = GameObject.Find("Particles/BikeWheelParticle");
        goTrainWheelSparks = GameObject.Find("Particles/TrainWheelParticle");
    }

    private void Start()
    {
        // One delay feeds both the audio stagger and the sparks stagger, even when offset mode is
        // off. For example, a wheel at x = 100 waits 2 seconds and starts rotated 10000 degrees,
        // which wraps to 280.
        float DelayTime = transform.position.x/50;
        if(offsetWheelAudioAndRotation == true)
        {
            StartCoroutine(audioPlayDelay(DelayTime));
            // Using x position for wheelOffset
            transform.eulerAngles = new Vector3(0, 0, transform.position.x * transform.position.x);
        }
        else
        {
            audio.loop = true;
            audio.clip = sfxWheel;
            // Example: volume 0.3 with volSFX 9 plays at 0.3, and with volSFX 3 it plays at 0.1.
            audio.volume = volume * GlobalGameVariables.volSFX / 9.0f;
            audio.Play();
        }

        particlePos = transform.position;
        // Example: a radius-1 wheel at y = 3 puts its dust at y = 2.2, just inside the bottom of
        // the rim.
        particlePos.y -= (nWheelRadius - particleOffset);
        particlePos.z = -1;
        goNewTyreDust = (GameObject)Instantiate(goTyreDust, particlePos, goTyreDust.transform.rotation);
        // The wheel's parent is used rather than the wheel itself, so the effect moves with the
        // vehicle without spinning.
        goNewTyreDust.transform.parent = transform.parent; // parent to transform of wheel
        if(enableSparks == true)
        {
            StartCoroutine(particleInstanceDelay(DelayTime));
        }
        if(stopWheelAfterDelay == true)
        {
            StartCoroutine(stopWheel(stopWheelDelay));
        }
    }

    IEnumerator audioPlayDelay(float DelayTime)
    {
        yield return new WaitForSeconds(DelayTime);
        // A wheel already stopped stays silent.
        if(turnWheel == false) yield break;
        audio.loop = true;
        audio.clip = sfxWheel;
        audio.volume = volume * GlobalGameVariables.volSFX / 9.0f;
        audio.Play();
    }

    IEnumerator particleInstanceDelay(float DelayTime)
    {
        yield return new WaitForSeconds(DelayTime);
        // A wheel already stopped gets no sparks.
        if(turnWheel == false) yield break;
        goNewTrainWheelSparks = (GameObject)Instantiate(goTrainWheelSparks, particlePos, goTrainWheelSparks.transform.rotation);
        goNewTrainWheelSparks.transform.parent = transform.parent; // parent to transform of wheel 
    }
    
    IEnumerator stopWheel(float DelayTime)
    {
        yield return new WaitForSeconds(DelayTime);
        // Sparks do not exist if the stop comes before their stagger delay ends; then none are made.
        if (goNewTrainWheelSparks != null)
        {
            goNewTrainWheelSparks.GetComponent<ParticleSystem>().loop = false;
        }
        // Turning looping off lets existing particles finish, while shorter, slower new ones make
        // the dust die down.
        goNewTyreDust.GetComponent<ParticleSystem>().loop = false;
        goNewTyreDust.GetComponent<ParticleSystem>().startLifetime = 0.5f;
        goNewTyreDust.GetComponent<ParticleSystem>().startSpeed *= 0.5f;
        audio.Stop();
        turnWheel = false; 
    }

    private void Update()
    {
        if(turnWheel == true)
        {   // Invert these lines if you want the wheels to go other way
            Vector3 temp = transform.eulerAngles;
       
            if(bClockwise == true)
            {
                // Dividing by the radius slows larger wheels: with radius 2 the default speed
                // gives 500 degrees per second.
                temp.z -= nRotSpeed * Time.deltaTime / nWheelRadius;
            }
            else
            {
                temp.z += nRotSpeed * Time.deltaTime / nWheelRadius;
            }

            transform.eulerAngles = temp;
        }
    }
}
