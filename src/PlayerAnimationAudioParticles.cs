/*
 * Drives a player or NPC character's legacy Animation clips, sound effects and particle bursts
 * from the state of the PlayerController and CharacterController on the same root object. Awake
 * looks up particle templates, bones and equipment objects by path, hides the equipment, and gives
 * each clip a wrap mode and layer so that equipment and throw clips on higher layers blend over
 * the locomotion clips on layer 1. Each frame, Update either runs the normal animation, landing,
 * equipment and catch handlers or, while the controller is in KO, plays the KO clip and one-time
 * KO effects, using flags that are re-armed outside KO. The public methods let other code trigger
 * footsteps, the jetpack, throws and head-hit effects.
 */
using UnityEngine;

public class PlayerAnimationAudioParticles : MonoBehaviour {

    /// <summary>
    /// Layer numbers for the legacy Animation clips. Higher layers take weight first, so equipment
    /// layers 4 and 5 override layer-1 locomotion on the bones those clips mix.
    /// </summary>
    private int multiJumpLayer = 2;
    private int midAirFlailLayer = 3;
    private int equipIdleLayer = 4;
    private int equipUseLayer = 5;
    /// <summary>
    /// Crossfade and blend time in seconds for most transitions. Falls use the slower 0.3 unless
    /// the controller forces the player down.
    /// </summary>
    private float aniBlendSpeed = 0.1f;
    private float aniBlendSpeedFall = 0.3f;
    /// <summary>
    /// Half-width, in velocity units, of the band around the slow-wind drift speed in which a
    /// grounded, moving player still shows the idle clip.
    /// </summary>
    private float windHalfDeadZone = 0.05f;
    /// <summary>
    /// Read from the clip lengths in Awake; public so other code can read the throw durations.
    /// </summary>
    public float boomerangThrowAnimLen;	
	public float hammerThrowAnimLen;

    private Transform playerHit; 
    private Transform footL;
    private Transform footR;
    private Transform armR;
    private Transform handR;
    private Transform spine;
    private Transform ribs;
    private Transform head;
    private Transform boomerang;
    private Transform hammer;
    private Transform shield;
    private Transform jetpack;
    private Transform player;

    private ParticleSystem particleRun;		
	private ParticleSystem particleLanding;
    private ParticleSystem particleJumpTrail;
    /// <summary>
    /// Seconds before spawned footstep, landing and KO burst copies are destroyed. Jump trails last
    /// 2 seconds.
    /// </summary>
    private float particleLife = 1f;
    private float particleJumpTrailParticleLife = 2f;
    private ParticleSystem particlePlayerKO;
    public ParticleSystem particleShieldBreak;

    private CharacterController CC;
    private InputController IC;
    private PlayerController PC;
    private float multiJumpLayerWeight;
    
    private bool isNPC;
    private bool bUsingJetpack;

    public AudioClip footstepGrass;
    public AudioClip footstepMetal;
    public AudioClip footstepCarpet;
    public AudioClip footstepJumpGrass;
    public AudioClip caught;
    /// <summary>
    /// Set from outside. playerCatch plays the caught clip once and clears it.
    /// </summary>
    public bool isCaught;
    public AudioClip boing;
    private bool playSoundBoing;
    private bool particleKOCreated;
    public AudioClip hitHead;
    /// <summary>
    /// playerHitParticles sets currCooldownTime to this value, and canCreateHeadHitParticle counts
    /// it down.
    /// </summary>
    private float headHitCooldownTime = 0.2f;
    private float currCooldownTime;
    public AudioClip shatter;
    bool canPlaySoundShatter = true;

    void Awake () {
        // The controllers come from the root object, so this component can sit on a child model.
        CC = transform.root.GetComponent<CharacterController>();
        IC = GameObject.Find("GameControllerObject").GetComponent<InputController>();
        PC = transform.root.GetComponent<PlayerController>();
        // Effects are found by scene path as templates. Later each effect is an Instantiate copy
        // that is activated and then destroyed after a fixed time.
        particleRun = GameObject.Find("Particles/Particles Run").transform.particleSystem;
        particleLanding = GameObject.Find("Particles/Particles Landing").transform.particleSystem;
        particleJumpTrail = GameObject.Find("Particles/Particles Jump Trail").transform.particleSystem;
        particlePlayerKO = GameObject.Find("Particles/Particles Player KO").transform.particleSystem;
        particleShieldBreak = GameObject.Find("Particles/Particles Shield Break").transform.particleSystem;
        playerHit = GameObject.Find("Particles/Particles Hit Player").transform;
        // Held equipment hangs off the right hand bone and starts hidden. equipWeapon shows the
        // item that matches the controller's counts, and throws clone it.
        boomerang = transform.Find("Armature/hips/spine/ribs/shoulder_R/upper_arm_R/forearm_R/hand_R/boomerangObject");
        boomerang.gameObject.SetActive(false);
        hammer = transform.Find("Armature/hips/spine/ribs/shoulder_R/upper_arm_R/forearm_R/hand_R/hammerObject");
        hammer.gameObject.SetActive(false);
        shield = transform.Find("shield").transform;
        shield.gameObject.SetActive(false);
        jetpack = transform.Find("Armature/hips/spine/JetPack");
        jetpack.gameObject.SetActive(false);
        footL = transform.Find("Armature/hips/thigh_L/shin_L/tarsal_L");
        footR = transform.Find("Armature/hips/thigh_R/shin_R/tarsal_R");
        armR = transform.Find("Armature/hips/spine/ribs/shoulder_R");
        handR = armR.Find("upper_arm_R/forearm_R/hand_R");
        spine = transform.Find("Armature/hips/spine");
        ribs = spine.Find("ribs");
        head = spine.Find("ribs/neck/head");
        player = transform.root;

        // Only a root named NPCControllerObject gets idle_NPC and isNPC, which makes
        // animationController play idle_NPC in place of idle.
        if (transform.root.name == "NPCControllerObject")
        {
            animation["idle_NPC"].wrapMode = WrapMode.Loop;
            animation["idle_NPC"].layer = 1;
            isNPC = true;
        }
        animation["idle"].wrapMode = WrapMode.Loop;
        animation["idle"].layer = 1;
        animation["crouch"].wrapMode = WrapMode.Loop;
        animation["crouch"].layer = 1;
        animation["runEdit"].wrapMode = WrapMode.Loop;
        animation["runEdit"].layer = 1;
        animation["runEdit"].speed = 2.5f;
        animation["jump"].wrapMode = WrapMode.Loop;
        animation["jump"].layer = 1;
        animation["fall"].wrapMode = WrapMode.Loop;
        animation["fall"].layer = 1;
        animation["JumpDouble"].wrapMode = WrapMode.Once;
        animation["JumpDouble"].layer = 1;
        animation["JumpTriple"].wrapMode = WrapMode.Once;
        animation["JumpTriple"].layer = 1;
        animation["victory"].wrapMode = WrapMode.Loop;
        animation["victory"].layer = 1;
        animation["CarryPlayer"].wrapMode = WrapMode.Loop;
        // AddMixingTransform(spine) limits the clip to the spine and its children, so the legs
        // keep the layer-1 locomotion under these poses.
        animation["CarryPlayer"].AddMixingTransform(spine);
        animation["CarryPlayer"].layer = midAirFlailLayer;
        animation["CarriedPlayer"].wrapMode = WrapMode.Loop;
        animation["CarriedPlayer"].AddMixingTransform(spine);
        animation["CarriedPlayer"].layer = midAirFlailLayer;
        animation["boomerangIdle"].wrapMode = WrapMode.Loop;
        // Weapon idles mix only on the right arm, while throws mix the whole spine. Throws sit on
        // layer 5, above idle layer 4, so a throw overrides the held pose.
        animation["boomerangIdle"].AddMixingTransform(armR);
        animation["boomerangIdle"].layer = equipIdleLayer;
        animation["boomerangThrowEdit"].wrapMode = WrapMode.Once;
        animation["boomerangThrowEdit"].AddMixingTransform(spine);
        animation["boomerangThrowEdit"].layer = equipUseLayer;
        animation["hammerIdle"].wrapMode = WrapMode.Loop;
        animation["hammerIdle"].AddMixingTransform(armR);
        animation["hammerIdle"].layer = equipIdleLayer;
        animation["hammerThrowEdit"].wrapMode = WrapMode.Once;
        animation["hammerThrowEdit"].AddMixingTransform(spine);
        animation["hammerThrowEdit"].layer = equipUseLayer;
        // ClampForever holds the last KO frame, and layer 10 is the highest here, so KO overrides
        // every other clip while it is faded in.
        animation["KO"].wrapMode = WrapMode.ClampForever;
        animation["KO"].layer = 10;


        // StopAll ensures idle is the only clip playing at start.
        animation.Play("idle", PlayMode.StopAll);

        boomerangThrowAnimLen = animation["boomerangThrowEdit"].length;
        hammerThrowAnimLen = animation["hammerThrowEdit"].length;

        // Replaces the footstep clip for the current level before any footstep can play.
        footstepAudioSwitch();
    }

    void Update () {

        // The KO branch skips every normal handler, so landings, catches and equipment changes are
        // not processed during KO.
        if (PC.myState != PlayerController.PlayerState.KO)
        {
            // Re-armed every frame outside KO, so the boing, the KO particles and the shield
            // shatter play once on each entry into KO and not again while KO lasts.
            playSoundBoing = true;
            particleKOCreated = false;
            canPlaySoundShatter = true;
            // Stopping KO releases the clamped top-layer pose once KO ends; otherwise it would
            // keep masking the clips below.
            animation.Stop("KO");
            animationController();
            playFootstepJumpGrass();
            playerLanding();
            equipWeapon();
            playerCatch();
            // Called here only to tick the head-hit cooldown down each frame; its return value is
            // ignored.
            canCreateHeadHitParticle();
        }
        else
        {
            sfxKO();
            // StopAll stops the other clips while KO fades in.
            animation.CrossFade("KO", aniBlendSpeed, PlayMode.StopAll);
            particleKO();
            breakShield();
        }

        // Scales the global SFX setting to 0–1 by dividing by 9, so 9 gives 1.0 and 4.5 gives 0.5.
        // The 1.0f factor keeps the division floating point even for an integer setting.
        audio.volume = ((1.0f * GlobalGameVariables.volSFX) / 9);
    }



    /// <summary>
    /// Picks one layer-1 clip per frame from grounded state, crouch, velocity, wind and jump count,
    /// then blends a throw clip on top when one is requested.
    /// </summary>
    void animationController () {

        if (CC.isGrounded)
        {
            if (PC.isCrouching)
                animation.CrossFade("crouch", aniBlendSpeed);
            else if (CC.velocity.magnitude > 0.5f) {
                // Under slow wind, an x velocity near -(windSlow * bareMoveSpeed) shows idle. For
                // example, windSlow 0.2 and bareMoveSpeed 5 give -1, so x between -1.05 and -0.95
                // plays idle and anything outside plays the run.
                if (PC.windX == PC.windSlow) {
                    float windSlowVelocity = -(PC.windSlow * PC.bareMoveSpeed);
                    if (CC.velocity.x < windSlowVelocity - windHalfDeadZone || CC.velocity.x > windSlowVelocity + windHalfDeadZone) {
                        animation.CrossFade("runEdit", aniBlendSpeed);
                    } else {
                        if (isNPC) {
                            animation.CrossFade("idle_NPC", aniBlendSpeed);
                        } else {
                            animation.CrossFade("idle", aniBlendSpeed);
                        }
                    }
                }
                 else
                    animation.CrossFade("runEdit", aniBlendSpeed);
            }
            else if (PC.myState == PlayerController.PlayerState.Victory) {
                animation.CrossFade("victory", aniBlendSpeed);
            }
            else {
                if (isNPC) {
                    animation.CrossFade("idle_NPC", aniBlendSpeed);
                } else {
                    animation.CrossFade("idle", aniBlendSpeed);
                }
            }
        }
        else {//airborne
            // While rising with the jetpack, the plain jump clip always plays. Otherwise jump
            // counts 0, 1 and 2 select a clip and any other count leaves the current clip playing.
            // An airborne y velocity of exactly 0 changes nothing.
            if (CC.velocity.y > 0) {
                if (bUsingJetpack) {
                    animation.CrossFade("jump", aniBlendSpeed);
                } else {
                    if (PC.numOfConsecutiveJumps == 0) {
                        animation.CrossFade("jump", aniBlendSpeed);
                    } else if (PC.numOfConsecutiveJumps == 1) {
                        animation.CrossFade("JumpDouble", aniBlendSpeed);
                    } else if (PC.numOfConsecutiveJumps == 2) {
                        animation.CrossFade("JumpTriple", aniBlendSpeed);
                    }
                }
            } else if (CC.velocity.y < 0) {
                // A forced descent uses the shorter fade, so the fall pose snaps in faster.
                if (PC.forceDown) {
                    animation.CrossFade("fall", aniBlendSpeed);
                } else {
                    animation.CrossFade("fall", aniBlendSpeedFall);
                }
            }
        }

        // No throw clip is blended while crouching, even if one is requested.
        if (!PC.isCrouching) {
            if (PC.throwBoomerang) {
                animation.Blend("boomerangThrowEdit", 1.0f, aniBlendSpeed);
            }
            else if (PC.throwHammer) {
                animation.Blend("hammerThrowEdit", 1.0f, aniBlendSpeed);
            }
        }
    }



    /// <summary>
    /// Checking isPlaying keeps repeated calls from restarting the jetpack sound.
    /// </summary>
    public void enableJetpack () {
        jetpack.gameObject.SetActive(true);
        jetpack.audio.volume = ((1.0f * GlobalGameVariables.volSFX) / 9);
        bUsingJetpack = true;
        if (!jetpack.audio.isPlaying) {
            jetpack.audio.Play();
        }
    }


    /// <summary>
    /// Spends one boomerang and clones the held one at the hand: Y rotation 180 for a right throw,
    /// 0 for a left one. The direction flag goes on the clone's BoomerangController. If neither
    /// facing flag is set, nothing happens and the count is unchanged. The hidden held copy
    /// reappears through equipWeapon if the count is still above zero.
    /// </summary>
    public void projectileBoomerang () {
        if (PC.isFacingRight) {
            PC.numOfBoomerangs--;
            GameObject tempBoomerang = Instantiate(boomerang.gameObject, handR.position, Quaternion.Euler(0, 180, 0)) as GameObject;
            tempBoomerang.gameObject.SetActive(true);
            boomerang.gameObject.SetActive(false);
            tempBoomerang.GetComponent<BoomerangController>().thrownRight = true;
        }
        else if (PC.isFacingLeft) {
            PC.numOfBoomerangs--;
            GameObject tempBoomerang = Instantiate(boomerang.gameObject, handR.position, Quaternion.Euler(0, 0, 0)) as GameObject;
            tempBoomerang.gameObject.SetActive(true);
            boomerang.gameObject.SetActive(false);
            tempBoomerang.GetComponent<BoomerangController>().thrownLeft = true;
        }
    }

    /// <summary>
    /// Works like projectileBoomerang, using the hammer count, the hammer object and
    /// HammerController.
    /// </summary>
    public void projectileHammer () {
        if (PC.isFacingRight) {
            PC.numOfHammers--;
            GameObject tempHammer = Instantiate(hammer.gameObject, handR.position, Quaternion.Euler(0, 180, 0)) as GameObject;
            tempHammer.gameObject.SetActive(true);
            hammer.gameObject.SetActive(false);
            tempHammer.GetComponent<HammerController>().thrownRight = true;
        }
        else if (PC.isFacingLeft) {
            PC.numOfHammers--;
            GameObject tempHammer = Instantiate(hammer.gameObject, handR.position, Quaternion.Euler(0, 0, 0)) as GameObject;
            tempHammer.gameObject.SetActive(true);
            hammer.gameObject.SetActive(false);
            tempHammer.GetComponent<HammerController>().thrownLeft = true;
        }
    }



    /// <summary>
    /// Reassigns footstepGrass for the listed levels, so every footstep and landing sound that uses
    /// it plays metal or carpet instead. Other levels keep the assigned clip. It runs only from
    /// Awake.
    /// </summary>
    void footstepAudioSwitch()
    {
        if (Application.loadedLevelName == "Act2_Puzzle1" ||
            Application.loadedLevelName == "Act2_Puzzle2" ||
            Application.loadedLevelName == "Act2_Puzzle3" ||
            Application.loadedLevelName == "Act4_Puzzle1" ||
            Application.loadedLevelName == "Act4_Puzzle2" ||
            Application.loadedLevelName == "Act4_Puzzle3" ||
            Application.loadedLevelName == "Act4_Puzzle4"
            )
        {
            footstepGrass = footstepMetal;
        }
        else if (Application.loadedLevelName == "Act3_Puzzle1" ||
            Application.loadedLevelName == "Act3_Puzzle2")
        {
            footstepGrass = footstepCarpet;
        }
    }



    /// <summary>
    /// Plays the footstep clip and spawns run dust at the right foot bone, flipped 180 degrees on
    /// x, destroyed after particleLife.
    /// </summary>
    public void playRightFootstepGrass () {
        audio.PlayOneShot(footstepGrass);
        ParticleSystem partTemp = Instantiate(particleRun, footR.position, Quaternion.Euler(180, 0, 0)) as ParticleSystem;
        partTemp.gameObject.SetActive(true);
        Destroy(partTemp.gameObject, particleLife);
    }

    /// <summary>
    /// Left-foot counterpart of playRightFootstepGrass.
    /// </summary>
    public void playLeftFootstepGrass () {
        audio.PlayOneShot(footstepGrass);
        ParticleSystem partTemp = Instantiate(particleRun, footL.position, Quaternion.Euler(180, 0, 0)) as ParticleSystem;
        partTemp.gameObject.SetActive(true);
        Destroy(partTemp.gameObject, particleLife);
    }

    /// <summary>
    /// Runs each frame from Update and fires on every frame a flag is set. jumpSmall gives the jump
    /// sound and a landing burst at the root. jumpBig adds a trail parented to the root so it
    /// follows the jump for 2 seconds.
    /// </summary>
    public void playFootstepJumpGrass () {
        if (PC.jumpSmall) {
            audio.PlayOneShot(footstepJumpGrass);
            ParticleSystem landingPartTemp = Instantiate(particleLanding, player.position, Quaternion.Euler(180, 0, 0)) as ParticleSystem;
            landingPartTemp.gameObject.SetActive(true);
            Destroy(landingPartTemp.gameObject, particleLife);
        }
        else if (PC.jumpBig) {
            audio.PlayOneShot(footstepJumpGrass);
            ParticleSystem landingPartTemp = Instantiate(particleLanding, player.position, Quaternion.Euler(180, 0, 0)) as ParticleSystem;
            landingPartTemp.gameObject.SetActive(true);
            Destroy(landingPartTemp.gameObject, particleLife);

            ParticleSystem jumpTrailPartTemp = Instantiate(particleJumpTrail, player.position, Quaternion.Euler(180, 0, 0)) as ParticleSystem;
            jumpTrailPartTemp.gameObject.SetActive(true);
            jumpTrailPartTemp.transform.parent = player;
            Destroy(jumpTrailPartTemp.gameObject, particleJumpTrailParticleLife);
        }
    }

    /// <summary>
    /// The flags are checked separately: a soft landing plays the sound and dust at both feet, and
    /// a hard landing also adds a burst at the root. If both are set, both sets play.
    /// </summary>
    void playerLanding() {
        if (PC.landingSoft) {
            audio.PlayOneShot(footstepGrass);
            ParticleSystem partTemp = Instantiate(particleRun, footL.position, Quaternion.Euler(180, 0, 0)) as ParticleSystem;
            partTemp.gameObject.SetActive(true);
            Destroy(partTemp.gameObject, particleLife);
            ParticleSystem runPartTemp = Instantiate(particleRun, footR.position, Quaternion.Euler(180, 0, 0)) as ParticleSystem;
            runPartTemp.gameObject.SetActive(true);
            Destroy(runPartTemp.gameObject, particleLife);
        }
        if (PC.landingHard) {
            audio.PlayOneShot(footstepGrass);
            ParticleSystem partTemp = Instantiate(particleRun, footL.position, Quaternion.Euler(180, 0, 0)) as ParticleSystem;
            partTemp.gameObject.SetActive(true);
            Destroy(partTemp.gameObject, particleLife);
            ParticleSystem runPartTemp = Instantiate(particleRun, footR.position, Quaternion.Euler(180, 0, 0)) as ParticleSystem;
            runPartTemp.gameObject.SetActive(true);
            Destroy(runPartTemp.gameObject, particleLife);
            ParticleSystem landingPartTemp = Instantiate(particleLanding, player.position, Quaternion.Euler(180, 0, 0)) as ParticleSystem;
            landingPartTemp.gameObject.SetActive(true);
            Destroy(landingPartTemp.gameObject, particleLife);
        }
    }

    void playerCatch () {
        if (isCaught) {
            audio.PlayOneShot(caught);
            isCaught = false;
        }
    }
    /// <summary>
    /// Uses the source's main clip instead of PlayOneShot, replacing whatever clip was assigned.
    /// The flag limits it to one play per KO.
    /// </summary>
    private void sfxKO()
    {
        if (playSoundBoing)
        {
            audio.clip = boing;
            audio.loop = false;
            audio.Play();
            playSoundBoing = false;
        }
    }
    private void particleKO()
    {
        // The flag is set here and cleared again outside KO, so the KO trail and burst appear
        // once on each KO.
        if (!particleKOCreated)
        {
            if (PC.myState == PlayerController.PlayerState.KO)
            {
                ParticleSystem jumpTrailPartTemp = Instantiate(particleJumpTrail, player.position, Quaternion.Euler(180, 0, 0)) as ParticleSystem;
                jumpTrailPartTemp.gameObject.SetActive(true);
                // Parenting the trail to the ribs bone at zero local offset makes it follow the
                // body through the KO animation.
                jumpTrailPartTemp.transform.parent = ribs;
                jumpTrailPartTemp.transform.localPosition = Vector3.zero;
                Destroy(jumpTrailPartTemp.gameObject, particleJumpTrailParticleLife);
                ParticleSystem koPartTemp = Instantiate(particlePlayerKO, ribs.position, particlePlayerKO.transform.rotation) as ParticleSystem;
                koPartTemp.gameObject.SetActive(true);
                Destroy(koPartTemp.gameObject, particleLife);
            }
            particleKOCreated = true;
        }
    }

    /// <summary>
    /// Reacts only to head hits. It plays the hit sound, spawns the hit effect one unit above the
    /// head and destroys it after 2 seconds, then restarts the 0.2-second cooldown. Its call to
    /// canCreateHeadHitParticle also ticks the cooldown.
    /// </summary>
    public void playerHitParticles(bool HeadIsHit) {
        if (HeadIsHit && canCreateHeadHitParticle()) {
            // Play the SFX
            audio.PlayOneShot(hitHead);
            Vector3 pos = head.position;
            pos.y += 1;
            Transform partTemp = Instantiate(playerHit, pos, playerHit.rotation) as Transform;
            Destroy(partTemp.gameObject, 2);
            HeadIsHit = false;
            currCooldownTime = headHitCooldownTime;
        }
    }

    /// <summary>
    /// Returns true only when the cooldown is already at or below 0. A call while it is positive
    /// subtracts the frame time and returns false, even if that takes it below 0. At 0.016 per
    /// frame, 0.2 needs 13 false calls before a true one.
    /// </summary>
    bool canCreateHeadHitParticle()
    {
        if (currCooldownTime > 0)
        {
            currCooldownTime -= Time.deltaTime;
        }
        else
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Runs every KO frame. It hides the shield each time, but the shatter sound and break effect
    /// play once per KO and only when shields remain.
    /// </summary>
    private void breakShield()
    {
        shield.gameObject.SetActive(false);
        if (canPlaySoundShatter && PC.numOfShields > 0)
        {
            audio.PlayOneShot(shatter);
            canPlaySoundShatter = false;
            Instantiate(particleShieldBreak.gameObject, transform.position, particleShieldBreak.transform.rotation);
        }
    }
    /// <summary>
    /// Priority is boomerang, then hammer, then shield, so at most one held item is visible.
    /// </summary>
    private void equipWeapon()
    {
        if (PC.numOfBoomerangs > 0)
        {
            animation.Blend("boomerangIdle", 1f, aniBlendSpeed);
            shield.gameObject.SetActive(false);
            hammer.gameObject.SetActive(false);
            boomerang.gameObject.SetActive(true);
        }
        else if (PC.numOfHammers > 0)
        {
            animation.Blend("hammerIdle", 1f, aniBlendSpeed);
            shield.gameObject.SetActive(false);
            boomerang.gameObject.SetActive(false);
            hammer.gameObject.SetActive(true);
        }
        else if (PC.numOfShields > 0)
        {
            // With only a shield or nothing held, both weapon idles fade to weight 0, returning
            // the arm to the locomotion clip.
            animation.Blend("boomerangIdle", 0f, aniBlendSpeed);
            animation.Blend("hammerIdle", 0f, aniBlendSpeed);
            boomerang.gameObject.SetActive(false);
            hammer.gameObject.SetActive(false);
            shield.gameObject.SetActive(true);
        }
        else
        {
            animation.Blend("boomerangIdle", 0f, aniBlendSpeed);
            animation.Blend("hammerIdle", 0f, aniBlendSpeed);
            boomerang.gameObject.SetActive(false);
            hammer.gameObject.SetActive(false);
            shield.gameObject.SetActive(false);
        }
    }



    
}
