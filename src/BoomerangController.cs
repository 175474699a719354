using UnityEngine;
using System.Collections;

// Handle all the boomerang movement here. Should be attached to the prefab-instantiated projectiles
public class BoomerangController : MonoBehaviour 
{
    // Declare the variables
    protected GameObject player1;
    protected GameObject player2;
    protected PlayerController P1C;
    protected PlayerController P2C;
    protected PlayerAnimationAudioParticles P1AAP;
    protected PlayerAnimationAudioParticles P2AAP;
    protected SphereCollider SC;
    public Transform handR;         // speartransforms can be assigned through inspector
    public AudioClip woosh;
    public AudioClip bounce;

    // Declare a few public bools so that scripts can throw this thing left or right
    public bool thrownRight;
    public bool thrownLeft;

    protected int lifespan = 6;
    protected float currMoveSpeed;
    protected float moveSpeed = 9.0f;
    protected float rotSpeed = 1000f;
    private float returnDelayTime = 0.4f;
    protected float canHitPlayerDelayTime = 0.1f;               // So that a returned boomerang doesnt immediately collide with its owner
    private float decelerationRate = 10f;
    protected Vector3 newPos;
    protected Vector3 newRot;
    private bool decelerate;
    private bool returned;
    protected bool canHitPlayer;
    protected bool startWoosh = true;
    protected float _timeOfLastEnvCol;
    protected float _consecutiveCollisionDelay = 0.01f;

    protected void Awake()
    {
        // Initial speed must be set here
        currMoveSpeed = moveSpeed;

        player1 = GameObject.Find("Player1ControllerObject");
        player2 = GameObject.Find("Player2ControllerObject");
        P1C = player1.GetComponent<PlayerController>();
        P2C = player2.GetComponent<PlayerController>();
        P1AAP = player1.transform.Find("PlayerObject/Player").GetComponent<PlayerAnimationAudioParticles>(); 
        P2AAP = player2.transform.Find("PlayerObject/Player").GetComponent<PlayerAnimationAudioParticles>();
        SC = GetComponent<SphereCollider>();
        // Only instantiated copies, whose names contain "Clone", get a live trigger collider; the
        // template object keeps its collider off so it never catches, hits or rebounds.
        if (gameObject.name.Contains("Clone"))
        {
            //Cloned objects requiered script enabled! Collider might be disabled
            SC.enabled = true;
            SC.isTrigger = true;
        }else
        {
            SC.enabled = false;
        }
        // A volSFX of 9 gives full volume and 4.5 gives 0.5.
        audio.volume = 1.0f * GlobalGameVariables.volSFX / 9.0f;
    }

    public virtual void Update()
    {
        movementAndRotation();
        if(!returned)
        {
            // While not yet rebounded, every frame starts another timer. The earliest one fires
            // 0.4 s after the first frame and turns on deceleration.
            StartCoroutine(returnDelay());   
        }
        // canHitPlayer becomes true 0.1 s after the first thrown frame. Until then the thrower
        // overlapping the spawn point does not catch it straight back.
        StartCoroutine(canHitPlayerDelay());

        // Add slight deceleration when thrown left or right and then accel back to normal if back to center
        decelerator();
        // Bound the speed because deceleratin messes with the speed threshold
        currMoveSpeed = Mathf.Clamp(currMoveSpeed, -moveSpeed, moveSpeed); 

        // Lastly play sound and wait before destroy
        if(thrownLeft || thrownRight)
        {
            audioWoosh();
            // Started every thrown frame. The earliest one fires 6 s after the first thrown frame,
            // and destroying the object stops the rest.
            StartCoroutine(destroyBoomerang());
        }
    }

    IEnumerator destroyBoomerang()
    {
        yield return new WaitForSeconds(lifespan);
        GameObject particlesGO = (GameObject)Instantiate(
                                            GameObject.Find("Particles/Particles Landing"), 
                                            transform.position, Quaternion.identity);
        particlesGO.AddComponent<DestroyDelay>().lifeSpan = 2.0f;
        Destroy(gameObject);
    }

    // Use this for physics calculations
    void FixedUpdate()
    {
        // use child so that particles following parent are unaffected
        if(transform.parent ==  null)
        {
            RaycastHit hit;
            // Probing only as far as the collider radius, any floor or ceiling inside that
            // distance nudges it 0.1 per physics step until the ray clears. Enemies, badges and
            // gate switches are skipped so they never push it off its line.
            if (Physics.Raycast(transform.position, Vector3.down, out hit, SC.radius))
            {
                if(hit.transform.tag != "Enemy" && hit.transform.tag != "PickupBadge" && hit.transform.tag != "GateSwitch")
                {
                    Vector3 temp = transform.position;
                    temp.y += .1f;
                    transform.position = temp;
                }
            }
            else if (Physics.Raycast(transform.position, Vector3.up, out hit, SC.radius))
            {
                if(hit.transform.tag != "Enemy" && hit.transform.tag != "PickupBadge" && hit.transform.tag != "GateSwitch")
                {
                    Vector3 temp = transform.position;
                    temp.y -= .1f;
                    transform.position = temp;
                }
            }
        }
    }

    void LateUpdate()
    {
        // use child so that particles following parent are unaffected
        if(transform.parent ==  null)
        {
            // Runs after all movement this frame, so any drift off the z = 0 play plane never
            // reaches rendering.
            transform.position = new Vector3(transform.position.x, transform.position.y, 0); 
        }
    }
    // Do this first
    public virtual void movementAndRotation()
    {
        // Just move right or left, whichever bools are true
        if (true == thrownRight)
        {
            newPos = transform.position;
            newPos.x += currMoveSpeed * Time.deltaTime;
            transform.position = newPos;

            newRot = transform.localEulerAngles;
            newRot.z += rotSpeed * Time.deltaTime;
            transform.localEulerAngles = newRot;    
        }
        else if (true == thrownLeft)
        {
            newPos = transform.position;
            newPos.x -= currMoveSpeed * Time.deltaTime;
            transform.position = newPos;

            newRot = transform.localEulerAngles;
            newRot.z += rotSpeed * Time.deltaTime;
            transform.localEulerAngles = newRot;  
        }
    }

    IEnumerator returnDelay()
    {
        yield return new WaitForSeconds(returnDelayTime);
        decelerate = true;
    }

    protected IEnumerator canHitPlayerDelay()
    {
        yield return new WaitForSeconds(canHitPlayerDelayTime);
        // Only a weapon in flight may be caught. One that is not thrown stays uncatchable.
        if(thrownLeft || thrownRight)
        {
            canHitPlayer = true;
        }   
    }

    private void decelerator()
    {
        // Example: 0.4 s after the throw, speed drops 10 per second from 9. It reaches 0 at 1.3 s
        // and the clamp stops it at -9 at 2.2 s, so it flies back on its own.
        if(decelerate && !returned) // Either not returning yet or already at max return Speed
        {
            if(thrownRight || thrownLeft)// Not at max threw Speed
            {
                currMoveSpeed -= decelerationRate * Time.deltaTime;
            }
        }
        else
        {
            // In this case accelerate back to normal speed
            if(currMoveSpeed < moveSpeed)
            {
                currMoveSpeed += decelerationRate * Time.deltaTime;
            }
            else
            {
                currMoveSpeed = moveSpeed;
            }
        }
    }

    protected void audioWoosh()
    {
        if(startWoosh)
        {
            audio.clip = woosh;
            audio.loop = true;
            audio.Play();
            startWoosh = false;
        }
    }

    void returnBoomerang()
    {
        GameObject particlesGO = (GameObject)Instantiate(
                                            GameObject.Find("Particles/Particles Landing"), 
                                            transform.position, Quaternion.identity);
        particlesGO.AddComponent<DestroyDelay>().lifeSpan = 2.0f;
        audio.PlayOneShot(bounce);
        // Exactly one flag is set in flight, so flipping both reverses direction. Setting returned
        // stops further deceleration.
        thrownRight =! thrownRight;
        thrownLeft =! thrownLeft;
        returned = true;
    }

    // Do Physics stuff here
    public virtual void OnTriggerEnter(Collider other)
    {
        // Only allow playercollision after specified moveDelay
        if(other.gameObject.name ==  "Player1ControllerObject")
        {
            if(canHitPlayer == true)
            {
                // Catching clears the other weapon counts, so a player holds only one weapon kind
                // at a time.
                P1C.numOfHammers = 0; // set to zero when picking up boomerang
                P1C.numOfShields = 0;
                P1C.numOfBoomerangs++;
                P1AAP.isCaught = true; // Do the swoop if player gets catches weapon
                Destroy(gameObject);
            }
        }
        else if(other.gameObject.name ==  "Player2ControllerObject")
        {
            if(canHitPlayer == true)
            {
                P2C.numOfHammers = 0; // set to zero when picking up boomerang
                P2C.numOfShields = 0;
                P2C.numOfBoomerangs++;
                P2AAP.isCaught = true; // Do the swoop if player gets catches weapon

                Destroy(gameObject); 
            }
        }

        // Now check for enemies
        else if( other.tag == "Enemy")
        {
            // Access enemy and set its state to KO
            EnemyAI enemyTemp = other.GetComponent<EnemyAI>();
            enemyTemp.myState = EnemyAI.EnemyState.KO;

            returnBoomerang();
        }

        // Also want to check if other destructable objects
        else if (other.tag == "Breakable")
        {
            // Access the block
            DestructableBlock blockTemp = other.GetComponent<DestructableBlock>();
            // Tell block to break
            blockTemp.breakBlock();

            returnBoomerang();
        }

        // Also want to check if other enemy projectiles
        else if (other.name ==  "missile(Clone)")
        {
            // Access the missile
            MissileController missileTemp = other.GetComponent<MissileController>();
            // Tell Misilse to die
            missileTemp.endLifeNow();

            returnBoomerang();
        }

        else if (other.name ==  "Eenmy Bomb(Clone)")
        {
            returnBoomerang();
        }

        else if (other.name ==  "Missile(Clone)")
        {
            // Access the rocket
            RocketController rocketTemp = other.GetComponent<RocketController>();
            // Tell Rocket to die
            rocketTemp.explodeRocket();

            returnBoomerang();
        }

        // Lastly check if colliding with other walls, so we can return the boomerang
        else
        {
            // Platforms never cause a rebound.
            if (other.name == "Platform")
            {
                return;
            }
            // Overlaps within 0.01 s of the last wall contact are ignored. Otherwise two colliders
            // entered together would flip the direction twice and cancel out.
            if (_timeOfLastEnvCol + _consecutiveCollisionDelay >= Time.time)
            {
                return;
            }
            _timeOfLastEnvCol = Time.time;
            // Other trigger volumes do not count as walls.
            if (!other.collider.isTrigger)
            {
                returnBoomerang();
            }
        }
    }

}
