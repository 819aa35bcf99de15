/*
 * Runs the player in the second stage of a level. Horizontal input stored by startMoving is
 * applied as rigidbody velocity on every physics step, and sustained rightward input spawns the
 * left enemy. Each frame, Update clamps the player to the camera view and updates the health bar
 * and timer. Trigger contacts drive combat: detector objects set which enemy the player is near
 * and which way it faces, attacks lower an enemy's health and unguarded contacts lower the
 * player's. Health, score and elapsed seconds are read from PlayerPrefs in Start and saved under
 * second-stage keys at the finish, while coroutines time resets, respawns, coins, messages and
 * scene loads.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class PlayerSecondStage : MonoBehaviour {
	
	private Animator anim;
	private Rigidbody2D playerRigidBody;
	/// <summary>
	/// Set when that enemy's health reaches 0; both must be true before the finish trigger counts
	/// and the arrow indication appears.
	/// </summary>
	private bool isleftEnemydied;
	private bool isrightEnemydied;
	private int rightcount;
	/// <summary>
	/// Last value passed to startMoving; FixedUpdate keeps applying it until another call changes
	/// it.
	/// </summary>
	private float hinput;
	/// <summary>
	/// Stays 0 until the left enemy has been spawned, so the spawn in playerMovement runs once.
	/// </summary>
	private int repectcount;
	public AudioManager am;


	private GameObject leftEnemyDied;
	private GameObject rightEnemyDied;
	private GameObject leftenemybeforedied;
	private GameObject rightenemybeforedied;
	private GameObject rightEnemy;
	private GameObject leftEnemey;
	/// <summary>
	/// Set by playAnimation and cleared after one landed hit or on a release with attackstatus 0,
	/// so one press damages an enemy at most once.
	/// </summary>
	private bool isPlayerAttacking;	
	private Animator leftAnimator;
	private Animator rightAnimator;

	[SerializeField]private Image HealthBarImage;
	[SerializeField]private float currentPlayerHealth;


	[SerializeField]private int maxPlayerHealth;
	public Sprite pauseImage;
	public Sprite playImage;
	private Image playPauseButton;

	private Animator leftCoinAnimator;
	private Animator rightCoinAnimator;
	private GameObject coinLeft;
	private GameObject coinRight;

	private Text ScoreText;
	private int score;
	/// <summary>
	/// True while an IdleStatePlayer coroutine is waiting.
	/// </summary>
	private bool isCoroutineRunning;
	private float speed = 5f;
	/// <summary>
	/// Trace: four hits take 7 to 3, the respawn resets it to 2, and two more hits reach 0, so six
	/// hits kill an enemy when none land during the respawn delay.
	/// </summary>
	private int leftEnemyHealth = 7;
	private int rightEnemyHealth = 7;
	private GameObject player;

	/// <summary>
	/// Counts down once per physics step with rightward input, so the left enemy appears on the
	/// 100th such step.
	/// </summary>
	private int leftEnemeyGeneratecount = 100;
	private int leftcount = 50;
	/// <summary>
	/// Set by the side detectors and cleared by the middle detector; they decide whether an enemy
	/// contact is a hit or damage.
	/// </summary>
	private bool isPlayerNearToRight;
	private bool isPlayerNearToLeft;
	
	 private bool isGamePaused;	
	private float secondsCount;
	private string gamePlayedTime;
	private Text timeShowerText;
	private Animator goodjobMessage;
	private GameObject message;
	/// <summary>
	/// executeOnceMessage and arrowonce are 0/1 flags that make the both-dead effects in Update run
	/// a single time.
	/// </summary>
	private int executeOnceMessage;
	private bool isPlayerRunning;
	private GameObject arraowIndication;
	private Text playerInstrction;
	private bool isPlayerLeftFacing;
	private bool isPlayerRightFacing;
	private int arrowonce;
	void Awake()
	{
		


	}



	// Use this for initialization
	void Start ()
	{
		AdsAddDestroy.destroyAds ();

		anim = GetComponent<Animator>();
		playerRigidBody = rigidbody2D;

	 	leftAnimator = GameObject.Find("EnemyLeft").GetComponent<Animator>();
	 	rightAnimator = GameObject.Find("EnemyRight").GetComponent<Animator>();	
		leftEnemyDied = GameObject.Find("enemydiedleft");
		rightEnemyDied = GameObject.Find("enemydiedright");
		rightEnemy = GameObject.Find("EnemyRight");
		
	 	coinLeft = GameObject.Find("coinleft");
		coinRight = GameObject.Find("coinright");
	
		leftenemybeforedied = GameObject.Find("enemybeforediedleft");
		rightenemybeforedied = GameObject.Find("enemybeforediedright");
	 	leftCoinAnimator = GameObject.Find("coinleft").GetComponent<Animator>();
	 	rightCoinAnimator = GameObject.Find("coinright").GetComponent<Animator>();
		
		leftEnemey = GameObject.Find("EnemyLeft");
		player = GameObject.Find("Player");
		 isPlayerRunning = false;
		
		rightenemybeforedied.SetActive(false);
		leftenemybeforedied.SetActive(false);
		leftEnemey.SetActive(false);
		leftEnemyDied.SetActive(false);
		rightEnemyDied.SetActive(false);

		coinLeft.SetActive(false);
		coinRight.SetActive(false);
		// Carries health over from the previous stage; PlayerPrefs returns 0 when the key is
		// missing.
		currentPlayerHealth =  PlayerPrefs.GetFloat("levelfirsthealth");
		arraowIndication = GameObject.Find("Arrowindication");
		goodjobMessage = GameObject.Find("goodjobanim").GetComponent<Animator>();
		 message = GameObject.Find("goodjobanim");
		ScoreText = GameObject.Find("Score").GetComponent<Text>();

		playPauseButton = GameObject.Find("PlayPause").GetComponent<Image>();
		timeShowerText = GameObject.Find("timeshower").GetComponent<Text>();

		playPauseButton.sprite = pauseImage;

		secondsCount = PlayerPrefs.GetFloat("secondcount");
		 arraowIndication.SetActive(false);

		playerInstrction = GameObject.Find("playerinstruction").GetComponent<Text>();
		am.jungleNightSound. Play();
		am.enenyArrowSound.Play();

		message.SetActive(false);
		score = PlayerPrefs.GetInt("levelfirstscore");

		// A score of 0 leaves the Score text as it was set in the scene.
		if(score != 0)
		{
		ScoreText.text = ""+score;
		}


	}
	
	// Update is called once per frame
	void Update ()
	{

		// HealthBar Update
		HealthBarImage.fillAmount = currentPlayerHealth / maxPlayerHealth;

		// The borders are the view edges at the player's depth, inset by half the sprite size so
		// the whole sprite stays visible.
		Vector3 dim = renderer.bounds.size;
		float dist = (transform.position - Camera.main.transform.position).z;
		
		float leftBorder = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, dist)).x + (dim.x / 2);

		float rightBorder = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, dist)).x - (dim.x / 2);

		float bottomBorder = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, dist)).y + (dim.y / 2);

		float topBorder = Camera.main.ViewportToWorldPoint(new Vector3(0, 1, dist)).y - (dim.y / 2);	

 		//PLAYER MOVEMENT STARTS HERE
		if(!isleftEnemydied && !isrightEnemydied && isPlayerRunning || isleftEnemydied && !isrightEnemydied && isPlayerRunning || !isleftEnemydied && isrightEnemydied && isPlayerRunning)
		{
		transform.position = new Vector3(Mathf.Clamp(transform.position.x,leftBorder+1.1f,rightBorder-1.1f),Mathf.Clamp(transform.position.y,bottomBorder,topBorder),transform.position.z);
		}

		if(!isPlayerRunning)
		{
		transform.position = new Vector3(Mathf.Clamp(transform.position.x,leftBorder,rightBorder),Mathf.Clamp(transform.position.y,bottomBorder,topBorder),transform.position.z);
		}
		//player movement ends

		
		
		if(isleftEnemydied && isrightEnemydied)
		{
			transform.position = new Vector3(Mathf.Clamp(transform.position.x,-7f,10f),Mathf.Clamp(transform.position.y,bottomBorder,topBorder),transform.position.z);
			if(arraowIndication != null)
			{
			arraowIndication.SetActive(true);
			}

			if(arrowonce == 0)
			{
			am.arrowIndicationSound.Play();arrowonce =1;
			}
			if(executeOnceMessage == 0)
			{
				executeOnceMessage = 1;
				message.SetActive(true);
				am.boardSound.Play();
				StartCoroutine(StopFloatingMessage(0.5f));
			}	
		}

		// Silences the arrow sound when the only living enemy is on the side the player is not
		// near; the detector triggers can start it again.
		if(isleftEnemydied && isPlayerNearToRight || isrightEnemydied && isPlayerNearToLeft)
		{
			am.enenyArrowSound.Stop();
		}

    
		// Quit The Game
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Resets the time scale because the pause sets it to 0 and loading a scene does not
			// restore it.
			Time.timeScale = 1f;
			Application.LoadLevel("MenuScreen");
		}
		// Time.deltaTime is scaled, so the timer stops while Time.timeScale is 0.
		UpdateTimerUI();
	}

	



	 /// <summary>
	 /// WaitForSeconds uses scaled time, so the load is held back while the game is paused.
	 /// </summary>
	 IEnumerator  LoadLevel (string name, float delay) {
           
		yield return new WaitForSeconds(delay);
		Application.LoadLevel(name);}

	void FixedUpdate()
	{
		playerMovement(hinput); 
	}

	public void playerJump(int jumpstatus)
	{
		print("Comming here");
	}


	/// <summary>
	/// Nothing plays until a fightleft or fightright trigger has set a facing flag; a health of
	/// exactly 0 still passes the check.
	/// </summary>
	public void playAnimation(int attackstatus)
	{
        
		if(isPlayerLeftFacing)
		{


			if (anim != null && currentPlayerHealth >= 0f && !isGamePaused)
			{
			anim.SetInteger("fightleft",1);
			am.swordFirghtSound.Play();
			 
			
			isPlayerAttacking = true;
			
			// While an IdleStatePlayer coroutine is pending, repeat presses start none, so the
			// fight integers reset 0.4 s after the first press.
			if(!isCoroutineRunning)
			{
			StartCoroutine(IdleStatePlayer("fightleft",0.4f));
			}
			
					
			}
		}else if(isPlayerRightFacing)
		{
			if (anim != null && currentPlayerHealth >= 0f && !isGamePaused )
			{
			anim.SetInteger("fightright",1);
			am.swordFirghtSound.Play();
			 
			
			isPlayerAttacking = true;
			
			if(!isCoroutineRunning)
			{
			StartCoroutine(IdleStatePlayer("fightright",0.4f));
			}
				
			}
		}


		if(attackstatus == 0)
		{
			isPlayerAttacking = false;
		}
	}

	/// <summary>
	/// Velocity follows any input value, but footsteps, animations and the spawn countdown react
	/// only to exactly 1 or -1, so an input of 0.5 moves without animating.
	/// </summary>
	void playerMovement(float horizontalInput)
	{
	
		
		
		
        Vector2 velocity = playerRigidBody.velocity;
		velocity.x = horizontalInput*speed;
		playerRigidBody.velocity = velocity;
		
        
		
		if(horizontalInput == 1f)
		{
			 rightcount ++;
			// After reaching 0 the counter keeps going negative, so the == 0 test matches a single
			// step.
			leftEnemeyGeneratecount = leftEnemeyGeneratecount-1;
			
			  if(leftEnemeyGeneratecount == 0 && repectcount == 0)
			{
				
				leftEnemey.SetActive(true);
				
				
	 			leftAnimator = GameObject.Find("EnemyLeft").GetComponent<Animator>();
				am.enenyArrowSound.Play();
				// Switches the clamp in Update to the inset margins and makes the enemies' arrows
				// active.
				isPlayerRunning = true;
				StartCoroutine(PlayerInstrucation(5f));
				repectcount = 1;
			}                                                       
			
			
			if(!am.footstepsSound.isPlaying)
			{
				am.footstepsSound.Play();
				
			}
			
			
			anim.SetInteger("rightspeed",1);
			
		}else
		{
			anim.SetInteger("rightspeed",0);
			
		}

		if(horizontalInput == -1f)
		{
			if(!am.footstepsSound.isPlaying)
			{
				am.footstepsSound.Play();
				
			}
			
		
			anim.SetInteger("leftspeed",-1);
			leftcount ++;
		}else
		{
			anim.SetInteger("leftspeed",0);
			
		}

	}

	public void startMoving(float horizontalinput)
	{
	    hinput = horizontalinput;
	}
	
	
	public void murgiAnimaion()
	{
	}
	
	/// <summary>
	/// Moves by Translate once per call, independently of the velocity that FixedUpdate sets.
	/// </summary>
	public void moveLeft(int walkStatusValue)
	{
		
		 transform.Translate (-speed * Time.deltaTime, 0, 0); 
		leftcount ++;
	}
	public void moveRight(int walkStatusValue)
	{
		transform.Translate(speed * Time.deltaTime, 0, 0);
		
		rightcount ++;
		anim.Play("RightWalk");
	}
	/// <summary>
	/// The pause state is read from the button sprite, so the sprite must only be changed here.
	/// </summary>
	public void gamePlayPause()
	{
		
		if (playPauseButton.sprite == pauseImage) 
		{
			isGamePaused = true;
			
			playPauseButton.sprite = playImage;
			am.backgroundSound.Stop();
			am.jungleNightSound.Stop();
			am.jungleNightSound.Stop();
			am.enenyArrowSound.Stop();
			am.fireSound.Stop();
			
			// A time scale of 0 also stops FixedUpdate and any pending WaitForSeconds coroutines
			// until resume.
			Time.timeScale = 0f;
			
		}else if(playPauseButton.sprite == playImage)
		{
			am.backgroundSound.Play();
			am.jungleNightSound.Play();
			am.enenyArrowSound.Play();
			
			isGamePaused = false;
			
			playPauseButton.sprite = pauseImage;
			
			Time.timeScale = 1f;
		}
	}
	public void checkStatus(int value)
	{
   		print("Presss Button status:"+value);
	}
	/// <summary>
	/// Each tag or name check below is separate, so one contact can match several branches.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
			{
		
		
		 // A hit counts only while attacking and inside the left detector's range.
		 if (other.gameObject.tag == "leftenemy" && isPlayerAttacking && isPlayerNearToLeft) {
			leftEnemyHealth = leftEnemyHealth-1;
			isPlayerAttacking = false;
			print("Left Health:"+leftEnemyHealth);
			// The exact match fires once, when health passes 3.
			if(leftEnemyHealth == 3)
			{
				
			 leftenemybeforedied.SetActive(true);
				StartCoroutine(GenerateLeftEnemyAgain(2f));
			}
			// At 0 the enemy is destroyed, its death object and a coin are shown, and 1000 is
			// added to the score, which CoinDestroyed displays half a second later.
			if(leftEnemyHealth == 0 )
			{
				Destroy(other.gameObject);
				leftEnemyDied.SetActive(true);
				StartCoroutine(EnemiesDied(leftEnemyDied,1));
				coinLeft.SetActive(true);
				am.coinSound.Play();
				StartCoroutine(CoinDestroyed(coinLeft));
				leftCoinAnimator.Play("thousandcoin");
				isleftEnemydied = true;
				score = score+1000;
			}
			
		}else if(other.gameObject.tag == "leftenemy" && !isPlayerAttacking && !isPlayerNearToLeft)
		{
			print("Alex left enemy is attacking to you..");
			currentPlayerHealth= currentPlayerHealth - 10f;
			if(currentPlayerHealth == 0f || currentPlayerHealth <= 0f)
			{
				am.mainPlayerDied.Play();
				// Saves the timer string for the death scene; LoadDelayLevel saves the score.
				PlayerPrefs.SetString("gameplayedtime",gamePlayedTime);
				
				player.transform.position += new Vector3(0f,-0.5f,0f);
				
				
				anim.SetInteger("playerdiedright",1); 
				
				StartCoroutine(LoadDelayLevel("DiedWithArrow",0.5f));
				
			}
		}
		
		
		if (other.gameObject.tag == "rightenemy" && isPlayerAttacking && isPlayerNearToRight) {
			rightEnemyHealth = rightEnemyHealth-1;
			isPlayerAttacking = false;
			print("Right Health:"+rightEnemyHealth);
			if(rightEnemyHealth == 3)
			{
				 rightenemybeforedied.SetActive(true);
				
				StartCoroutine(GenerateRightEnemyAgain(2f));
				
				
			}
			if(rightEnemyHealth == 0 )
			{
				
				Destroy(other.gameObject);
				rightEnemyDied.SetActive(true);
				StartCoroutine(EnemiesDied(rightEnemyDied,2));
				coinRight.SetActive(true);
				am.coinSound.Play();
				StartCoroutine(CoinDestroyed(coinRight));
			
				rightCoinAnimator.Play("thousandcoin");
				isrightEnemydied = true;
				score = score+1000;
				
			}
		}else if(other.gameObject.tag == "rightenemy" && !isPlayerAttacking && !isPlayerNearToRight)
		{
			print("Alex right enemy is attacking to you..");
			currentPlayerHealth = currentPlayerHealth - 10f;
			if(currentPlayerHealth == 0f || currentPlayerHealth <= 0f)
			{
				am.mainPlayerDied.Play();
				PlayerPrefs.SetString("gameplayedtime",gamePlayedTime);
				
				player.transform.position += new Vector3(0f,-0.5f,0f);
				anim.SetInteger("playerdiedleft",1); 
				
				StartCoroutine(LoadDelayLevel("DiedWithArrow",0.5f));
			}
			
			
		}
		
		// Saves health, score and seconds under second-stage keys for the next scene, then loads
		// it after 1 second.
		if(other.gameObject.tag == "levelfinish" && isleftEnemydied && isrightEnemydied)
		{
			PlayerPrefs.SetFloat("levelsecondhealth",currentPlayerHealth);
			PlayerPrefs.SetInt("levelsecondscore",score);
			PlayerPrefs.SetFloat("secondcount",secondsCount);


			StartCoroutine(LoadLevel("LevelTwo_firststage",1f));
		}


		// Entering the left zone makes that enemy play its idle-state animation and marks the
		// player as near it.
		if(other.gameObject.name == "leftattackdetector")
		{
			print("This is Left attacking");
			if(!am.enenyArrowSound.isPlaying)
			{
				am.enenyArrowSound.Play();
			}
			if(leftAnimator != null)
			{
			
				
			 	leftAnimator.SetInteger("enemyleftidle",1);
				
			}
			isPlayerNearToLeft = true;

		}

		// The middle zone clears both near flags, but each only when that side's animator was
		// found.
		if(other.gameObject.name == "middleattackdetector")
		{
			if(!am.enenyArrowSound.isPlaying)
			{
			am.enenyArrowSound.Play();
			}
		
			if(leftAnimator != null)
			{
				
				leftAnimator.SetInteger("enemyleftidle",0);
				
				isPlayerNearToLeft = false;
			}
			
			if(rightAnimator != null)
			{
				
			 	rightAnimator.SetInteger("enemyrightidle",0);
				isPlayerNearToRight = false;
			}
			 print("This is middle attacking");

		}

		if(other.gameObject.name == "rightattackdetector")
		{
			
			if(rightAnimator != null)
			{
				
			 	rightAnimator.SetInteger("enemyrightidle",1);
				
			}
			isPlayerNearToRight = true;
			


			print("This is Right attacking");
		}

		// Update tests arraowIndication against null, which a destroyed Unity object satisfies, so
		// removing it here stops the reactivation.
		if(other.gameObject.name == "Arrowindication")
		{
			Destroy(other.gameObject);
		}

		   // Facing is set only by these triggers and tells playAnimation which attack to play.
		   if(other.gameObject.name == "fightleft")
			{
			print("Fight left");
			isPlayerLeftFacing = true;
			isPlayerRightFacing = false;
		}
		   if(other.gameObject.name == "fightright")
		   {
			print("Fight Right");
			isPlayerLeftFacing = false;
			isPlayerRightFacing = true;
		}


		
		
		
	}


	/// <summary>
	/// enemyStatus 1 means left and 2 right; it hides that side's wounded object at once, then
	/// hides the death object after 1 second.
	/// </summary>
	IEnumerator EnemiesDied(GameObject enemyDiedGameObject,int enemyStatus)
	{
		
		am.thinVillenDiedSound.Play();
		
		
		if(enemyStatus == 1 && leftenemybeforedied != null)
		{
		 leftenemybeforedied.SetActive(false);
		}
		
		if(enemyStatus == 2 && rightenemybeforedied != null )
		{
			rightenemybeforedied.SetActive(false);
		}
		
		yield return new WaitForSeconds(1f);
		enemyDiedGameObject.SetActive(false);
		
		
	}
	/// <summary>
	/// The score text is refreshed here, so it changes when the coin disappears.
	/// </summary>
	IEnumerator  CoinDestroyed (GameObject coin) {
		
		yield return new WaitForSeconds(0.5f);
		coin.SetActive(false);
		ScoreText.text =  ""+score;
		
	}

	IEnumerator LoadDelayLevel(string _name,float _delay)
	{
		PlayerPrefs.SetInt("DiedScore",score);

		yield return new WaitForSeconds(_delay);
		Application.LoadLevel(_name);	
	}
	
	/// <summary>
	/// Clears both fight integers whatever _name is, and stops the sword sound after the delay.
	/// </summary>
	IEnumerator IdleStatePlayer(string _name,float _delay)
	{
		isCoroutineRunning = true;
		yield return new WaitForSeconds(_delay);


		anim.SetInteger("fightleft",0);
		anim.SetInteger("fightright",0);
		am.swordFirghtSound.Stop();
		isCoroutineRunning =false;
	}


	/// <summary>
	/// Hides the enemy while its wounded object shows, then swaps them back after the delay; health
	/// becomes 2 even if the wounded object is gone.
	/// </summary>
	IEnumerator GenerateLeftEnemyAgain(float _delay)
	{
		
		leftEnemey.SetActive(false);
		yield return new WaitForSeconds(_delay);
		if(leftenemybeforedied != null)
		{
		leftenemybeforedied.SetActive(false);
			leftEnemey.SetActive(true);
		}
		leftEnemyHealth = 2;
		leftAnimator.SetInteger("enemyleftidle",1);

	}
	
	IEnumerator GenerateRightEnemyAgain(float _delay)
	{
		rightEnemy.SetActive(false);
		yield return new WaitForSeconds(_delay);
		if(rightenemybeforedied != null)
		{
		 rightenemybeforedied.SetActive(false);	
			rightEnemy.SetActive(true);
		}
		rightEnemyHealth = 2;
		rightAnimator.SetInteger("enemyrightidle",1);
		
	}

	/// <summary>
	/// The message appears, switches animation after 0.5 seconds and is hidden 2.5 seconds later,
	/// about 3 seconds in all.
	/// </summary>
	IEnumerator StopFloatingMessage(float _delay)
	{
		yield return new WaitForSeconds(_delay);
		goodjobMessage.SetInteger("msgshow",1);
		StartCoroutine(DestroyMessageBoard(2.5f));
	}
	
	
	IEnumerator DestroyMessageBoard(float _delay)
	{
		yield return new WaitForSeconds(_delay);
		message.SetActive(false);
		
	}

	/// <summary>
	/// For example 3725.4 seconds formats as 01:02:05; TimeSpan.Hours wraps at 24 because whole
	/// days are held separately.
	/// </summary>
	public void UpdateTimerUI()
	{
		secondsCount += Time.deltaTime;
		TimeSpan time = TimeSpan.FromSeconds(secondsCount);	
		gamePlayedTime = string.Format("{0:D2}:{1:D2}:{2:D2}", time.Hours, time.Minutes, time.Seconds);
		
		timeShowerText.text = gamePlayedTime;
	}

	/// <summary>
	/// Shows the goal for 5 seconds after the left enemy spawns, then clears the text.
	/// </summary>
	IEnumerator PlayerInstrucation(float _delay)
	{
		playerInstrction.text = "Kill both enemies";
		yield return new WaitForSeconds(_delay);
		playerInstrction.text = "";
		
	}



}
