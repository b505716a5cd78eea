using UnityEngine;
using System.Collections;

// Require a character controller to be attached to the same game object
[System.Serializable]
[RequireComponent (typeof(CharacterController))]
[AddComponentMenu ("2D Platformer/Platformer Controller")]
public class PlatformerController : MonoBehaviour
{
	/// <summary>
	/// Statics are shared by every instance and are kept across scene loads.
	/// </summary>
	public static Vector3 PlayerVelocity;
	public static float playerSpeed;
	public bool canControl = true;
	public float colorShiftSpeed = 0.1f;
	public int explosionSize = 75;
	public GameObject aniModel;
	public float respawnTime;
	public float healthBleed = 0.1f;
	public GameObject splatBlob;
	public Rigidbody paintBlob;
	public float paintBlobSpeed;
	public float shootPenalty;
	public Material characterMat;
	
	//textures
	public Texture dblueTex;
	public Texture grnTex;
	public Texture lblueTex;
	public Texture oraTex;
	public Texture pinkTex;
	public Texture purpTex;
	public Texture redTex;
	public Texture yellowTex;
	
	//effects
	public GameObject runSplatObject;
	public GameObject wallSplatObject;
	public int wallSplatAmount = 5;
	public GameObject fallSplatObject;
	public int fallSplatterAmount = 5;
	public AudioClip throwSound;
	public AudioClip jumpSound;
	public AudioClip deathSound;
	public AudioClip spawnSound;
	
	public float throwInterval = 0.2f; // amount of time between each shot from the player
	public static float timerCounter;
	public static bool cleanUpBlob;//cleanup all the blobs in the new level
	public static UnityScript.Lang.Array blobs; //the array of blob prefabs

	
	private bool finishedSpawning = false; // for spawning of the hand
	public float spawnGrowRate = 0.25f; // growth rate of the players hand while spawning
	public float spawnDropRate = 0.5f; // drop rate of the hamd during spawning
	private float lastThrowTime; // the last time the player threw shot
	public static Color curColor; //the color that was randomly selected
	private Color prevColor; // the previous color of the splat, so as to differentiate the splat
	private Color subColor; // the subcolor of the explodee, to be used to change the subcolor
	
	public static bool playerDead = false; //check if hand is alive or dead
	public static bool fountainOff = false; //if the emmiter is off
	public static bool hasCollectible = false; //if the player has the collectible
	public float fountainDelay = 0.75f;
	private GameObject BGGui; //for the grab screen instance
	private Texture2D tex; //HACK used for checking for the existence of main camera's avatar
	private GameObject particle; //HACK for drawing the blobs/stains
	private UnityScript.Lang.Array primPlane; //used for destroying the primitive plane
	private Vector3 lastPosition; // last position of the player before it hits the wall
	private bool cleanUp = false; // destroys every blob and particle after respawn + screenshot process
	private GameObject spawnPoint;
	private bool wallJumpRight;
	private bool wallJumpLeft;
	public PlatformerControllerMovement movement;
	public PlatformerControllerJumping jump;
	private CharacterController controller;
	private Transform activePlatform;
	private Vector3 activeLocalPlatformPoint;
	private Vector3 activeGlobalPlatformPoint;
	private Vector3 lastPlatformVelocity;
	private bool areEmittersOn;

	public PlatformerController () {
		// Runs before Unity applies Inspector values, so this uses the field default of 0.2;
		// lastThrowTime + throwInterval is then 0, and the first shot is allowed as soon as
		// Time.time is above 0.
		lastThrowTime = -throwInterval;
	}
	
	public virtual void Awake () {
		primPlane = new UnityScript.Lang.Array();
		// Replaces the shared static list; blobs created before this instance's Awake are no
		// longer tracked.
		blobs = new UnityScript.Lang.Array();
		movement.direction = transform.TransformDirection (Vector3.forward); // Set direction to straight ahead
		controller = (CharacterController) GetComponent ( typeof(CharacterController) );
		spawnPoint = GameObject.FindGameObjectWithTag("Spawner"); // dedicated spawner, choose default
		BGGui = GameObject.FindGameObjectWithTag("Finish"); // An instance of the BG gui
		timerCounter = Time.deltaTime; // Set the counter
		
		
		//move the player out of frame before spawning
		// Growth in Update starts at once while the player sits at x = -100; Spawn moves it onto
		// the spawner only after fountainDelay.
		Vector3 temp = transform.position;
		temp.x = -100;
		transform.position = temp;
		StartCoroutine(Spawn()); // spawn the player
	}
	
	//The visual aspect of spawning
	public virtual IEnumerator Spawn() {
		if (MainMenuScript.playSound == true)
			AudioSource.PlayClipAtPoint(spawnSound, transform.position, 2f);
		// Control comes back only when the growth in Update reaches full size.
		canControl = false;
		finishedSpawning = false;
		
		//make the player size minimal, feels like the hand is just forming itself from splatting and growing
		Vector3 scale = gameObject.transform.localScale;
		scale.x = 0.01f;
		scale.y = 0.01f;
		scale.z = 0.01f;
		gameObject.transform.localScale = scale;
		
		//restart the momentum
		movement.verticalSpeed = movement.verticalSpeed * 0;
		movement.speed = movement.speed * 0;
		movement.inAirVelocity = Vector3.zero;
		movement.direction = new Vector3(0, 0, 1);
		
		//creates new random color for the player,
		//the color alters the explodee with respect to the player
		// assures that the color will be changed
		prevColor = curColor;
		// Rerolls until the colour differs from the last life's. On the first spawn curColor is
		// still all zero, including alpha, which matches no case in changeColor, so one call is
		// enough.
		while(prevColor == curColor)
			changeColor();
		
		animation.Play("idle");
		
		yield return new WaitForSeconds(fountainDelay);
		
		//clean up
		playerDead = false; // resets the player dead state
		fountainOff = false; // turns back on the package
		hasCollectible = false;
		
		// The spawner was found by tag in Awake; an object tagged "Spawner" must exist.
		transform.position = spawnPoint.transform.position; // spawn the player
	}

	public virtual void OnGUI () {
	}
	
	//various mechanics for player, only needed to attach on player, not at the level editor
	public virtual void createExplosion(int size) {
		Vector3 pos = lastPosition;
		for (int i = 0; i < size; i++) {
			GameObject g = (GameObject) Instantiate(splatBlob, new Vector3(transform.position.x, pos.y, 0), Quaternion.identity);
			blobs.Add(g); //adds the new blob
		}
	}
	
	//This is for colored trails
	public virtual void runSplatter(int splashSize) {
		for (int i = 0; i < splashSize; i++) {
			GameObject g = (GameObject) Instantiate(runSplatObject, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
			blobs.Add(g); //adds the new particle blob for the DS shot
		}
	}
	
	//same as the runsplatter, but only for landing after a jump
	public virtual void fallSplatter(int splashSize) {
		for (int i = 0; i < splashSize; i++) {
			GameObject g = (GameObject) Instantiate(fallSplatObject, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
			blobs.Add(g); //adds the new particle blob for the DS shot
		}
	}
	
	//for the colored wall trail
	public virtual void wallSplatter(int splashSize) {
		for (int i = 0; i < splashSize; i++) {
			GameObject g = (GameObject) Instantiate(wallSplatObject, new Vector3(transform.position.x, transform.position.y, 0), Quaternion.identity);
			blobs.Add(g); //adds the new particle blob for the DS shot
		}
	}
	
	public virtual IEnumerator OnDeath() {
		if (MainMenuScript.playSound == true)
			AudioSource.PlayClipAtPoint(deathSound, transform.position, 2f);
		
		MainMenuScript.levelDeathCount ++;
		// The explosion must run before the move to x = -100 below, because it takes x from the
		// current position; y comes from lastPosition, which the last Update recorded.
		createExplosion(explosionSize);
		fountainOff = true; // turns off the emitter on death
		Vector3 temp = transform.position;
		temp.x = -100;
		transform.position = temp;
		canControl = false;
		// The total delay from death to screenshot is respawnTime; e.g. 3 gives 2 s, then
		// playerDead, then 1 s more. Values below 1 break this split.
		yield return new WaitForSeconds(respawnTime - 1);
		playerDead = true;
		finishedSpawning = false;
		yield return new WaitForSeconds(1);
		// RequireReceiver reports an error if nothing on the object tagged "Finish" handles
		// TakeScreen.
		BGGui.gameObject.SendMessage("TakeScreen", SendMessageOptions.RequireReceiver); // Takes Screenshot
		// Update picks this up and calls wipeAndClean, which respawns only because playerDead was
		// already set above.
		cleanUp = true; //cleanup
	}
	
	
	public virtual void UpdateSmoothedMovementDirection () {
		//Getting Input from Horizontal Axis
		float h = Input.GetAxisRaw ("Horizontal");
		
		// cancel everything if it touches wall
		if(wallJumpRight || wallJumpLeft) //Cancel movement if wall bouncing
			return;
		
		//cancel running if cannot control
		if (!canControl)
			h = 0;
		
		if (controller.isGrounded){
			
			//consider as moving when there is input
			if (Mathf.Abs(h) > 0.5f)
				if (h > 0){
					
					//If you're moving the right key (accelerating with the speed when the character is on the groud)
					movement.speed = movement.speed + (movement.runSpeed * movement.groundSpeedSmoothing * Time.deltaTime);}
				else
					movement.speed = movement.speed - (movement.runSpeed * movement.groundSpeedSmoothing * Time.deltaTime);
				else
					movement.speed = movement.speed * movement.floorFriction; //floor friction
				// Indentation aside, this runs on every grounded frame whatever the input, since
				// the else above pairs with the input test.
				movement.hangTime = 0;
		}
			
		//when he is in the air, no falling movement
		else {
		    movement.hangTime += Time.deltaTime;
			if (Mathf.Abs(h) > 0.5f)
				if (h > 0){
					movement.speed = movement.speed + (movement.airSpeed * movement.airSpeedSmoothing * Time.deltaTime);}
				else
					movement.speed = movement.speed - (movement.airSpeed * movement.airSpeedSmoothing * Time.deltaTime);
			
			//refraining the air movement, only to be used when not pressing a button
			else{
				movement.speed = movement.speed * movement.airFriction; //friction to slow down the player gradually
				// Applied per frame, so it depends on frame rate; at 60 frames this leaves about
				// 0.55 of the value after one second.
				movement.inAirVelocity.x = movement.inAirVelocity.x * 0.99f; //imitates air resistance that gradually deacelerates the player after jumping
			}
		}
	}
	
	public virtual void FixedUpdate () {
		Vector3 temp = transform.position;
		temp.z = 0;
		// Pins the player to z = 0 on every physics step.
		transform.position = temp;
	}
	
	//used for the player jump mechanics
	public virtual void ApplyJumping () {
		if (!(jump.lastTime + jump.repeatTime <= Time.time))
			return;
		// allow walls to add momentum
		if (wallJumpRight || wallJumpLeft) {
			if (MainMenuScript.playSound == true)
				AudioSource.PlayClipAtPoint(jumpSound, transform.position, 2f);
			// Runs once per wall jump, because Update clears both flags later in the same frame.
			movement.verticalSpeed = CalculateJumpVerticalSpeed (jump.wallJumpHeight);
			
		}
		
		// Jump
		// only jump when you are on the ground, if you already jumped you can only jump one more on tthe air
		if (jump.bCanJump && Input.GetButton("Jump") && !wallJumpRight && !wallJumpLeft) {
			jump.bCanJump = false;
			
			// Jump buffering: the jump, its sound and its animation fire only if the press was
			// within jump.timeout. bCanJump is spent above even when this test fails.
			if (jump.enabled && Time.time < jump.lastButtonTime + jump.timeout)//pressed jump a while ago
			{
				animation.Play("jump");
				if (MainMenuScript.playSound == true)
					AudioSource.PlayClipAtPoint(jumpSound, transform.position, 2f);
				movement.verticalSpeed = CalculateJumpVerticalSpeed (jump.height);
				movement.inAirVelocity = lastPlatformVelocity;
				// SendMessage reaches DidJump on this object at once, which sets lastButtonTime to
				// -10, so the double-jump test below fails this same frame and a double jump needs
				// a fresh press.
				SendMessage ("DidJump", SendMessageOptions.DontRequireReceiver);
			}
		}
		// A double jump needs a press within jump.timeout; it does not call DidJump, so
		// bCanDoubleJump alone stops it repeating until the next grounded frame.
		if (jump.doubleJump && jump.bCanDoubleJump && jump.enabled && Time.time < jump.lastButtonTime + jump.timeout) {
			jump.bCanDoubleJump = false;
			animation.Play("jump");
			if (MainMenuScript.playSound == true)
				AudioSource.PlayClipAtPoint(jumpSound, transform.position, 2f);
			movement.verticalSpeed = CalculateJumpVerticalSpeed (jump.doubleJumpHeight);
			SendMessage ("DidDoubleJump", SendMessageOptions.DontRequireReceiver);
		}
	}
	
	//used to apply gravity to the sprite
	public virtual void ApplyGravity ()
	{
		bool jumpButton = Input.GetButton("Jump");
		
		if (!canControl)
			jumpButton = false;
		
		// When we reach the apex of the jump we send out a message
		if (jump.jumping && !jump.reachedApex && movement.verticalSpeed <= 0) 
		{
			jump.reachedApex = true;
			SendMessage("DidJumpReachApex", SendMessageOptions.DontRequireReceiver);
		}
			
		// Check the current jumpStyle (should players smash their heads or get caught on soft edges?)
		if (jump.jumping && movement.verticalSpeed > 0 && jumpButton && transform.position.y < jump.lastStartHeight + jump.extraHeight && !IsTouchingCeiling() && jump.bCanDoubleJump)
		{
			return;
		}

		if (controller.isGrounded)
			movement.verticalSpeed = -movement.gravity * Time.deltaTime;
		else {
			movement.verticalSpeed -= movement.gravity * Time.deltaTime; //gradually reduce the speed of the player as the sprite a jump is not based on time but amount to jump
		}
		// maxFallSpeed is lowered by wall slides and restored by OnTriggerStay and ceiling hits.
		movement.verticalSpeed = Mathf.Max (movement.verticalSpeed, -movement.maxFallSpeed);
	}
	
	public virtual float CalculateJumpVerticalSpeed (float targetJumpHeight) //calculate the total height of the jump/
	{
		// From the jump height and gravity we deduce the upwards speed 
		// for the character to reach at the apex.
		return Mathf.Sqrt (2 * targetJumpHeight * movement.gravity);
	}	
	
	public virtual void DidJump () //how high the player can jump, also used as a limit when players bounce themselves
	{
		jump.bCanJump = false;
		jump.jumping = true;
		jump.reachedApex = false;
		jump.lastTime = Time.time;
		jump.lastStartHeight = transform.position.y;
		// Uses up the buffered press so it cannot trigger another jump.
		jump.lastButtonTime = -10;
	}
	
	
	
	public virtual void UpdateEffects () //trigger to use emitter
	{
		bool wasEmittering = areEmittersOn;
		// Emitters are on only while rising in a jump; they are touched only when this state
		// changes.
		areEmittersOn = (jump.jumping && movement.verticalSpeed > 0);
		
		if (wasEmittering != areEmittersOn) {
			Component[] em = GetComponentsInChildren ( typeof(ParticleEmitter) );
			for (int i = 0, l = em.Length; i < l; i++)
				((ParticleEmitter) em[i]).emit = areEmittersOn;
		}
	}

	public virtual void Update () 
	{
		if (!MainMenuScript.drawPauseMenu) { // derived from a function check to pause the game

			//spawn the paint blob 
			if (!finishedSpawning) 
			{
				//make the avatar/player grow back to size in the spawn
				Vector3 scale = gameObject.transform.localScale;
				scale.x += spawnGrowRate * Time.deltaTime;
				scale.y += spawnGrowRate * Time.deltaTime;
				scale.z += spawnGrowRate * Time.deltaTime;
				gameObject.transform.localScale = scale;
				//slight move down the hand so that it does not appear to grow out of nowhere, as if forming itself as it comes out of the spawning 
				Vector3 pos = gameObject.transform.position;
				pos.y -= spawnDropRate * Time.deltaTime;
				gameObject.transform.position = pos;
				//check for enlargement point
				if (gameObject.transform.localScale.x >= 1.0f || gameObject.transform.localScale.y >= 1.0f || gameObject.transform.localScale.z >= 1.0f) {
					scale = gameObject.transform.localScale;
					scale.x = 1.0f;
					scale.y = 1.0f;
					scale.z = 1.0f;
					gameObject.transform.localScale = scale;
					
					canControl = true;
					finishedSpawning = true;
					hasCollectible = false;
				}
			}
			else {
				if (Mathf.Abs(movement.speed) > 5 && controller.isGrounded) //plays move lefr/right animation
					animation.CrossFade("walk");
				else if (controller.isGrounded) //plays idle animation
					animation.CrossFade("idle");
				else
					animation.Stop(); //do not play any animation if jumping
				
				if (Input.GetButtonDown ("Jump") && canControl)
					jump.lastButtonTime = Time.time;

				//these are used for directional shooting, but it does not work
		        if (Input.GetKey (KeyCode.UpArrow) ||
					Input.GetKey (KeyCode.DownArrow) ||
					Input.GetKey (KeyCode.LeftArrow) ||
					Input.GetKey (KeyCode.RightArrow) ||
					Input.GetKey (KeyCode.JoystickButton0) ||
					Input.GetKey (KeyCode.JoystickButton1) ||
					Input.GetKey (KeyCode.JoystickButton2) ||
					Input.GetKey (KeyCode.JoystickButton3))
					
					if (lastThrowTime + throwInterval < Time.time) {
						animation.Play("shoot");
						if (MainMenuScript.playSound == true && canControl == true)
							AudioSource.PlayClipAtPoint(throwSound, transform.position, 2f);
						Instantiate(paintBlob, new Vector3(transform.position.x, transform.position.y + 0.7f, 0), transform.rotation);
						lastThrowTime = Time.time;
					}
							
				// Order matters: ApplyJumping runs after ApplyGravity, so a jump's vertical speed
				// replaces the gravity value for this frame.
				UpdateSmoothedMovementDirection ();
				ApplyGravity ();
				ApplyJumping ();
				
				// wall sliding momentums
				if (wallJumpRight) // sliding right wall
				{
					wallSplatter(wallSplatAmount);
					// A one-frame horizontal push, away from the wall.
					movement.speed = movement.speed + jump.wallJumpSpeed ;
					wallJumpRight = false;
				}
				if(wallJumpLeft) // sliding left wall
				{
					wallSplatter(wallSplatAmount);
					movement.speed = movement.speed - jump.wallJumpSpeed ;
					wallJumpLeft = false;
				}
	
				// Save lastPosition for velocity calculation.
				if (activePlatform != null) {
					Vector3 newGlobalPlatformPoint = activePlatform.TransformPoint(activeLocalPlatformPoint);
					Vector3 moveDistance = (newGlobalPlatformPoint - activeGlobalPlatformPoint);
					transform.position = transform.position + moveDistance;
					lastPlatformVelocity = (newGlobalPlatformPoint - activeGlobalPlatformPoint) / Time.deltaTime;
				} else {
					lastPlatformVelocity = Vector3.zero;
				}
				// Cleared before Move so that only a platform landed on during this frame's Move,
				// through OnControllerColliderHit, carries the player next frame.
				activePlatform = null;
				lastPosition = transform.position;
				
				if(movement.speed > movement.maxXSpeed)
					 movement.speed = movement.maxXSpeed;
				if(movement.speed < -movement.maxXSpeed)
					 movement.speed = -movement.maxXSpeed;
				
				Vector3 otherMove = new Vector3(movement.speed, 0, 0) + new Vector3(0, movement.verticalSpeed, 0) + movement.inAirVelocity;
				otherMove *= Time.deltaTime;
					
				// Move the controller
				movement.collisionFlags = controller.Move(otherMove);
				
				// Calculate actual motion
				movement.velocity = (transform.position - lastPosition) / Time.deltaTime;	
				
				// Moving platforms support
				if (activePlatform != null) {
					activeGlobalPlatformPoint = transform.position;
					activeLocalPlatformPoint = activePlatform.InverseTransformPoint(transform.position);
				}
				
				// orient the player depending on their heading
				if (movement.speed > 0) //Running Right
				{
					movement.direction.x = 0; //I DONT WANT HIM TO FLIP TO GO LEFT, Updated for level editor
					movement.direction.z = 1;
				}
				else if (movement.speed < 0)
				{
					movement.direction.x = 1; //I DONT WANT HIM TO FLIP TO GO RIGHT, Updated for level editor
					movement.direction.z = 0; //WILL DO IT AN OTHER WAY AROUND, RIGHT IS Z
				}
				
				//creates running particles
				if (Mathf.Abs(movement.speed) > 2 && controller.isGrounded)
					runSplatter(1);
				
				// Keeps LookRotation from getting a near-zero vector.
				if (movement.direction.sqrMagnitude > 0.01f) //I DONT WANT HIM TO FLIP THIS TO GO LEFT, I WANT HIM TO FACE LEFT AND TRIGGER OTHER ANIMATIONS
					transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation(movement.direction), Time.deltaTime * movement.rotationSmoothing);

				
				if (controller.isGrounded)
				{
					movement.inAirVelocity = Vector3.zero;
					// Jump and double jump are restored only on ground contact; a wall bounce
					// clears both.
					jump.bCanJump = true;
					jump.bCanDoubleJump = true;
					
					if (jump.jumping) 
					{
						jump.jumping = false;
						fallSplatter(fallSplatterAmount);
						// Landing keeps a fifth of the run speed; e.g. 10 becomes 2.
						movement.speed = 0.2f * movement.speed;
						
						SendMessage("DidLand", SendMessageOptions.DontRequireReceiver);
	
						Vector3 mh = movement.direction * movement.speed + movement.inAirVelocity;
						if (mh.sqrMagnitude > 0.01f)
							movement.direction = mh.normalized;
					}
				}
				
				// Update the special effects
				UpdateEffects ();
				
				PlayerVelocity = movement.velocity;

				// Set only by OnDeath after the screenshot.
				if (cleanUp) { //used for cleaning up the mess,
					wipeAndClean();
				}
				
				timerCounter += Time.deltaTime;
			}
		}
	}
	
	public virtual void wipeAndClean(){
		//destory blood
		for (int i = 0; i < blobs.length; i ++) {
			Object.Destroy((Object) blobs[i]);
		}
		blobs.clear();
		for (int k = 0; k < primPlane.length; k ++) {
			Object.Destroy((Object) primPlane[k]);
		}
		primPlane.clear();
		
		// Respawn only after a death; the blobs are destroyed either way.
		if (playerDead) //respawn
			StartCoroutine(Spawn());
		cleanUp = false;
	}

	public virtual void OnTriggerStay (Collider hit) {
		movement.maxFallSpeed = movement.tmaxFallSpeed;
	}
	
	// compare these collisions when colliding with an object
	public virtual void OnControllerColliderHit (ControllerColliderHit hit) {
		// Moving upward into a collider counts as a ceiling hit.
		if (hit.moveDirection.y > 0.01f) 
		{
			//when hit block, diasable wall jumping for the player
			wallJumpRight = false;
			wallJumpLeft = false;
			if(hit.gameObject.tag == "Cube"){ 
				
				
				//they bounce back to their jump, they cant carry the same momentum when hitting a cube with their ceeiling
				movement.inAirVelocity = movement.inAirVelocity * 0;
				movement.verticalSpeed = movement.ceilingDropSpeed;  //this slows the downward movement of the lick character, after hitting the cube with the ceeiling, to allow players to explode several cubes.
				movement.maxFallSpeed = movement.tmaxFallSpeed; //So that the slowed down fall speed wont mess up with the actual terminal speed gravity.
				
				//change colors of purple cubes
				if (hit.gameObject.renderer.material.color.r > curColor.r) //change red
				{
					Color red = hit.gameObject.renderer.material.color;
					red.r = hit.gameObject.renderer.material.color.r - colorShiftSpeed * Time.deltaTime; //change the color over time
	
					hit.gameObject.renderer.material.color = red;
				}
				else if(hit.gameObject.renderer.material.color.r < curColor.r) {
					Color red = hit.gameObject.renderer.material.color;
					red.r = hit.gameObject.renderer.material.color.r + colorShiftSpeed * Time.deltaTime;
					hit.gameObject.renderer.material.color = red;
				}
				//change cube color to green
				if (hit.gameObject.renderer.material.color.g > curColor.g)
				{
					Color green = hit.gameObject.renderer.material.color;
					green.g = hit.gameObject.renderer.material.color.g - colorShiftSpeed * Time.deltaTime;
		
					hit.gameObject.renderer.material.color = green;
				}
				else if (hit.gameObject.renderer.material.color.g < curColor.g) {
					Color green = hit.gameObject.renderer.material.color;
					green.g = hit.gameObject.renderer.material.color.g + colorShiftSpeed * Time.deltaTime;
		
					hit.gameObject.renderer.material.color = green;
				}
				//change cube color to blue
				if (hit.gameObject.renderer.material.color.b > curColor.b)
				{
					Color blue = hit.gameObject.renderer.material.color;
					blue.b = hit.gameObject.renderer.material.color.b - colorShiftSpeed * Time.deltaTime;
		
					hit.gameObject.renderer.material.color = blue;
				}
				else if (hit.gameObject.renderer.material.color.b < curColor.b) {
					Color blue = hit.gameObject.renderer.material.color;
					blue.b = hit.gameObject.renderer.material.color.b + colorShiftSpeed * Time.deltaTime;
		
					hit.gameObject.renderer.material.color = blue;
				}
			}
			return;
		}	
	
		
		// check what it stepped on				
		if (hit.moveDirection.y < -0.9f && hit.normal.y > 0.9f) 
		{
			//when hit block, diasable wall jumping for the player
			wallJumpRight = false;
			wallJumpLeft = false;
			// Remember the transform we are standing on
			activePlatform = hit.collider.transform;
			
			if(hit.gameObject.tag == "Cube"){
				movement.inAirVelocity = movement.inAirVelocity * 0;
				//change cube colors
				if (hit.gameObject.renderer.material.color.r > curColor.r) //change red
				{
					Color red = hit.gameObject.renderer.material.color;
					red.r = hit.gameObject.renderer.material.color.r - colorShiftSpeed * Time.deltaTime; //change the color over time
		
					hit.gameObject.renderer.material.color = red;
				}
				else if(hit.gameObject.renderer.material.color.r < curColor.r) {
					Color red = hit.gameObject.renderer.material.color;
					red.r = hit.gameObject.renderer.material.color.r + colorShiftSpeed * Time.deltaTime;
					hit.gameObject.renderer.material.color = red;
				}
				//change cube color to green
				if (hit.gameObject.renderer.material.color.g > curColor.g)
				{
					Color green = hit.gameObject.renderer.material.color;
					green.g = hit.gameObject.renderer.material.color.g - colorShiftSpeed * Time.deltaTime;
			
					hit.gameObject.renderer.material.color = green;
				}
				else if (hit.gameObject.renderer.material.color.g < curColor.g) {
					Color green = hit.gameObject.renderer.material.color;
					green.g = hit.gameObject.renderer.material.color.g + colorShiftSpeed * Time.deltaTime;
			
					hit.gameObject.renderer.material.color = green;
				}
				//change cube color to blue
				if (hit.gameObject.renderer.material.color.b > curColor.b)
				{
					Color blue = hit.gameObject.renderer.material.color;
					blue.b = hit.gameObject.renderer.material.color.b - colorShiftSpeed * Time.deltaTime;
			
					hit.gameObject.renderer.material.color = blue;
				}
				else if (hit.gameObject.renderer.material.color.b < curColor.b) {
					Color blue = hit.gameObject.renderer.material.color;
					blue.b = hit.gameObject.renderer.material.color.b + colorShiftSpeed * Time.deltaTime;
			
					hit.gameObject.renderer.material.color = blue;
				}
			}
			return;
		}
		
		//wall slide for sliding
		if (hit.normal.y <= 0.9f || hit.moveDirection.y >= -0.9f)
		{
			if(hit.gameObject.tag == "Cube"){ //wall slide on the side of cube
				movement.speed = movement.speed * 0.9f;
				movement.inAirVelocity = movement.inAirVelocity * 0.9f;
				// Caps the fall speed while sliding; ceiling hits and OnTriggerStay put
				// tmaxFallSpeed back.
				movement.maxFallSpeed = movement.wallSlideSpeed;
				
				//change cube colors
				if (hit.gameObject.renderer.material.color.r > curColor.r) //change red
				{
					Color red = hit.gameObject.renderer.material.color;
					red.r = hit.gameObject.renderer.material.color.r - colorShiftSpeed * Time.deltaTime; //change the color over time
		
					hit.gameObject.renderer.material.color = red;
				}
				else if(hit.gameObject.renderer.material.color.r < curColor.r) {
					Color red = hit.gameObject.renderer.material.color;
					red.r = hit.gameObject.renderer.material.color.r + colorShiftSpeed * Time.deltaTime;
					hit.gameObject.renderer.material.color = red;
				}
				//change cube color to green
				if (hit.gameObject.renderer.material.color.g > curColor.g)
				{
					Color green = hit.gameObject.renderer.material.color;
					green.g = hit.gameObject.renderer.material.color.g - colorShiftSpeed * Time.deltaTime;
			
					hit.gameObject.renderer.material.color = green;
				}
				else if (hit.gameObject.renderer.material.color.g < curColor.g) {
					Color green = hit.gameObject.renderer.material.color;
					green.g = hit.gameObject.renderer.material.color.g + colorShiftSpeed * Time.deltaTime;
			
					hit.gameObject.renderer.material.color = green;
				}
				//change cube color to blue
				if (hit.gameObject.renderer.material.color.b > curColor.b)
				{
					Color blue = hit.gameObject.renderer.material.color;
					blue.b = hit.gameObject.renderer.material.color.b - colorShiftSpeed * Time.deltaTime;
			
					hit.gameObject.renderer.material.color = blue;
				}
				else if (hit.gameObject.renderer.material.color.b < curColor.b) {
					Color blue = hit.gameObject.renderer.material.color;
					blue.b = hit.gameObject.renderer.material.color.b + colorShiftSpeed * Time.deltaTime;
			
					hit.gameObject.renderer.material.color = blue;
				}
			
				//for wall bounces
				if (Input.GetButtonDown("Jump") && canControl)
				{
					jump.lastButtonTime = Time.time;
					// moveDirection.x < 0 means the player pushed left into the wall, so the
					// bounce goes right; clearing both jump flags keeps ApplyJumping from doing a
					// normal jump as well.
					if (hit.moveDirection.x < 0 && !controller.isGrounded) { //bounces to the right
						//stop the normal jump
						jump.bCanJump = false;
						jump.bCanDoubleJump = false;
						wallJumpRight = true;
						wallJumpLeft = false;
					}
					if (hit.moveDirection.x > 0 && !controller.isGrounded) { //bounces to the left
						jump.bCanJump = false;
						jump.bCanDoubleJump = false;
						wallJumpLeft = true;
						wallJumpRight = false;
					}
				}
			}
		}
	}

	public virtual float GetSpeed () {
		return movement.speed;
	}

	public virtual Vector3 GetVelocity () {
		return movement.velocity;
	}

	public virtual bool IsMoving () {
		return movement.isMoving;
	}
		
	public virtual bool IsJumping () {
		return jump.jumping;
	}
	
	public virtual bool IsTouchingCeiling () {
		// CollisionFlags is a bit mask, so this tests the CollidedAbove bit from the last Move.
		return (movement.collisionFlags & CollisionFlags.CollidedAbove) != 0; //if it hits the ceiling
	}	
	
	public virtual Vector3 GetDirection () {
		return movement.direction;
	}

	public virtual float GetHangTime () {
		return movement.hangTime;
	}
	
	public virtual void Reset () {
		// Unity calls Reset when the component is added or reset in the editor, so the object gets
		// the "Player" tag.
		gameObject.tag = "Player";
	}
	 
	//if game is finished, do not select color
	public virtual void SetControllable (bool controllable){
		canControl = controllable;
	}
	
	//random color for the player to grant
	public virtual void changeColor () {
		// Random.Range with floats includes both ends, so the floor gives 0 to 7; 7 comes only
		// from values of 7.0 to 7.9, about 0.9 of 7.9, against 1 of 7.9 for each other case.
		int randColor = Mathf.FloorToInt(Random.Range(0,7.90f));
		switch (randColor){
			case 0: //red
				// Explodee.trailColor is set to the same colour on every pick.
				curColor = Explodee.trailColor = new Color (1f, 0.2f, 0);
				characterMat.mainTexture = redTex;
				break;
			case 1: //blue
				curColor = Explodee.trailColor = new Color (0, 0.26f, 1f);
				characterMat.mainTexture = dblueTex;
				break;
			case 2: //green
				curColor = Explodee.trailColor = new Color (0, 1f, 0.07f);
				characterMat.mainTexture = grnTex;
				break;
			case 3: //light blue
				curColor = Explodee.trailColor = new Color (0, 1f, 0.73f);
				characterMat.mainTexture = lblueTex;
				break;
			case 4: //yellow
				curColor = Explodee.trailColor = new Color (1f, 0.92f, 0);
				characterMat.mainTexture = yellowTex;
				break;
			case 5: //pink
				curColor = Explodee.trailColor = new Color (1f, 0, 0.93f);
				characterMat.mainTexture = pinkTex;
				break;
			case 6: //orange
				curColor = Explodee.trailColor = new Color (1f, 0.44f, 0);
				characterMat.mainTexture = oraTex;
				break;
			case 7: //purple
				curColor = Explodee.trailColor = new Color (0.52f, 0, 1f);
				characterMat.mainTexture = purpTex;
				break;
		}
		// Complement of the player colour; e.g. red (1, 0.2, 0) gives (0, 0.8, 1).
		subColor = new Color(1f - curColor.r, 1f - curColor.g, 1f - curColor.b);
	}
	
	public virtual void Main () {
		
	}
}
