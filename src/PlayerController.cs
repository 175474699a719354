using UnityEngine;

/// <summary>
/// Moves a player character with the CharacterController on its object from its player's input
/// flags (an NPC from x): runs, faces, crouches, jumps up to three times in a row, throws the
/// boomerang or hammer it holds and flies the jetpack. Keeps the counts of the items it carries.
/// </summary>
public class PlayerController : MonoBehaviour {

	public enum PlayerState {
		Normal,
		KO,
		Victory,
		JetPack
	}

	public enum PlayerNumber {
		Player1,
		Player2,
		NPC
	}

	public PlayerState myState = PlayerState.Normal;
	protected PlayerNumber myPlayerNumber;

	public float bareMoveSpeed = 5;
	public float windSlow = 0.2f;
	public float windX;
	/// <summary>
	/// Horizontal drive of an NPC, -1, 0 or 1; players are driven by their keys instead.
	/// </summary>
	public float x;

	public bool isFacingRight = true;
	public bool isFacingLeft;
	public bool isCrouching;
	public int numOfConsecutiveJumps;
	public bool jumpSmall;
	public bool jumpBig;
	public bool landingSoft;
	public bool landingHard;
	public bool forceDown;
	public bool throwBoomerang;
	public bool throwHammer;

	public int numOfShields, numOfHammers, numOfBoomerangs, numOfBadges;
	public int totalNumOfShields, totalNumOfHammers, totalNumOfBoomerangs, totalNumOfBadges;
	/// <summary>
	/// Each bonus pays 100 points at the level-complete tally.
	/// </summary>
	public int bonusScore;
	public bool playerCompletedLevel;

	protected GameObject player;
	protected GameObject head;
	protected Transform playerObj;

	private CharacterController CC;
	private InputController IC;
	private PlayerAnimationAudioParticles PAAP;
	private Vector3 moveDir = Vector3.zero;
	private float jumpSpeed = 10f;
	private float gravity = 20f;
	private float forceDownSpeed = 15f;
	private float jetPackSpeed = 4f;
	private Quaternion facingRightRot;
	private float turnSpeed = 10f;
	private float hardLandingSpeed = 5f;
	private int maxConsecutiveJumps = 2;
	private int badgesPerBonus = 10;
	private int maxItems = 9;
	private float throwTime;
	private bool isInGame = true;

	private float moveHor;
	private bool jumpDown, flyUp, crouch, crouchDown, throwDown;


	void Start() {
		CC = GetComponent<CharacterController>();
		IC = GameObject.Find("GameControllerObject").GetComponent<InputController>();
		playerObj = transform.Find("PlayerObject");
		PAAP = playerObj.Find("Player").GetComponent<PlayerAnimationAudioParticles>();
		// The model faces right as the scene places it.
		facingRightRot = playerObj.localRotation;

		if(myPlayerNumber != PlayerNumber.NPC) {
			myPlayerNumber = name == "Player2ControllerObject" ? PlayerNumber.Player2 : PlayerNumber.Player1;
			// Dalia is player 1 and Jane player 2; a one-player game leaves the other one out.
			isInGame = GlobalGameVariables.b2PlayerGame || GlobalGameVariables.bPlayAsDalia == (myPlayerNumber == PlayerNumber.Player1);
		}

		// The Act 2 levels blow a slowing wind against the players.
		if(Application.loadedLevelName.StartsWith("Act2")) {
			windX = windSlow;
		}

		playerAppearance();
	}


	/// <summary>
	/// Takes the model and its head; a character left out of a one-player game is hidden and stops
	/// colliding.
	/// </summary>
	public virtual void playerAppearance() {
		player = playerObj.Find("Player").gameObject;
		head = player.transform.Find("Armature/hips/spine/ribs/neck/head").gameObject;
		player.SetActive(isInGame);
		CC.enabled = isInGame;
	}


	/// <summary>
	/// Jump and landing flags last one frame. Nothing moves while the game is paused, so the pause
	/// menu keys do not drive the players.
	/// </summary>
	void Update() {
		if(!isInGame || Time.timeScale == 0) {
			return;
		}

		jumpSmall = jumpBig = false;
		landingSoft = landingHard = false;

		// A player who completed the level (at Level End or when the boss falls) celebrates.
		if(playerCompletedLevel && myState != PlayerState.KO) {
			myState = PlayerState.Victory;
		}

		readInput();
		facingDir();
		playerMovement();
		throwController();

		if(!CC.isGrounded) {
			// Leaves any moving platform once airborne.
			transform.parent = null;
		}
	}


	void readInput() {
		moveHor = 0;
		jumpDown = flyUp = crouch = crouchDown = throwDown = false;

		if(myState == PlayerState.KO || myState == PlayerState.Victory) {
			return;
		}

		if(myPlayerNumber == PlayerNumber.NPC) {
			moveHor = x;
		}
		else if(myPlayerNumber == PlayerNumber.Player1) {
			moveHor = (IC.P1xR ? 1 : 0) - (IC.P1xL ? 1 : 0);
			jumpDown = IC.jumpP1Down;
			flyUp = IC.jumpP1 || IC.P1up;
			crouch = IC.crouchP1;
			crouchDown = IC.crouchP1Down;
			throwDown = IC.attack1P1;
		}
		else {
			moveHor = (IC.P2xR ? 1 : 0) - (IC.P2xL ? 1 : 0);
			jumpDown = IC.jumpP2Down;
			flyUp = IC.jumpP2 || IC.P2up;
			crouch = IC.crouchP2;
			crouchDown = IC.crouchP2Down;
			throwDown = IC.attack1P2;
		}
	}


	void facingDir() {
		if(moveHor > 0) {
			isFacingLeft = false;
			isFacingRight = true;
		}
		else if(moveHor < 0) {
			isFacingRight = false;
			isFacingLeft = true;
		}

		Quaternion target = isFacingRight ? facingRightRot : Quaternion.Euler(0, 180, 0) * facingRightRot;
		playerObj.localRotation = Quaternion.Slerp(playerObj.localRotation, target, turnSpeed * Time.deltaTime);
	}


	/// <summary>
	/// The first jump leaves the ground, two more can follow in the air. The wind drifts a player
	/// against it: with windSlow 0.2 and bareMoveSpeed 5, -1 unit a second without input.
	/// </summary>
	void playerMovement() {
		bool wasGrounded = CC.isGrounded;

		isCrouching = wasGrounded && crouch;
		if(isCrouching) {
			moveHor = 0;
		}

		if(myState == PlayerState.KO || myState == PlayerState.Victory) {
			moveDir.x = 0;
		}
		else {
			moveDir.x = (moveHor - windX) * bareMoveSpeed;
		}

		if(wasGrounded) {
			numOfConsecutiveJumps = 0;
			forceDown = false;
			if(jumpDown) {
				moveDir.y = jumpSpeed;
				jumpSmall = true;
			}
		}
		else {
			if(jumpDown && numOfConsecutiveJumps < maxConsecutiveJumps) {
				numOfConsecutiveJumps++;
				moveDir.y = jumpSpeed;
				jumpBig = true;
			}
			else if(crouchDown && !forceDown) {
				forceDown = true;
				moveDir.y = -forceDownSpeed;
			}
		}

		if(myState == PlayerState.JetPack) {
			PAAP.enableJetpack();
			if(flyUp) {
				moveDir.y = jetPackSpeed;
			}
		}

		moveDir.y -= gravity * Time.deltaTime;
		float fallSpeed = moveDir.y;
		CC.Move(moveDir * Time.deltaTime);

		if(CC.isGrounded) {
			if(!wasGrounded) {
				if(fallSpeed < -hardLandingSpeed) {
					landingHard = true;
				}
				else {
					landingSoft = true;
				}
			}
			moveDir.y = 0;
		}
		else if(moveDir.y > 0 && CC.velocity.y <= 0) {
			// Rising but stopped: the head hit a ceiling.
			moveDir.y = 0;
			PAAP.playerHitParticles(true);
		}
	}


	/// <summary>
	/// A throw starts on the Throw press while standing and holding a boomerang (else a hammer);
	/// the weapon leaves the hand once the throw clip has played, and PAAP uses it up.
	/// </summary>
	void throwController() {
		if(myState == PlayerState.KO || myState == PlayerState.Victory) {
			throwBoomerang = throwHammer = false;
		}
		else if(throwBoomerang || throwHammer) {
			throwTime -= Time.deltaTime;
			if(throwTime <= 0) {
				if(throwBoomerang && numOfBoomerangs > 0) {
					PAAP.projectileBoomerang();
				}
				else if(throwHammer && numOfHammers > 0) {
					PAAP.projectileHammer();
				}
				throwBoomerang = throwHammer = false;
			}
		}
		else if(throwDown && !isCrouching) {
			if(numOfBoomerangs > 0) {
				throwBoomerang = true;
				throwTime = PAAP.boomerangThrowAnimLen;
			}
			else if(numOfHammers > 0) {
				throwHammer = true;
				throwTime = PAAP.hammerThrowAnimLen;
			}
		}
	}


	/// <summary>
	/// Every ten badges become one bonus, and no item count passes 9, so each count fits one HUD
	/// digit.
	/// </summary>
	public void convertBadgesEquip() {
		while(numOfBadges >= badgesPerBonus) {
			numOfBadges -= badgesPerBonus;
			bonusScore++;
		}
		numOfBoomerangs = Mathf.Clamp(numOfBoomerangs, 0, maxItems);
		numOfHammers = Mathf.Clamp(numOfHammers, 0, maxItems);
		numOfShields = Mathf.Clamp(numOfShields, 0, maxItems);
	}
}
