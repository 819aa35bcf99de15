/*
 * Runs the player in a stage with a single enemy named fatvillen. Start restores health, score and
 * elapsed seconds from PlayerPrefs. UI callbacks set input state: startMoving sets hinput,
 * playerJump and playAnimation set jump and attack flags. FixedUpdate applies that state to the
 * Rigidbody2D. OnTriggerEnter2D dispatches on the other object's name or tag to change health,
 * animator parameters, sounds and physics, and it starts coroutines that load other scenes after a
 * delay. After the enemy dies, isrightEnemydied widens the movement clamp, and from then on every
 * Update saves the time and score and starts another delayed load of "congratulation".
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class PlayerFourFirstStage : MonoBehaviour
{

	private Animator anim;
	private Rigidbody2D playerRigidBody;
	/// <summary>
	/// Set only when rightEnemyHealth reaches 0. It switches the position clamp, starts the
	/// end-of-level save and load in Update, and allows the levelfinish save.
	/// </summary>
	private bool isrightEnemydied;
	private int leftcount;
	private int rightcount;
	private Animator leftAnimator;
	private Animator rightAnimator;
	private float hinput;
	public AudioManager am;
	private GameObject fatvillen;
	/// <summary>
	/// Set by playAnimation and cleared by a landed hit or by playAnimation(0). It decides whether
	/// touching fatvillen hurts the enemy or the player.
	/// </summary>
	private  bool isPlayerAttacking;
	[SerializeField]
	private Image HealthBarImage;
	[SerializeField]
	private float currentPlayerHealth;
	[SerializeField]
	private int maxPlayerHealth;
	private Animator leftcreaterAnimator;
	private Animator rightcreaterAnimator;
	private Animator fatVillenAnimator;
	private bool isFatVillenPlaying;
	public Sprite pauseImage;
	public Sprite playImage;
	private Image playPauseButton;
	[SerializeField]
	private Transform[] groundPoint;

	[SerializeField]
	private float groundRadious;
	
	[SerializeField]
	private LayerMask whatIsGround;
	
	private bool isGrounded;

	/// <summary>
	/// Request that lasts one physics step: JumpControlling sets it, and resetValues clears it at
	/// the end of every FixedUpdate.
	/// </summary>
	private bool jump;
	
	[SerializeField]
	private float jumpForce;

	private Animator rightCoinAnimator;

	private GameObject coinRight;

	private Text ScoreText;

	private int score;
	/// <summary>
	/// True while IdleStatePlayer is waiting, so repeated attacks do not stack resets.
	/// </summary>
	private bool isCoroutineRunning;
	private bool isPlayerNearToRight;
	private bool isPlayerNearToLeft;
	private GameObject Player;
	private bool isGamePaused;
	/// <summary>
	/// Stays true for the 1.3 s JumpControlling window and blocks a new jump.
	/// </summary>
	private bool isPlayerJump;

	private float secondsCount;
	private string gamePlayedTime;
	private Text timeShowerText;
	private GameObject fatVillenBeforeDied;
	private GameObject fatvillenDied;
	private bool isPlayerLeftFacing;
	private bool isPlayerRightFacing;
	/// <summary>
	/// Mutes footsteps from a jump press until a "walkforstanding" trigger clears it.
	/// </summary>
	private bool isPlayerJumpedForFlyStopMusic;
	/// <summary>
	/// Once the fatvillenpause trigger sets this, resuming from pause no longer restarts the hit
	/// sound.
	/// </summary>
	private bool isEnemyOnPauseStage;
	/// <summary>
	/// Horizontal velocity per unit of input; dangerwholedetector sets it to 0.
	/// </summary>
	private float speed = 5f;
	/// <summary>
	/// At 3 the enemy is respawned and, 2 s later, reset to 2. So 6 hits reach 3 and 2 more reach
	/// 0.
	/// </summary>
	private int rightEnemyHealth = 9;

	void Awake(){
		
	}

	void Start() {
		AdsAddDestroy.destroyAds ();


		anim = GetComponent<Animator> ();

		// Component shortcut property for the attached Rigidbody2D.
		playerRigidBody = rigidbody2D;
		

		fatvillen = GameObject.Find ("fatvillen");

		leftcreaterAnimator = GameObject.Find ("Createrleft").GetComponent<Animator> ();
		rightcreaterAnimator = GameObject.Find ("Createrright").GetComponent<Animator> ();
		fatVillenAnimator = GameObject.Find ("fatvillen").GetComponent<Animator> ();



		coinRight = GameObject.Find ("fivetcoin");
		fatvillen = GameObject.Find ("fatvillen");
		
		// PlayerPrefs.GetFloat returns 0 when the key is absent, so the health bar starts empty in
		// that case.
		currentPlayerHealth = PlayerPrefs.GetFloat ("levelsixhealth");
		score = PlayerPrefs.GetInt ("levelsixscore"); 
		
		
		rightCoinAnimator = GameObject.Find ("fivetcoin").GetComponent<Animator> ();
		
		// GameObject.Find does not return inactive objects, so every lookup above must run before
		// these objects are deactivated.
		fatvillen.SetActive (false);
		coinRight.SetActive (false);
		Player = GameObject.Find ("Player");
		
		ScoreText = GameObject.Find ("Score").GetComponent<Text> ();
		playPauseButton = GameObject.Find ("PlayPause").GetComponent<Image> ();
		timeShowerText = GameObject.Find ("timeshower").GetComponent<Text> ();
		// The timer continues from the stored seconds instead of starting at zero.
		secondsCount = PlayerPrefs.GetFloat ("secondcount");
		
		fatVillenBeforeDied = GameObject.Find ("fatvillenbeforedied");
		fatvillenDied = GameObject.Find ("fatvillendied");


		am.jungleNightSound.Play ();
		fatVillenBeforeDied.SetActive (false);
		fatvillenDied.SetActive (false);
		
		playPauseButton.sprite = pauseImage;
		
		// With a score of 0 the Score text keeps its scene value.
		if (score != 0) {
			ScoreText.text = string.Empty + score;
		}
	}




	void Update ()
	{
		// currentPlayerHealth is a float, so this is float division: 50 / 100 gives 0.5.
		HealthBarImage.fillAmount = currentPlayerHealth / maxPlayerHealth;
		
		Vector3 spriteExtend = renderer.bounds.size;
		float distanceZ = (transform.position - Camera.main.transform.position).z;
		// Viewport x 0 and 1, converted at the player's depth, are inset by half the sprite width
		// so the sprite stays fully on screen.
		float leftBorder = Camera.main.ViewportToWorldPoint (new Vector3 (0, 0, distanceZ)).x + spriteExtend.x / 2;
		float rightBorder = Camera.main.ViewportToWorldPoint (new Vector3 (1, 0, distanceZ)).x - spriteExtend.x/2;
		
		float borderTop = Camera.main.ViewportToWorldPoint (new Vector3 (0, 1, distanceZ)).y - spriteExtend.y / 2;
		
		if (!isrightEnemydied) {

			// While the enemy lives, the right edge is pulled in another 1.5 units. Vertical
			// position is kept between -10 and the top of the view.
			transform.position = new Vector3 (Mathf.Clamp (transform.position.x, leftBorder, rightBorder - 1.5f), Mathf.Clamp (transform.position.y, -10, borderTop), transform.position.z);
		}

		if (isrightEnemydied) {
			transform.position = new Vector3 (Mathf.Clamp (transform.position.x, -7, 10), Mathf.Clamp (transform.position.y, -10, borderTop), transform.position.z);
		}

		if(Input.GetKeyDown(KeyCode.Escape)){
			
			// Resets the time scale in case the game is paused, since gamePlayPause sets it to 0.
			Time.timeScale = 1;
			Application.LoadLevel ("MenuScreen");
		}

		UpdateTimerUI ();

		// Runs on every frame after the enemy dies, each time saving and starting another 1 s
		// delayed load.
		if (isrightEnemydied) {
			PlayerPrefs.SetString ("gameplayedtime", gamePlayedTime);
			PlayerPrefs.SetInt ("DiedScore", score);
			StartCoroutine (LoadDelayLevelCongratulationScreen ("congratulation", 1f));
			
		}
	

		}
	
	
	IEnumerator LoadLevel(String name, float delay)
	{
		yield return new WaitForSeconds(delay);
		
		Application.LoadLevel (name);
	}

	/// <summary>
	/// Movement uses isGrounded from the previous step, then the value is recomputed, then jump is
	/// cleared. A jump request that arrives while not grounded is therefore dropped.
	/// </summary>
	void FixedUpdate() {
		playerMovement (hinput);
		isGrounded = IsGround ();
		resetValues ();
		

	}
	public void playerJump(int jumpvalue)
	{
		
		// Only value 1 triggers a jump, and only outside the 1.3 s window.
		if(jumpvalue == 1 && !isPlayerJump)
		{
			isPlayerJumpedForFlyStopMusic = true;
			StartCoroutine(JumpControlling(1.3f));
			}

	}

	/// <summary>
	/// Facing comes from the fightleft/fightright triggers; with neither set, no attack plays. An
	/// attackstatus of 0 still plays the attack but leaves isPlayerAttacking false.
	/// </summary>
	public void playAnimation(int attackstatus)
	{ 
		
	
		if (isPlayerLeftFacing) {
			if (anim != null && currentPlayerHealth >= 0 && !isGamePaused) 
			{
				anim.SetInteger ("fightleft", 1);
				am.swordFirghtSound.Play ();
				
				isPlayerAttacking = true;
				
				// A second attack while the 0.4 s reset is pending starts no new reset, so the
				// attack parameters return to 0 on the first timer.
				if (!isCoroutineRunning) {
					StartCoroutine (IdleStatePlayer ("fightleft", 0.4f));
					
				}
			}
		} else if (isPlayerRightFacing) 
		{
			if (anim != null && currentPlayerHealth >=0 && !isGamePaused) 
			{
				anim.SetInteger ("fightright", 1);
				am.swordFirghtSound.Play ();
				isPlayerAttacking = true;
				if(!isCoroutineRunning)
				{
					StartCoroutine(IdleStatePlayer("fightright", 0.4f));
					
				}
			}
		}

		if (attackstatus == 0) {
			isPlayerAttacking = false;
		}
		
		
	}


	void playerMovement(float horizontalInput)
	{
		
		// Only x is replaced, so vertical velocity from gravity or a jump is kept.
		Vector2 playerMove = playerRigidBody.velocity;
		
		playerMove.x = horizontalInput * speed;
		
		playerRigidBody.velocity = playerMove;

		if (isGrounded && jump) {
			isGrounded = false;
			// Forces have no effect on a kinematic body, so it is made dynamic before AddForce.
			playerRigidBody.isKinematic = false;
	
			playerRigidBody.AddForce(new Vector2(0, jumpForce));
			
			
				
			
		}	
		


		// The comparisons are exact, so only inputs of exactly 1 or -1 drive the walk animation
		// and footsteps; other values still move the player.
		if (horizontalInput == 1) {
			rightcount++;
			
			if (!am.footstepsSound.isPlaying && !isPlayerJumpedForFlyStopMusic) {
				am.footstepsSound.Play ();
				
			}
			
			anim.SetInteger ("rightspeed", 1);
			
			
			
		} else {
			
			anim.SetInteger ("rightspeed", 0);
		}

		if (horizontalInput == -1) {
			if (!am.footstepsSound.isPlaying && !isPlayerJumpedForFlyStopMusic) {
				am.footstepsSound.Play ();
				
			}
			
			anim.SetInteger ("leftspeed", -1);
			
			leftcount++;
		} else {
			
			
			anim.SetInteger ("leftspeed", 0);
		}
		
		
	}

	/// <summary>
	/// The value persists and is applied in every FixedUpdate until another call changes it.
	/// </summary>
	public void startMoving(float horizontalinput)
	{
		
		hinput = horizontalinput;
		
	}

	public void murgiAnimaion()
	{
		
	
		
	}



	public void moveLeft(int walkStatusValue)

	{
	
		// Moves the transform directly, outside the Rigidbody2D velocity path.
		transform.Translate (-speed * Time.deltaTime, 0, 0);
		leftcount++;


	}

	
	public void moveRight(int walkStatusValue)
	
	{
		
		transform.Translate (speed * Time.deltaTime, 0, 0);
		rightcount++;
		anim.Play ("RightWalk");
		
	}

	public void gamePlayPause() {
		// Toggles on the current sprite. Start sets pauseImage, so the first call pauses.
		if (playPauseButton.sprite == pauseImage) {
			
			playPauseButton.sprite = playImage;
			
			isGamePaused = true;
			am.backgroundSound.Stop ();
			
			am.jungleNightSound.Stop ();
			am.fireSound.Stop ();
			am.fatvillenHitSound.Stop ();
			// At time scale 0, WaitForSeconds coroutines and FixedUpdate stop. Update still runs,
			// but Time.deltaTime is 0, so the timer freezes.
			Time.timeScale = 0;
		} else if (playPauseButton.sprite == playImage) {
			playPauseButton.sprite = pauseImage;
			am.jungleNightSound.Play();
			am.backgroundSound.Play ();

			if(!isEnemyOnPauseStage)
			{
				am.fatvillenHitSound.Play ();
			}
			isGamePaused = false;
			Time.timeScale = 1;


			
			
			
		}
		
	}

	public void checkStatus(int value)
	{
		print ("Presss Button status:" + value);
	}

	/// <summary>
	/// Each block below checks independently, so one trigger can match several of them.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){



		if (other.gameObject.name == "fatvillen" && isPlayerAttacking) {
			
			rightEnemyHealth = rightEnemyHealth - 1;
			// Clearing the flag makes one attack land at most one hit.
			isPlayerAttacking = false;
			
			print ("Right Health:" + rightEnemyHealth);

			if(rightEnemyHealth == 3)
			{

				fatVillenBeforeDied.SetActive(true);
				am.fatvillenHitSound.Stop ();
				StartCoroutine(GenerateRightEnemyAgain(2f)); 
			}
			if (rightEnemyHealth == 0) {
				
				// The trigger's own object is destroyed. The fatvillen field points at the same
				// object, which is why later code guards with null checks.
				Destroy (other.gameObject);
				

				
				fatvillenDied.SetActive(true);
				am.fatVillenDiedSound.Play();
				
				
				
				

				
				
				StartCoroutine(EnemiesDied(fatvillen));
				
				
				coinRight.SetActive (true);
				am.fatvillenHitSound.Stop ();
				am.coinSound.Play ();
				
				
				
				StartCoroutine (CoinDestroyed (coinRight));
				
				
				rightCoinAnimator.Play ("fivethousandcoin");
				
				
				
				isrightEnemydied = true;
				


				// The new score appears on screen only when CoinDestroyed runs, 2 s later.
				score = score + 5000;
				
				
				
			}
		} else if (other.gameObject.name == "fatvillen" && !isPlayerAttacking) {
			print ("Sam right enemy is attacking to you..");
			
			// Each contact costs 2 health. For example, health 3 becomes 1 and then -1, which
			// triggers death.
			currentPlayerHealth -= 2;
			
			if (currentPlayerHealth == 0 || currentPlayerHealth <= 0) {
				PlayerPrefs.SetString("gameplayedtime", gamePlayedTime);
				am.mainPlayerDied.Play(); 
				
				
				Player.transform.position += new Vector3 (0, -0.33f, 0);
				anim.SetInteger("playerfatdied", 1);
				StartCoroutine (LoadDelayLevel ("DiedWithFatVillen", 0.5f));
			}
		}

	
		if (other.gameObject.name == "createrleftdetector") {
			if (leftcreaterAnimator != null) {
				leftcreaterAnimator.SetInteger ("createrleftidle", 0);
			}
			if (rightcreaterAnimator != null) {
				rightcreaterAnimator.SetInteger ("createrrightidle", 1);
			}
		}
		
		if (other.gameObject.name == "createrrightdetector") {
			if (leftcreaterAnimator != null) {
				leftcreaterAnimator.SetInteger ("createrleftidle", 1);
			}
			if (rightcreaterAnimator != null) {
				rightcreaterAnimator.SetInteger ("createrrightidle", 0);
			}
		}
		
		
		if (other.gameObject.name == "fatvillengenerater" && fatvillen != null) {
			fatvillen.SetActive (true);
			fatVillenAnimator.SetTrigger ("fatvillenplay");
		}

		
		if (other.gameObject.name == "fatvillenplay") {
			if (fatVillenAnimator != null) {
				if (!am.fatvillenHitSound.isPlaying) {
					am.fatvillenHitSound.Play ();
				}
			}


			if(!am.fatvillenAfraidSound.isPlaying)
			{
				am.fatvillenAfraidSound.Play ();
			}

			fatVillenAnimator.SetInteger ("playfatvillen", 1);
			
		
		}
		

		
		if (other.gameObject.name == "fatvillenpause") {

			am.fatvillenHitSound.Stop ();
			isEnemyOnPauseStage = true;
			if (fatVillenAnimator != null) {
				am.fatvillenHitSound.Stop ();
				
			}
			fatVillenAnimator.SetInteger ("playfatvillen", 0);
			
		}
		
		
		// Saves under the keys Start reads, but only after the enemy is dead.
		if (other.gameObject.tag 	== "levelfinish" && isrightEnemydied) {

			print ("Current health is:" + currentPlayerHealth);

			PlayerPrefs.SetFloat ("levelsixhealth", currentPlayerHealth);
			PlayerPrefs.SetInt ("levelsixscore", score);

			
		}
		
		
		
		if (other.gameObject.name == "jumpback") {
			print ("This is jump working..");
			playerRigidBody.isKinematic = false;
			playerRigidBody.gravityScale = 1;
		}
		
		if (other.gameObject.name == "leftwalkforstanding" || other.gameObject.name == "rightwalkforstanding") {
			print ("This is in ground..");
			
			// A kinematic body ignores gravity, which keeps the player standing on these
			// platforms.
			playerRigidBody.isKinematic = true;
			isPlayerJumpedForFlyStopMusic = false;

		}
		
		
		
		if (other.gameObject.name == "leftattackdetector") {
			if (leftAnimator != null) {
				leftAnimator.SetInteger ("enemyleftidle", 1);
				
			}
			

			
			isPlayerNearToLeft = true;
			
		}
		if (other.gameObject.name == "middleattackdetector") {
			if (leftAnimator != null) {
				leftAnimator.SetInteger ("enemyleftidle", 0);
				isPlayerNearToLeft = false;
				
			}
			if (rightAnimator != null) {
				rightAnimator.SetInteger ("enemyrightidle", 0);
				isPlayerNearToRight = false;
				
			}
		}
		
		if (other.gameObject.name == "rightattackdetector") {
			if (rightAnimator != null) {
				rightAnimator.SetInteger ("enemyrightidle", 1);
				
			}
			
			
			isPlayerNearToRight = true;
			
		}


		if (other.gameObject.name == "dangerwholedetector") {
			
			am.bodyFallSound.Play ();
			
			// Zero speed stops horizontal movement in every later FixedUpdate.
			speed = 0;
			playerRigidBody.isKinematic = false;
			
			playerRigidBody.gravityScale = 1;
			
			float upDown = Time.deltaTime * 2;
			Player.transform.Translate (Vector3.down * 20 * upDown);
			PlayerPrefs.SetString("gameplayedtime", gamePlayedTime);
			
			StartCoroutine (LoadDelayLevel ("DiedWithDanger", 0.7f));
		}

		if (other.gameObject.name == "Playerlife") {
			// Sets 100 directly, whatever maxPlayerHealth is.
			currentPlayerHealth = 100;
			am.lifeSound.Play ();
			Destroy (other.gameObject);
		}
		
		if (other.gameObject.name == "Snake") {
			
			
			
			PlayerPrefs.SetString("gameplayedtime", gamePlayedTime);
			am.snakeSound.Play();
			
			StartCoroutine (LoadDelayLevel ("DiedWithSnake", 0.3f));
			
			
			
			
		}
		
		if (other.gameObject.name == "fightleft") {
			print ("Fight left");
			isPlayerLeftFacing = true;
			isPlayerRightFacing = false;



		}
		
		
		if (other.gameObject.name == "fightright") {
			print ("Fight Right");
			isPlayerLeftFacing = false;
			isPlayerRightFacing = true;

		}
		
		
		
	}

	bool IsGround() {
		
		// Checks only while not rising. A hit counts for any ground-layer collider near any point
		// except the player's own; an empty groundPoint array gives false.
		if (playerRigidBody.velocity.y <= 0) {
			foreach (Transform point in groundPoint) {
				
				Collider2D[] colliders = Physics2D.OverlapCircleAll (point.position, groundRadious, whatIsGround);
				
				for (int i=0; i < colliders.Length; i++) {
					if (colliders [i].gameObject != gameObject) {
						return true;
					}
				}
			}
		}
		return false;
	}


	void resetValues() {
		jump = false;
	}


	/// <summary>
	/// Hides the coin after 2 s, updates the score text, then loads "congratulation" after 5 more
	/// seconds.
	/// </summary>
	IEnumerator CoinDestroyed(GameObject coin)
	{
		yield return new WaitForSeconds (2f);
		
		coin.SetActive(false);
		
		ScoreText.text = string.Empty + score;
		StartCoroutine (LoadCongratulationScreen(5f));
		
	}

	IEnumerator LoadDelayLevel(string _name, float _delay)
	{
		// The score is saved before the wait so the next scene can read it.
		PlayerPrefs.SetInt ("DiedScore", score);
		
		yield return new WaitForSeconds(_delay);
		am.bodyFallSound.Stop ();
		Application.LoadLevel(_name);

		
		
	}

	/// <summary>
	/// Resets both attack parameters whatever _name is.
	/// </summary>
	IEnumerator IdleStatePlayer(string _name, float _delay)
	{
		isCoroutineRunning = true;
		yield return new WaitForSeconds(_delay);
		anim.SetInteger("fightleft", 0);
		anim.SetInteger("fightright", 0);
		am.swordFirghtSound.Stop ();
		isCoroutineRunning = false;
		


	}

	IEnumerator JumpControlling(float _delay)
	{
		
		isPlayerJump = true;
		jump = true;
		yield return new WaitForSeconds(_delay);
		
		isPlayerJump = false;

		
	}
	
	public void UpdateTimerUI()
	{
		secondsCount += Time.deltaTime;
		
		TimeSpan time = TimeSpan.FromSeconds (secondsCount);
		
		// TimeSpan splits seconds into parts: 3725 s shows as 01:02:05. Hours wraps back to 0
		// after 23.
		gamePlayedTime = string.Format("{0:D2}:{1:D2}:{2:D2}", time.Hours, time.Minutes, time.Seconds);
		timeShowerText.text = gamePlayedTime;
	}



	IEnumerator LoadCongratulationScreen(float _delay)
	{
		
		yield return new WaitForSeconds(_delay);
		Application.LoadLevel ("congratulation");
		
	}
	IEnumerator LoadDelayLevelCongratulationScreen(string _name, float _delay)
	{
		yield return new WaitForSeconds(_delay);
		
		Application.LoadLevel(_name);
		
	}

	/// <summary>
	/// The enemy is hidden while fatVillenBeforeDied shows for the delay. Then the enemy returns
	/// with 2 health and its play animation restarted.
	/// </summary>
	IEnumerator GenerateRightEnemyAgain(float _delay)
	{
		fatvillen.SetActive (false);
		fatVillenBeforeDied.SetActive(true);
		yield return new WaitForSeconds (_delay);
		
		if (fatVillenBeforeDied != null) {
			fatVillenBeforeDied.SetActive(false);

			if(!am.fatvillenHitSound.isPlaying)
			{
				am.fatvillenHitSound.Play ();
				
			}
			fatvillen.SetActive (true);
		}
		
		
		rightEnemyHealth = 2;
		fatVillenAnimator.SetInteger("playfatvillen", 1);
		
	}

	IEnumerator EnemiesDied(GameObject enemyDiedGameObject)
	{
		if (fatVillenBeforeDied != null) {
			
			fatVillenBeforeDied.SetActive(false);
		}
		
		yield return new WaitForSeconds(1f);
		
		if (enemyDiedGameObject != null) {
			
			enemyDiedGameObject.SetActive(false);
			
			
		}

	}
	
	
}
