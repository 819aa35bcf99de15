/*
 * Runs the player in a two-enemy stage. Touch buttons set a horizontal input or start sword
 * attacks, FixedUpdate turns that input into rigidbody velocity, and Update keeps the player on
 * screen and refreshes the health bar and play timer. Trigger contacts drive the fight: detector
 * objects mark which enemy the player is beside and which way they face, an attack tap lets the
 * next contact with that enemy cost it one health, and contact while not attacking costs the
 * player 10. Health, score and elapsed seconds are loaded from PlayerPrefs in Start and written
 * back when the level ends or the player dies. Timed steps run as WaitForSeconds coroutines, which
 * stall while Time.timeScale is 0.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;


public class PlayerTwoSecondStage : MonoBehaviour {

	private float speed = 5f;
	Animator anim;
	Rigidbody2D playerRigidBody;
	private bool isleftEnemydied=false;
	private bool isrightEnemydied=false;
	private int rightcount;
	private float hinput;
	/// <summary>
	/// Enemy health starts at 11. Reaching 3 respawns the enemy with 2, so each enemy takes 10 hits
	/// in all.
	/// </summary>
	private int leftEnemyHealth = 11;
	private int rightEnemyHealth = 11;
	public AudioManager am;
	private int repectcount=0;
	/// <summary>
	/// Counts down once per physics step with right input. When it reaches 0 the left enemy
	/// appears, and repectcount keeps that to a single time.
	/// </summary>
	private int leftEnemeyGeneratecount=100;
	private int leftcount=50;
	private GameObject leftEnemyDied;
	private GameObject rightEnemyDied;
	private GameObject leftenemybeforedied, rightenemybeforedied;
	private GameObject rightEnemy, leftEnemey;
	private bool isPlayerAttacking=false;
	private Animator leftAnimator;
	private Animator rightAnimator;
	private Animator leftcreaterAnimator;
	private Animator rightcreaterAnimator;
	[SerializeField]
	private Image HealthBarImage;
	[SerializeField]
	private float currentPlayerHealth;
	[SerializeField]
	private int maxPlayerHealth;
	public Sprite pauseImage;
	public Sprite playImage;
	private Image playPauseButton;
	private GameObject player;
	private Animator leftCoinAnimator;
	private Animator rightCoinAnimator;
	private GameObject coinLeft;
	private GameObject coinRight;
	private Text ScoreText;
	private int score = 0;
	/// <summary>
	/// Set while IdleStatePlayer is waiting, so repeated attack taps do not stack reset timers.
	/// </summary>
	private bool isCoroutineRunning=false;
	/// <summary>
	/// Set and cleared by the attack detector triggers. A hit on an enemy only counts while the
	/// player is beside it.
	/// </summary>
	private bool isPlayerNearToRight=false;
	private bool isPlayerNearToLeft=false;
	private bool isGamePaused = false;
	private float secondsCount=0f;
	private string gamePlayedTime="";
	private Text timeShowerText;
	private Animator goingonAnimator;
	private GameObject msgGoingup;
	/// <summary>
	/// Set to 1 the first time both enemies are dead, so the message starts once although Update
	/// checks every frame.
	/// </summary>
	private int executeOnceMessage=0;
	/// <summary>
	/// False until the left enemy appears. While true, and until both enemies die, the screen clamp
	/// keeps an extra 1.1-unit margin.
	/// </summary>
	private bool isPlayerRunning=false;
	private GameObject arraowIndication;
	private Text playerInstrction;
	private bool isPlayerLeftFacing = true;
	private bool isPlayerRightFacing = false;
	private int arrowonce = 0;

	private void Awake()
	{

	}

	// Use this for initialization
	void Start () {
		AdsAddDestroy.destroyAds ();
		anim = GetComponent<Animator>();
		playerRigidBody=GetComponent<Rigidbody2D>();
		// Every object is looked up before any SetActive(false) below, because GameObject.Find
		// only returns active objects. Moving a deactivation above its lookup would make that
		// lookup return null.
		leftAnimator=GameObject.Find("EnemyLeft").GetComponent<Animator>();
		rightAnimator=GameObject.Find("EnemyRight").GetComponent<Animator>();
		leftEnemyDied=GameObject.Find("enemydiedleft");
		rightEnemyDied=GameObject.Find("enemydiedright");
		coinLeft=GameObject.Find("coinleft");
		coinRight=GameObject.Find("coinright");
		leftenemybeforedied=GameObject.Find("enemybeforediedleft");
		rightenemybeforedied=GameObject.Find("enemybeforediedright");
		leftcreaterAnimator=GameObject.Find("Createrleft").GetComponent<Animator>();
		rightcreaterAnimator=GameObject.Find("Createrright").GetComponent<Animator>();
		leftCoinAnimator = GameObject.Find ("coinleft").GetComponent<Animator> ();
		rightCoinAnimator = GameObject.Find ("coinright").GetComponent<Animator> ();
		leftEnemey=GameObject.Find("EnemyLeft");
		rightEnemy=GameObject.Find("EnemyRight");
		rightenemybeforedied.SetActive(false);
		leftenemybeforedied.SetActive(false);
		leftEnemey.SetActive(false);
		leftEnemyDied.SetActive(false);
		rightEnemyDied.SetActive(false);
		player = GameObject.Find ("Player");
		coinLeft.SetActive (false);
		coinRight.SetActive(false);
		// PlayerPrefs returns 0 for a missing key, so a fresh start gives zero health, time and
		// score.
		currentPlayerHealth=PlayerPrefs.GetFloat("levelthirdhealth");
		arraowIndication=GameObject.Find("Arrowindication"); 
		arraowIndication.SetActive(false);
		isPlayerRunning=false;
		secondsCount = PlayerPrefs.GetFloat("secondcount");
		score = PlayerPrefs.GetInt("levelthirdscore");
		ScoreText = GameObject.Find ("Score").GetComponent<Text>();
		playPauseButton = GameObject.Find ("PlayPause").GetComponent<Image>();
		timeShowerText=GameObject.Find("timeshower").GetComponent<Text>();
		goingonAnimator = GameObject.Find ("keepgoinganim").GetComponent<Animator> ();
		msgGoingup=GameObject.Find("keepgoinganim");
		playerInstrction=GameObject.Find("playerinstruction").GetComponent<Text>();
		am.jungleNightSound.Play();
		am.enenyArrowSound.Play();
		msgGoingup.SetActive(false);
		playPauseButton.sprite = pauseImage;
		// With score 0 the Score text keeps whatever the scene set. Otherwise it shows the
		// carried-over score.
		if(score!=0)
		{
			ScoreText.text=string.Empty+score;
		}
	}
	

	// Update is called once per frame
	void Update () {

		// A float divided by an int gives a float, e.g. 70 / 100 = 0.7. maxPlayerHealth must not
		// be 0.
		HealthBarImage.fillAmount=currentPlayerHealth/maxPlayerHealth;
		Vector3 playerSize = renderer.bounds.size;
		float viewDistance = transform.position.z - Camera.main.transform.position.z;
		// Edges of the camera view at the player's depth, inset by half the sprite size so the
		// whole sprite stays visible.
		float leftborder = Camera.main.ViewportToWorldPoint (new Vector3 (0, 0, viewDistance)).x + playerSize.x / 2;
		float rightborder = Camera.main.ViewportToWorldPoint (new Vector3 (1, 0, viewDistance)).x - playerSize.x / 2;
		float bottomborder = Camera.main.ViewportToWorldPoint (new Vector3 (0, 0, viewDistance)).y + playerSize.y / 2;
		float topborder = Camera.main.ViewportToWorldPoint (new Vector3 (0, 1, viewDistance)).y - playerSize.y / 2;


		
		// Reduces to: running and not both enemies dead. In that case an extra 1.1-unit margin
		// keeps the player off the screen edges.
		if(!isleftEnemydied && !isrightEnemydied && isPlayerRunning || (isleftEnemydied && !isrightEnemydied && isPlayerRunning) || (!isleftEnemydied && isrightEnemydied && isPlayerRunning))
		{
			transform.position = new Vector3 (Mathf.Clamp (transform.position.x, leftborder+1.1f, rightborder-1.1f), Mathf.Clamp (transform.position.y, bottomborder, topborder), transform.position.z);
		}

		// Before the left enemy appears the player may go right up to the view edges.
		if(!isPlayerRunning)
		{
			transform.position = new Vector3 (Mathf.Clamp (transform.position.x, leftborder, rightborder), Mathf.Clamp (transform.position.y, bottomborder, topborder), transform.position.z);
		}

		// Once both enemies are dead the x clamp switches to the fixed world range -7 to 10 and
		// the arrow shows. The counters limit the arrow sound and the message to the first frame.
		if(isleftEnemydied && isrightEnemydied)
		{
			transform.position = new Vector3 (Mathf.Clamp (transform.position.x, -7f, 10f), Mathf.Clamp (transform.position.y, bottomborder, topborder), transform.position.z);
			if(arraowIndication!=null)
			{
				arraowIndication.SetActive(true);
			}
			if(arrowonce==0){
				am.arrowIndicationSound.Play();
				arrowonce=1;
			}
			if(executeOnceMessage==0)
			{
				executeOnceMessage=1;
				msgGoingup.SetActive(true);
				am.boardSound.Play();
				StartCoroutine(StopFloatingMessage(0.5f));
			}
		}

		// With one enemy dead and the player beside the other, the arrow sound is stopped each
		// frame. Entering the left attack detector can start it again.
		if((isleftEnemydied && isPlayerNearToRight) || (isrightEnemydied && isPlayerNearToLeft))
		{
			am.enenyArrowSound.Stop();
		}

		// Time.timeScale is global and survives a scene load, so it is reset to 1 in case the game
		// is paused.
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Time.timeScale = 1;
			Application.LoadLevel("MenuScreen");
		}

		UpdateTimerUI();
	}


	IEnumerator LoadLevel(string name,float delay)
	{
		yield return new WaitForSeconds (delay);
		Application.LoadLevel (name);
	}


	//this is the ideal place for the physics calculation
	void FixedUpdate()
	{
		// The input stored by startMoving stays in effect every physics step until it is changed.
		playerMovement (hinput);
	}

	public void playerJump(int jumpstatus){

		print ("Comming here");
	}

	//this method is called when player tap on attack image
	public void playAnimation(int attackstatus)
	{
		// Attacks use the current facing and are ignored while paused or with negative health.
		// Each one plays the sword sound and arms a single hit.
		if (isPlayerLeftFacing) 
		{
			if (anim != null && currentPlayerHealth >=0f && isGamePaused==false) {
				anim.SetInteger ("fightleft", 1);
				am.swordFirghtSound.Play();
				isPlayerAttacking = true;
				if (isCoroutineRunning == false) {
					StartCoroutine (IdleStatePlayer ("fightleft", 0.4f));
				}
			
			}
		} 
		else if (isPlayerRightFacing) 
		{
			if (anim != null && currentPlayerHealth >=0f && isGamePaused==false) {
				anim.SetInteger ("fightright", 1);
				am.swordFirghtSound.Play();
				isPlayerAttacking = true;
				if (isCoroutineRunning == false) {
					StartCoroutine (IdleStatePlayer ("fightright", 0.4f));
				}
				
			}
		}
		// An attackstatus of 0 disarms the hit, even one armed in this same call.
		if(attackstatus==0)
		{
			isPlayerAttacking=false;
		}
	}

	//it actually a player movement method, based upon horizontal input
	//1 for move towards right
	//-1 for move towards left
	//0 stay as idle
	//Method is called in fixedUpdate which is physics relaeted method
	void playerMovement(float horizontalInput){
		// Only the x velocity is replaced; y keeps what the physics engine computed.
		Vector2 playerVelocity = playerRigidBody.velocity;
		playerVelocity.x = horizontalInput * speed;
		playerRigidBody.velocity = playerVelocity;
		// Comparisons are exact. Only inputs of exactly 1 or -1 animate, count and play footsteps,
		// while other values still move the body.
		if (horizontalInput == 1) 
		{
			rightcount++;
			leftEnemeyGeneratecount=leftEnemeyGeneratecount-1;

			// After 100 steps of right input the left enemy is shown once, the instruction text
			// appears for 5 seconds and the running clamp takes effect. Its animator is looked up
			// again now that the enemy is active.
			if(leftEnemeyGeneratecount==0 && repectcount==0)
			{
				leftEnemey.SetActive(true);
				leftAnimator=GameObject.Find("EnemyLeft").GetComponent<Animator>();
				repectcount=1;
				StartCoroutine(PlayerInstrucation(5f));
				isPlayerRunning=true;
			}
			if(am.footstepsSound.isPlaying==false)
			{
				am.footstepsSound.Play();
			}
			anim.SetInteger("rightspeed",1);
		} 
		else 
		{
			anim.SetInteger("rightspeed",0);
		}
		if (horizontalInput == -1) 
		{
			if(am.footstepsSound.isPlaying==false)
			{
				am.footstepsSound.Play();
			}
			anim.SetInteger("leftspeed",-1);
			leftcount++;
		} 
		else 
		{
			anim.SetInteger("leftspeed",0);
		}
	}



	public void startMoving(float horizontalinput)
	{
		hinput=horizontalinput;
	}

	//this method is called when player presss murgi poses button
	public void murgiAnimaion()
	{
	}
	
	//this method is called when player click upon left arrow button
	public void moveLeft(int walkStatusValue)
	{
		// Moves the transform directly by one frame's distance, separate from the rigidbody
		// velocity path.
		transform.Translate (-speed*Time.deltaTime,0,0);
		leftcount ++;

	}

	//this method ic called when player click upon right arrow button
	public void moveRight(int walkStatusValue){
		transform.Translate (speed*Time.deltaTime,0,0);
		rightcount ++;

		anim.Play ("RightWalk");
	}

	public void gamePlayPause()
	{
		// The button sprite holds the pause state: showing pauseImage means the game is running. A
		// Time.timeScale of 0 halts FixedUpdate, the WaitForSeconds coroutines and the timer.
		if (playPauseButton.sprite == pauseImage) 
		{
			isGamePaused=true;
			playPauseButton.sprite = playImage;
			am.backgroundSound.Stop();
			am.fireSound.Stop();
			am.jungleNightSound.Stop();
			am.enenyArrowSound.Stop();
			Time.timeScale = 0;
		} 
		else if (playPauseButton.sprite == playImage) 
		{
			isGamePaused=false;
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

	//here key part is fight with enemy that part will be from here
	void OnTriggerEnter2D(Collider2D other)
	{

		// A hit needs an armed attack and the player beside the enemy. It uses up the armed
		// attack, so each tap removes at most one health.
		if(other.gameObject.tag=="leftenemy" && isPlayerAttacking==true && isPlayerNearToLeft==true)
		{
			leftEnemyHealth=leftEnemyHealth-1;
			isPlayerAttacking=false;
			print ("Left Health:"+ leftEnemyHealth);

			// At 3 the enemy is swapped for its before-died object for 2 seconds and then returns
			// with health 2. From 11 that is 8 hits, then 2 more reach 0.
			if(leftEnemyHealth==3)
			{
				leftenemybeforedied.SetActive(true);
				StartCoroutine(GenerateLeftEnemyAgain(2f));
			}

			// At 0 the enemy is destroyed, the death and coin effects run on timers and 1000
			// points are added. The Score text updates when the coin hides.
			if(leftEnemyHealth==0)
			{
				Destroy(other.gameObject);
				leftEnemyDied.SetActive(true);
				StartCoroutine(EnemiesDied(leftEnemyDied,1));
				coinLeft.SetActive(true);
				am.coinSound.Play();
				StartCoroutine(CoinDestroyed(coinLeft));
				leftCoinAnimator.Play("thousandcoin");
				isleftEnemydied=true;
				score=score+1000;
			}
		}


		else if(other.gameObject.tag=="leftenemy" && isPlayerAttacking==false && isPlayerNearToLeft==false)
		{
			// Touching the enemy while neither attacking nor beside it costs 10 health. An armed
			// attack from too far, or an unarmed touch while beside it, does nothing.
			print("Sellezo left enemy is attacking to you..");
			currentPlayerHealth-=10f;
			// At 0 or below, the played time is saved, the player drops by 0.5 and the died scene
			// loads after 0.5 seconds.
			if(currentPlayerHealth==0f || currentPlayerHealth <=0f)
			{
				am.mainPlayerDied.Play();
				PlayerPrefs.SetString("gameplayedtime",gamePlayedTime);
				player.transform.position+=new Vector3(0f,-0.5f,0f);
				anim.SetInteger("playerdiedright",1);
				StartCoroutine(LoadDelayLevel("DiedWithArrow",0.5f));
			}
		}

		if(other.gameObject.tag=="rightenemy"  && isPlayerAttacking==true && isPlayerNearToRight==true)
		{
			rightEnemyHealth=rightEnemyHealth-1;
			isPlayerAttacking=false;
			print ("Right Health:"+ rightEnemyHealth);

			if(rightEnemyHealth==3)
			{
				rightenemybeforedied.SetActive(true);
				StartCoroutine(GenerateRightEnemyAgain(2f));
			}
			
			if(rightEnemyHealth==0)
			{
				Destroy(other.gameObject);
				rightEnemyDied.SetActive(true);
				StartCoroutine(EnemiesDied(rightEnemyDied,2));
				coinRight.SetActive(true);
				am.coinSound.Play();
				StartCoroutine(CoinDestroyed(coinRight));
				rightCoinAnimator.Play("thousandcoin");
				isrightEnemydied=true;
				score=score+1000;
			}
		}





		else if(other.gameObject.tag=="rightenemy" && isPlayerAttacking==false && isPlayerNearToRight==false)
		{
			print("Sellezo right enemy is attacking to you..");
			currentPlayerHealth-=10f;
			if(currentPlayerHealth==0f || currentPlayerHealth <=0f)
			{
				am.mainPlayerDied.Play();
				PlayerPrefs.SetString("gameplayedtime",gamePlayedTime);
				player.transform.position+=new Vector3(0f,-0.5f,0f);
				anim.SetInteger("playerdiedleft",1);
				StartCoroutine(LoadDelayLevel("DiedWithArrow",0.5f));

			}
		}

		if(other.gameObject.tag=="levelfinish")
		{
			// The finish only works once both enemies are dead. Health, score and elapsed seconds
			// are saved before the next scene loads after 1 second.
			if(isleftEnemydied && isrightEnemydied)
			{
				print("Current health is:"+currentPlayerHealth);
				PlayerPrefs.SetFloat("levelfourthhealth",currentPlayerHealth);
				PlayerPrefs.SetInt("levelfourthscore",score);
				PlayerPrefs.SetFloat("secondcount",secondsCount);
				StartCoroutine(LoadLevel("LevelThreee_stagefirst",1f));
			}
		}

		// Hazards cost 2 health per touch; at 0 or below the player dies as from an arrow.
		if(other.gameObject.tag=="createrleft")
		{
			print("Yes creater left is working properly:");
			currentPlayerHealth-=2f;
		}


		if(other.gameObject.tag=="createrright")
		{
			
			print("Yes creater right is working properly:");
			currentPlayerHealth-=2f;
		}

		if((other.gameObject.tag=="createrleft" || other.gameObject.tag=="createrright") && currentPlayerHealth<=0f)
		{
			am.mainPlayerDied.Play();
			PlayerPrefs.SetString("gameplayedtime",gamePlayedTime);
			player.transform.position+=new Vector3(0f,-0.5f,0f);
			// The death animation mirrors the hazard side: createrleft plays playerdiedright.
			anim.SetInteger(other.gameObject.tag=="createrleft" ? "playerdiedright" : "playerdiedleft",1);
			StartCoroutine(LoadDelayLevel("DiedWithArrow",0.5f));
		}



		//Moslty uses animator
		if(other.gameObject.name=="createrleftdetector")
		{
			// Each creater detector sets its own side's animator to 0 and the other side's to 1.
			if(leftcreaterAnimator!=null)
			{
				leftcreaterAnimator.SetInteger("createrleftidle",0);
			}

			if(rightcreaterAnimator!=null)
			{
				rightcreaterAnimator.SetInteger("createrrightidle",1);
			}
		}

		if(other.gameObject.name=="createrrightdetector")
		{
			print("This is right attacking");
			if(leftcreaterAnimator!=null)
			{
				leftcreaterAnimator.SetInteger("createrleftidle",1);
			}

			if(rightcreaterAnimator!=null)
			{
				rightcreaterAnimator.SetInteger("createrrightidle",0);
			}
		}




		// Entering a side detector marks the player as beside that enemy and sets its animator to
		// 1. The middle detector clears both.
		if(other.gameObject.name=="leftattackdetector")
		{
			print("This is Left attacking");
			if(am.enenyArrowSound.isPlaying==false)
			{
				am.enenyArrowSound.Play();
			}
			if(leftAnimator!=null)
			{
				leftAnimator.SetInteger("enemyleftidle",1);
			}
			isPlayerNearToLeft=true;
			
		}

		//Play static animation
		if(other.gameObject.name=="middleattackdetector")
		{
			if(am.enenyArrowSound.isPlaying==false)
			{
				am.enenyArrowSound.Play();
			}
			// The near flags are cleared only inside the null checks, so with a missing animator
			// the flag stays set.
			if(leftAnimator!=null)
			{
				leftAnimator.SetInteger("enemyleftidle",0);

				isPlayerNearToLeft=false;
			}
			if(rightAnimator!=null)
			{
				rightAnimator.SetInteger("enemyrightidle",0);
				isPlayerNearToRight=false;
			}
		}

		if(other.gameObject.name=="rightattackdetector")
		{
			
			if(rightAnimator!=null)
			{
				rightAnimator.SetInteger("enemyrightidle",1);
			}
			
			isPlayerNearToRight=true;
			print("This is Right attacking");
		}

		if(other.gameObject.name=="Arrowindication")
		{
			Destroy(other.gameObject);
		}

		// These triggers decide which fight animation playAnimation uses, and they always set the
		// two facing flags opposite.
		if(other.gameObject.name=="fightleft")
		{
			print("Fight left");
			isPlayerLeftFacing = true;
			isPlayerRightFacing=false;
		}
		
		if(other.gameObject.name=="fightright")
		{
			print("Fight Right");
			isPlayerLeftFacing = false;
			isPlayerRightFacing=true;
		}

	}



	/// <summary>
	/// enemyStatus 1 is left and 2 is right. The before-died object is hidden at once and the died
	/// object after 1 second.
	/// </summary>
	IEnumerator EnemiesDied(GameObject enemyDiedGameObject,int enemyStatus)
	{
		am.thinVillenDiedSound.Play();
		if(enemyStatus==1 && leftenemybeforedied!=null)
		{
			leftenemybeforedied.SetActive(false);
		}

		if(enemyStatus==2 && rightenemybeforedied!=null)
		{
			rightenemybeforedied.SetActive(false);
		}
		yield return new WaitForSeconds(1f);
		enemyDiedGameObject.SetActive(false);


	}

	/// <summary>
	/// The score text is refreshed here, half a second after a kill, not at the moment the score
	/// changes.
	/// </summary>
	IEnumerator CoinDestroyed(GameObject coin)
	{
		yield return new WaitForSeconds(0.5f);
		coin.SetActive (false);
		ScoreText.text=string.Empty+score;
	}


	/// <summary>
	/// Score is saved under DiedScore before the wait.
	/// </summary>
	IEnumerator LoadDelayLevel(string _name,float _delay)
	{
		PlayerPrefs.SetInt("DiedScore",score);
		yield return new WaitForSeconds (_delay);
		Application.LoadLevel (_name);
	}

	/// <summary>
	/// Resets both fight parameters and the sword sound 0.4 seconds after the first tap. Taps
	/// inside that window do not extend it.
	/// </summary>
	IEnumerator IdleStatePlayer(string _name,float _delay)
	{
		isCoroutineRunning = true;
		yield return new WaitForSeconds (_delay);
		anim.SetInteger ("fightleft", 0);
		anim.SetInteger ("fightright", 0);
		am.swordFirghtSound.Stop();
		isCoroutineRunning = false;
	}


	/// <summary>
	/// Runs when health reaches 3. Health is set to 2 after the delay even if the before-died
	/// object is gone.
	/// </summary>
	IEnumerator GenerateLeftEnemyAgain(float _delay)
	{
		leftEnemey.SetActive(false);
		leftenemybeforedied.SetActive(true);
		yield return new WaitForSeconds (_delay);
		if (leftenemybeforedied != null) 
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
		rightenemybeforedied.SetActive(true);
		yield return new WaitForSeconds (_delay);
		if (rightenemybeforedied != null) 
		{
			rightenemybeforedied.SetActive(false);
			rightEnemy.SetActive(true);
		}
		rightEnemyHealth = 2;
		rightAnimator.SetInteger("enemyrightidle",1);	
	}

	/// <summary>
	/// The board sound stops after 0.2 seconds, the message animates after a further _delay, and
	/// the board hides 2.5 seconds later: 0.2 + 0.5 + 2.5 = 3.2 seconds from Update's call.
	/// </summary>
	IEnumerator StopFloatingMessage(float _delay)
	{
		yield return new WaitForSeconds(0.2f);
		am.boardSound.Stop();
		yield return new WaitForSeconds (_delay);
		goingonAnimator.SetInteger ("msgshow", 1);
		StartCoroutine(DestroyMessageBoard(2.5f));
	}

	IEnumerator DestroyMessageBoard(float _delay)
	{
		yield return new WaitForSeconds (_delay);
		msgGoingup.SetActive (false);
	}

	public void UpdateTimerUI()
	{
		// Uses scaled deltaTime, so the clock stops while paused and continues from the loaded
		// secondcount. For example, 3725.4 seconds shows 01:02:05, and Hours wraps after 24.
		secondsCount+=Time.deltaTime;
		TimeSpan t = TimeSpan.FromSeconds(secondsCount);
		gamePlayedTime = string.Format("{0:D2}:{1:D2}:{2:D2}", 
		                               t.Hours, 
		                               t.Minutes, 
		                               t.Seconds);
		timeShowerText.text = gamePlayedTime;
	}

	/// <summary>
	/// Started when the left enemy appears; the text clears 5 seconds later.
	/// </summary>
	IEnumerator PlayerInstrucation(float _delay)
	{
		playerInstrction.text="Kill both enemies";
		yield return new WaitForSeconds(_delay);
		playerInstrction.text=string.Empty;
	}
	
}
