/*
 * Runs a boss-defeat sequence: it sets up an AudioSource, then on each frame fires a burst of puff
 * and spark particles with an explosion sound after each 0.25 s delay until the count runs out.
 * Separately, a coroutine started in Start waits 5 seconds and then calls startPostGame on the
 * LevelEnd found in the scene.
 */
using UnityEngine;
using System.Collections;

public class BossWinDelay : MonoBehaviour 
{
    private LevelEnd LE;
    [HideInInspector]
    public ParticleSystem psBiggerPuff, psSparks;


    [HideInInspector]
    public AudioClip sfxExplosion;

    private bool finishedExploding;
    private float currDelayTime, explosionDelayTime = 0.25f, destroyDelayTime = 5f;

    private int numOfExplosions = 10;

	void Start ()
    {
        gameObject.AddComponent<AudioSource>();
        // Volume is volSFX divided by 9, so volSFX 9 gives full volume 1 and volSFX 3 gives about
        // 0.33.
        audio.volume = 1f * GlobalGameVariables.volSFX / 9f;
        audio.clip = sfxExplosion;
        audio.loop = false;
        audio.playOnAwake = false;

        currDelayTime = explosionDelayTime;
        // Requires a scene object named "Level End" that carries a LevelEnd component.
        LE = GameObject.Find("Level End").GetComponent<LevelEnd>();
        StartCoroutine(postGameDelay());
    }

    IEnumerator postGameDelay()
    {
        yield return new WaitForSeconds(5f);
        LE.startPostGame();
    }

    void Update() { explosion(); }

    void explosion()
    {
        if (!finishedExploding) { explosionDelay(); }
    }

    void explosionDelay()
    {
        if (currDelayTime > 0) { currDelayTime -= Time.deltaTime; }
        else
        {
            GameObject sparks = null;
            GameObject biggerPuff = Instantiate(psBiggerPuff.gameObject, this.transform.position, Quaternion.identity) as GameObject;
            sparks = Instantiate(psSparks.gameObject, this.transform.position, Quaternion.identity) as GameObject;
            Destroy(biggerPuff, destroyDelayTime);
            Destroy(sparks, destroyDelayTime);
            audio.PlayOneShot(sfxExplosion);

            currDelayTime = explosionDelayTime;
            
            // The count starts at 10 and the check is below zero, so 11 bursts fire: the 11th
            // takes the count from 0 to -1.
            numOfExplosions--;
            
            if (numOfExplosions < 0) { finishedExploding = true; }
        }
    }
}
