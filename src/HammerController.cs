using UnityEngine;

// Handle all the hammer movement here. Should be attached to the prefab-instantiated projectiles
public class HammerController : BoomerangController 
{
    // Declare only gravity spefici members; the rest are derrived
    private float gravity = 20f;
    /// <summary>
    /// Vertical speed in units per second. Gravity 20 drains it: from 10 it peaks after 0.5 s, 2.5
    /// units up. A bounce resets it to 4, a 0.2 s hop of 0.4 units.
    /// </summary>
    private float upwardEnergy = 10f;
    private float upwardEnergyBounce = 4f;

    private void Start()
    {
        // Negated so the hammer spins the opposite way to a boomerang.
        rotSpeed = -rotSpeed;
    }

    // Do this first
    public override void movementAndRotation()
    {
        // Gravity must be applied to the "upwardEnergy";

        upwardEnergy -= gravity * Time.deltaTime;

        if (true == thrownRight)
        {
            newPos = transform.position;
            newPos.x += currMoveSpeed * Time.deltaTime;
            newPos.y += upwardEnergy * Time.deltaTime;
            transform.position = newPos;

            newRot = transform.localEulerAngles;
            newRot.z += rotSpeed * Time.deltaTime;
            transform.localEulerAngles = newRot;    
        }
        else if (true == thrownLeft)
        {
            newPos = transform.position;
            newPos.x -= currMoveSpeed * Time.deltaTime;
            newPos.y += upwardEnergy * Time.deltaTime;
            transform.position = newPos;

            newRot = transform.localEulerAngles;
            newRot.z += rotSpeed * Time.deltaTime;
            transform.localEulerAngles = newRot;  
        }
    }

    void returnHammer()
    {
        audio.PlayOneShot(bounce);
        thrownRight = !thrownRight;
        thrownLeft = !thrownLeft;
    }

    /// <summary>
    /// No deceleration or auto-return here, so a hammer comes back only by bouncing off something.
    /// </summary>
    public override void Update()
    {
        movementAndRotation();
        StartCoroutine(canHitPlayerDelay());

        // Bound the speed because deceleratin messes with the speed threshold
        currMoveSpeed = Mathf.Clamp(currMoveSpeed, -moveSpeed, moveSpeed); 

        if(thrownLeft || thrownRight)
        {
            audioWoosh();
            // Called every thrown frame. The earliest scheduled destroy, 6 s after the first
            // thrown frame, removes it.
            Destroy(gameObject, lifespan);
        }
    }

    public override void OnTriggerEnter(Collider other)
    {
        // Only allow playercollision after specified moveDelay
        if(other.gameObject.name ==  "Player1ControllerObject")
        {
            if(canHitPlayer == true)
            {
                // Add the required Weapon to the player1 controller
                P1C.numOfBoomerangs = 0; // set to zero when picking up hammer
                P1C.numOfShields = 0;
                P1C.numOfHammers++;
                P1AAP.isCaught = true; // Do the swoop if player gets catches weapon
                Destroy(gameObject);
            }
        }
        else if(other.gameObject.name ==  "Player2ControllerObject")
        {
            if(canHitPlayer == true)
            {
                P2C.numOfBoomerangs = 0; // set to zero when picking up hammer
                P2C.numOfShields = 0;
                P2C.numOfHammers++;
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

            // An enemy hit only hops the hammer upward; it keeps its direction and can strike more
            // enemies.
            upwardEnergy = upwardEnergyBounce;
        }
        // Also want to check if other destructable objects
        else if (other.tag == "Breakable")
        {
            // Access the block
            DestructableBlock blockTemp = other.GetComponent<DestructableBlock>();
            // Tell block to break
            blockTemp.breakBlock();

            upwardEnergy = upwardEnergyBounce;
            returnHammer();
        }
        // Lastly check if colliding with other walls, so we can return thehamemr
        else
        {
            // Same 0.01 s window as the boomerang. Platforms are not exempt here, so the hammer
            // rebounds off them.
            if (_timeOfLastEnvCol + _consecutiveCollisionDelay < Time.time)
            {
                _timeOfLastEnvCol = Time.time;
                if (!other.collider.isTrigger)
                {
                    upwardEnergy = upwardEnergyBounce;
                    returnHammer();
                }
            }
        }
    }

}
