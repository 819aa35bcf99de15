/*
 * Runs the player in a two-enemy fight level. FixedUpdate applies a stored horizontal input, UI
 * callbacks start sword attacks, and trigger contacts lower enemy or player health. Start caches
 * scene objects by name and hides the death and coin objects. Update clamps the player to the
 * screen, refreshes the health bar and ticks the timer. OnTriggerEnter2D sets the proximity and
 * facing flags that playAnimation and the damage checks read, and it consumes the
 * isPlayerAttacking flag that playAnimation sets. Once both enemies are dead, the finish trigger
 * saves progress to PlayerPrefs and loads the next stage.
 */
using UnityEngine;
using System.Collections;
using System;
using UnityEngine.UI;


/// <summary>
/// This is a script for Main player & its funtionalities
/// Attach this script to Main character i.e Player
/// </summary>
public class PlayAnimation : MonoBehaviour {

	/// <summary>
	/// playerMovement uses this as velocity in units per second, and moveLeft/moveRight use it as a
	/// per-frame step scaled by Time.deltaTime.
	/// </summary>
	private float speed = 5f;
	
	private Animator anim;
	private Rigidbody2D playerRigidBody;
	/// <summary>
	/// Each counted hit subtracts one. At 3 the enemy respawns and its health is reset to 2, and at
	/// 0 it dies, so a kill takes 2 + 2 = 4 hits.
	/// </summary>
	int leftEnemyHealth = 5;
	int rightEnemyHealth = 5;
	/// <summary>
	/// These are only ever set to true. Together they switch the position clamp, show the arrow
	/// indication and unlock the level-finish trigger.
	/// </summary>
	bool isleftEnemydied, isrightEnemydied;
	int leftcount, rightcount;
	/// <summary>
	/// FixedUpdate applies this every physics step until startMoving changes it, so the player
	/// keeps moving until a call passes 0.
	/// </summary>
	float hinput;
	private Animator leftAnimator, rightAnimator;
	public AudioManager am;

	/// <summary>
	/// playAnimation sets this, and each counted enemy hit clears it, so one attack press damages
	/// an enemy at most once.
	/// </summary>
	bool isPlayerAttacking;

	GameObject leftEnemyDied, rightEnemyDied, leftenemybeforedied, rightenemybeforedied, rightEnemy,leftEnemy;


	[SerializeField]
	private Image HealthBarImage;
	[SerializeField]
	private float currentPlayerHealth;
	[SerializeField]
	private int maxPlayerHealth;
	[SerializeField]
	private Sprite backgroundSprit;
	
	public Sprite pauseImage;
	public Sprite playImage;

	private Image playPauseButton;

	private Animator leftCoinAnimator;
	private Animator rightCoinAnimator;
	private GameObject coinLeft, coinRight;

	private Text ScoreText;
	private int score = 0;

	private bool isStartFirstTime;
	/// <summary>
	/// This keeps a single IdleStatePlayer timer running, so repeated presses within 0.4 seconds do
	/// not extend the attack pose.
	/// </summary>
	private bool isCoroutineRunning = false;

	bool isPlayerNearToRight, isPlayerNearToLeft;

	/// <summary>
	/// This blocks attacks. The pause itself comes from Time.timeScale 0, which also freezes
	/// WaitForSeconds timers.
	/// </summary>
	bool isGamePaused = false;

	GameObject player;

	bool isPlayerMoveLeft = false;
	bool isPlayerMoveRight = false;
	bool isPlayerFightLeft = false;

	bool facingRight;

	/// <summary>
	/// This sums scaled deltaTime, so it stops while the game is paused.
	/// </summary>
	private float secondsCount;

	private string gamePlayedTime;

	private Text timeShowerText;

	//jungal instrctions text

	GameObject arraowIndication, fightInstrctionText, leftrightInstrctionText;

	int instrctionDisplayed, arrowonce;

	//PlayerInstrctions

	private Text playerInstrction;

	/// <summary>
	/// The fightleft/fightright triggers set these, and they choose which attack animation plays.
	/// If neither is set, playAnimation starts no attack.
	/// </summary>
	bool isPlayerLeftFacing;
	bool isPlayerRightFacing;

	private void Awake(){
		AdsAddDestroy.destroyAds();
		AdsAddDestroy.adsRequestInterstitial();
	}

	void Start () {	

		Screen.orientation = ScreenOrientation.LandscapeRight;
		anim = GetComponent<Animator> ();
		playerRigidBody = rigidbody2D;
		// GameObject.Find only returns active objects, so these lookups must run before the
		// SetActive(false) calls below hide them.
		leftAnimator = GameObject.Find ("EnemyLeft").GetComponent<Animator> ();
		rightAnimator = GameObject.Find ("EnemyRight").GetComponent<Animator> ();
		leftEnemyDied = GameObject.Find ("enemydiedleft");
		rightEnemyDied = GameObject.Find ("enemydiedright");
		leftEnemy = GameObject.Find ("EnemyLeft");
		rightEnemy = GameObject.Find ("EnemyRight");
		coinLeft = GameObject.Find ("coinleft");
		coinRight = GameObject.Find ("coinright");
		leftenemybeforedied = GameObject.Find ("enemybeforediedleft");
		rightenemybeforedied = GameObject.Find ("enemybeforediedright");

		leftCoinAnimator = GameObject.Find ("coinleft").GetComponent<Animator> ();
		rightCoinAnimator = GameObject.Find ("coinright").GetComponent<Animator> ();

		//jungal instrctions text
		arraowIndication = GameObject.Find ("Arrowindication");

		player = GameObject.Find ("Player");
		// GetInt returns 0 when the key is absent, so a first launch shows the walk and fight
		// instructions.
		instrctionDisplayed = PlayerPrefs.GetInt ("indisplay");

		//hide 
		rightenemybeforedied.SetActive (false);
		leftenemybeforedied.SetActive (false);
		leftEnemyDied.SetActive (false);
		rightEnemyDied.SetActive (false);
		coinLeft.SetActive (false);
		coinRight.SetActive (false);

		facingRight = true;
		
		playPauseButton = GameObject.Find("PlayPause").GetComponent<Image>();

		timeShowerText = GameObject.Find ("timeshower").GetComponent<Text> ();

		playPauseButton.sprite = pauseImage;
		ScoreText = GameObject.Find ("Score").GetComponent<Text> ();
		fightInstrctionText = GameObject.Find ("fightinstruction");
		leftrightInstrctionText = GameObject.Find ("walkinstruction");
		playerInstrction = GameObject.Find ("playerinstruction").GetComponent<Text> ();

		am.jungleNightSound.Play();
		am.enenyArrowSound.Play ();
		
		arraowIndication.SetActive (false);
		if (instrctionDisplayed == 0) {
			StartCoroutine(HideInstrctionAfterSometime(5.0f));
				} else {
			fightInstrctionText.SetActive(false);
			leftrightInstrctionText.SetActive(false);
		}

		StartCoroutine (PlayerInstrucation (5.0f));

	}

	void Update()
	{

		// The bar shows the health ratio, for example 70 of 100 gives a fill of 0.7.
		HealthBarImage.fillAmount = currentPlayerHealth / maxPlayerHealth;



		// This works out the visible world area at the player's depth from the camera viewport,
		// inset by half the sprite size so the whole sprite stays on screen.
		Vector3 playerExtents = renderer.bounds.size;
		float playerzdisctancefromcam = (transform.position-Camera.main.transform.position).z;
		float minLeft = Camera.main.ViewportToWorldPoint(new Vector3(0.0f,0.0f,playerzdisctancefromcam)).x + playerExtents.x/2;
		float maxRight = Camera.main.ViewportToWorldPoint (new Vector3 (1.0f, 0.0f,playerzdisctancefromcam)).x - playerExtents.x/2;
		float minBottom = Camera.main.ViewportToWorldPoint (new Vector3 (0.0f, 0.0f,playerzdisctancefromcam)).y + playerExtents.y/2;
		float maxtop = Camera.main.ViewportToWorldPoint (new Vector3 (0.0f, 1.0f,playerzdisctancefromcam)).y - playerExtents.y/2;
		// The condition reduces to "not both enemies dead". While either enemy is alive, x gets a
		// further 1.1 unit inset from each edge.
		if(!isleftEnemydied && !isrightEnemydied || (isleftEnemydied && !isrightEnemydied || !isleftEnemydied && isrightEnemydied))
		{
			transform.position = new Vector3 (Mathf.Clamp (transform.position.x, minLeft+1.1f  ,maxRight-1.1f ), Mathf.Clamp (transform.position.y,minBottom, maxtop), transform.position.z);
		}
		if(isleftEnemydied && isrightEnemydied)
		{
			// After both deaths, x is clamped to a fixed world range of -7 to 10 that does not
			// depend on the camera.
			transform.position = new Vector3 (Mathf.Clamp (transform.position.x, -7.0f,10.0f), Mathf.Clamp (transform.position.y,minBottom, maxtop), transform.position.z);
			if(arraowIndication!=null)
			{
				arraowIndication.SetActive(true);
			}
			// The indication is re-activated every frame, but the sound plays only once.
			if(arrowonce==0)
			{
				am.arrowIndicationSound.Play();
				arrowonce = 1;
			}
			am.enenyArrowSound.Stop();
		}

		if ( isleftEnemydied && isPlayerNearToRight || isrightEnemydied && isPlayerNearToLeft) {
			am.enenyArrowSound.Stop();
		}



		// Time.timeScale is global, so it is reset to 1 here; otherwise a paused game would carry
		// the freeze into the menu.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Time.timeScale = 1;
			Application.LoadLevel("MenuScreen");
		}

		UpdateTimerUI();


	}
	IEnumerator LoadLevel(string name, float delay)// Loading level
	{
				yield return new WaitForSeconds (delay);
		Application.LoadLevel(name);
	}
	
	void FixedUpdate()
	{
		playerMovement (hinput);
	}

	public void playerJump(int jumpstatus)
	{
		print ("Comming here");
	}

	/// <summary>
	/// An attackstatus of 0 clears isPlayerAttacking at the end. So, facing left with status 0,
	/// fightleft is still set to 1 and the sound plays, but no hit can register.
	/// </summary>
	public void playAnimation(int attackstatus)
	{
		print ("count left:"+leftcount);
		print ("count right:"+rightcount);

		if (isPlayerLeftFacing) 
		{
			// Attacks are allowed while health is at or above zero and the game is not paused.
			if (anim != null && currentPlayerHealth >=0 && !isGamePaused) 
			{
				anim.SetInteger ("fightleft", 1);
				isPlayerAttacking = true;
				am.swordFirghtSound.Play();
				
				if (!isCoroutineRunning) 
				{
					StartCoroutine (IdleStatePlayer ("fightleft", 0.4f));
				}
				
			}
		}
		else if(isPlayerRightFacing)
		{
			if (anim != null && currentPlayerHealth >=0 && !isGamePaused) 
			{
				anim.SetInteger ("fightright", 1);
				am.swordFirghtSound.Play();
				isPlayerAttacking = true;
				if (!isCoroutineRunning) 
				{
					StartCoroutine (IdleStatePlayer ("fightright", 0.4f));
				}			
			}
		}



		if (attackstatus == 0) {
			isPlayerAttacking = false;
		}
	}
	
	/// <summary>
	/// Only the x velocity is replaced, which keeps the vertical velocity from gravity. Animator
	/// and footsteps react only to exactly 1 or -1, so 0.5 moves at 2.5 units per second with both
	/// speed parameters at 0.
	/// </summary>
	void playerMovement(float horizontalInput)
	{
		Vector2 velocity = playerRigidBody.velocity;
		velocity.x = horizontalInput * speed;

		playerRigidBody.velocity = velocity;
		print ("Yes printing..." + horizontalInput);
		
		if (horizontalInput == 1) 
		{
			rightcount++;
			anim.SetInteger ("rightspeed",1);
			if(!am.footstepsSound.isPlaying)
				am.footstepsSound.Play();
		}
		else 
		{
			anim.SetInteger("rightspeed", 0);
		}
		
		if (horizontalInput == -1) 
		{
			anim.SetInteger ("leftspeed",-1);
			if(!am.footstepsSound.isPlaying)
				am.footstepsSound.Play();
			leftcount++;
		}
		else 
		{
			anim.SetInteger("leftspeed", 0);
		}
		
		
		
	}
	public void startMoving(float horizontalinput)
	{
		hinput = horizontalinput;	
	}
	/// <summary>
	/// These translate the transform directly, bypassing the rigidbody. With speed 5 and a 0.02
	/// second frame, each call moves 0.1 units.
	/// </summary>
	public void moveLeft(int walkStatusValue)
	{
		transform.Translate(-speed * Time.deltaTime, 0, 0);
		leftcount ++;
	}
	
	public void moveRight(int walkStatusValue)
	{
		transform.Translate(speed * Time.deltaTime, 0, 0);
		rightcount++;
		anim.Play("RightWalk");
	}
	
	public void gamePlayPause()
	{
		// The current button sprite decides the direction of the toggle, so the sprite doubles as
		// the pause state.
		if (playPauseButton.sprite == pauseImage) {
				
			isGamePaused = true;
			playPauseButton.sprite = playImage;
			am.backgroundSound.Stop();
			am.fireSound.Stop();
			am.jungleNightSound.Stop();
			am.enenyArrowSound.Stop();
				Time.timeScale = 0;
			
			} else if (playPauseButton.sprite == playImage) {
				isGamePaused = false;
			    am.backgroundSound.Play();
			    am.jungleNightSound.Play();
			    am.enenyArrowSound.Play();
				playPauseButton.sprite = pauseImage;
				Time.timeScale = 1;
			}
		
	}
	public void checkStatus(int value)
	{
		print ("Presss Button status:" + value);
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		
		// A hit counts only while attacking and inside the left detector zone. The player takes
		// damage only when neither holds. Any other mix, such as attacking while out of range,
		// does nothing.
		if (other.gameObject.tag=="leftenemy" && isPlayerAttacking && isPlayerNearToLeft) 
		{
			leftEnemyHealth = leftEnemyHealth - 1;
			isPlayerAttacking = false;
			print ("Left Health:"+leftEnemyHealth);
			// At health 3 the enemy is swapped for its before-death object and brought back two
			// seconds later.
			if(leftEnemyHealth == 3)
			{
				leftenemybeforedied.SetActive(true);
				StartCoroutine(GenerateLeftEnemyAgain(2.0f));
			}
			// The kill destroys the enemy collider object, plays the coin, and adds 1000 to the
			// score. The score text updates only when CoinDestroyed finishes.
			if (leftEnemyHealth == 0)
			{
				Destroy(other.gameObject);
				leftEnemyDied.SetActive(true);
				StartCoroutine(EnemiesDied(leftEnemyDied,1));
				coinLeft.SetActive(true);
				am.coinSound.Play ();
				StartCoroutine(CoinDestroyed(coinLeft));
				leftCoinAnimator.Play("thousandcoin");
				isleftEnemydied = true;
				score = score + 1000;
				
			}
		} else if(other.gameObject.tag=="leftenemy" && !isPlayerAttacking && !isPlayerNearToLeft){
			print("Tomas left enemy is attacking to you..");
			// Left contacts cost 10 and right contacts cost 6, so 100 health lasts 10 left hits or
			// 17 right hits.
			currentPlayerHealth -= 10.0f;
			
			// On death the played time is saved, the sprite drops 0.5 units, the death animation
			// plays, and the death scene loads after 0.5 seconds.
			if(currentPlayerHealth == 0 || currentPlayerHealth <= 0)
			{
				am.mainPlayerDied.Play();
				PlayerPrefs.SetString("gameplayedtime",gamePlayedTime);
				player.transform.position += new Vector3(0,-0.5f,0);
				anim.SetInteger("playerdiedright",1);
				StartCoroutine(LoadDelayLevel("DiedWithArrow",.5f));

			}
		}
		
		if (other.gameObject.tag == "rightenemy" && isPlayerAttacking && isPlayerNearToRight) {
			rightEnemyHealth = rightEnemyHealth - 1;
			isPlayerAttacking = false;
			print ("Right Health:"+rightEnemyHealth);
			if(rightEnemyHealth == 3)
			{
				
				rightenemybeforedied.SetActive(true);				
				StartCoroutine(GenerateRightEnemyAgain(2.0f));
			}
			
			if (rightEnemyHealth == 0) 
			{
				Destroy(other.gameObject);
				rightEnemyDied.SetActive(true);
				StartCoroutine(EnemiesDied(rightEnemyDied,2));
				coinRight.SetActive(true);
				am.coinSound.Play ();
				StartCoroutine(CoinDestroyed(coinRight));
				isrightEnemydied = true;
				rightCoinAnimator.Play("thousandcoin");
				score = score + 1000;
			}
		}
		else if(other.gameObject.tag=="rightenemy" && !isPlayerAttacking && !isPlayerNearToRight)
		{
			print("Tomas right enemy is attacking to you..");
			currentPlayerHealth -= 6.0f;
			
			if(currentPlayerHealth == 0 || currentPlayerHealth <= 0)
			{
				am.mainPlayerDied.Play();
				PlayerPrefs.SetString("gameplayedtime",gamePlayedTime);
				player.transform.position += new Vector3(0,-0.5f,0);
				anim.SetInteger("playerdiedleft",1);
				StartCoroutine(LoadDelayLevel("DiedWithArrow",.5f));
				
			}
		}

		// Health, score and elapsed seconds are saved here for the next stage.
		if (other.gameObject.tag == "levelfinish" && isleftEnemydied && isrightEnemydied) {
			print ("Current health is:"+currentPlayerHealth);
			PlayerPrefs.SetFloat("levelfirsthealth",currentPlayerHealth);
			PlayerPrefs.SetInt("levelfirstscore",score);
			PlayerPrefs.SetFloat("secondcount",secondsCount);
			print("Player Health:"+currentPlayerHealth);
			StartCoroutine (LoadLevel ("LevelOne_Secondstage",1.0f));
		}


		// Entering a side detector makes that enemy play its attack-ready state and marks the
		// player as near it.
		if (other.name.Equals ("leftattackdetector")) {
			print("This is Left attacking");
			if(leftAnimator != null)
			{
				leftAnimator.SetInteger("enemyleftidle",1);
				
				
			}
			isPlayerNearToLeft = true;

		} 

		// The middle detector clears both proximity flags and returns both enemies to idle.
		if (other.name.Equals ("middleattackdetector")) {
			am.enenyArrowSound.Play();
			if(leftAnimator != null)
			{
				leftAnimator.SetInteger("enemyleftidle",0);
				isPlayerNearToLeft = false;
			}
			if (rightAnimator != null) 
			{
				rightAnimator.SetInteger("enemyrightidle",0);
				isPlayerNearToRight = false;
			}
			print("This is middle attacking");
		}

		if (other.name.Equals ("rightattackdetector")) {
			if(rightAnimator != null)
			{
				rightAnimator.SetInteger("enemyrightidle",1);
			}
			isPlayerNearToRight = true;
			print("This is Right attacking");
			
		}

		//jungal instruction text
		
		if (other.name.Equals ("Arrowindication")) {
			Destroy(other.gameObject);				
		}

		if (other.name.Equals ("fightleft")) {
			print("Fight left");
			isPlayerLeftFacing = true;
			isPlayerRightFacing = false;						
		}

		if (other.name.Equals ("fightright")) {
			print("Fight Right");
			isPlayerLeftFacing = false;
			isPlayerRightFacing = true;						
		}


	}
	/// <summary>
	/// enemyStatus 1 means the left enemy and 2 means the right one. The matching before-death
	/// object is hidden at once, and the death object is hidden after 0.5 seconds.
	/// </summary>
	IEnumerator EnemiesDied(GameObject enemiesDied, int enemyStatus)
	{
		am.thinVillenDiedSound.Play ();
		if (enemyStatus == 1 && leftenemybeforedied != null) 
		{
			leftenemybeforedied.SetActive(false);
		}
		if (enemyStatus == 2 && rightenemybeforedied != null) 
		{
			rightenemybeforedied.SetActive(false);

		}
		yield return new WaitForSeconds (0.5f);

		enemiesDied.SetActive (false);
	}
	IEnumerator CoinDestroyed(GameObject coin)
	{
		yield return new WaitForSeconds (0.5f);
		coin.SetActive (false);
		ScoreText.text = string.Empty + score;
	}

	/// <summary>
	/// The score is stored before the wait, so it is saved even though the scene changes
	/// afterwards.
	/// </summary>
	IEnumerator LoadDelayLevel(string _name, float _delay)
	{
		PlayerPrefs.SetInt("DiedScore",score);
		yield return new WaitForSeconds (_delay);
		Application.LoadLevel(_name);
	}

	/// <summary>
	/// Both fight parameters are reset whatever _name is, which ends the attack pose for either
	/// side.
	/// </summary>
	IEnumerator IdleStatePlayer(string _name, float _delay)
	{
		isCoroutineRunning = true;
		yield return new WaitForSeconds (_delay);
		anim.SetInteger ("fightleft", 0);
		anim.SetInteger ("fightright", 0);
		am.swordFirghtSound.Stop ();
		isCoroutineRunning = false;
	}
	/// <summary>
	/// The enemy stays hidden for _delay seconds, then returns with health 2.
	/// </summary>
	IEnumerator GenerateLeftEnemyAgain(float _delay)
	{
		leftEnemy.SetActive (false);
		yield return new WaitForSeconds (_delay);
		if(leftenemybeforedied != null)
		{
			leftenemybeforedied.SetActive(false);
			leftEnemy.SetActive (true);
		}	
		leftEnemyHealth = 2;
		leftAnimator.SetInteger("enemyleftidle",1);

	}
	IEnumerator GenerateRightEnemyAgain(float _delay)
	{
		rightEnemy.SetActive (false);
		yield return new WaitForSeconds (_delay);
		if(rightenemybeforedied != null)
		{
			rightenemybeforedied.SetActive(false);
			rightEnemy.SetActive (true);
		}		
		rightEnemyHealth = 2;
		rightAnimator.SetInteger("enemyrightidle",1);		
	}


	/// <summary>
	/// The flag is written before the wait, so the instructions stay off on later launches even if
	/// this scene is left within the 5 seconds.
	/// </summary>
	IEnumerator HideInstrctionAfterSometime(float _delay)
	{
		PlayerPrefs.SetInt("indisplay",1);
		yield return new WaitForSeconds (_delay);
		fightInstrctionText.SetActive (false);
		leftrightInstrctionText.SetActive (false);
	}

	public void UpdateTimerUI()
	{
		// This ticks once per frame. For example, 3725.4 seconds formats as 01:02:05.
		secondsCount += Time.deltaTime;
		TimeSpan time = TimeSpan.FromSeconds(secondsCount);
		gamePlayedTime = string.Format("{0:D2}:{1:D2}:{2:D2}", time.Hours, time.Minutes, time.Seconds);	
		timeShowerText.text = gamePlayedTime;
	}

	IEnumerator PlayerInstrucation(float _delay)
	{
		playerInstrction.text = "Kill both enemies";
		yield return new WaitForSeconds (_delay);
		playerInstrction.text = string.Empty;
	}

	}
