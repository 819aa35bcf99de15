/*
 * Drives the player in a stage with a left and a right enemy: it turns stored horizontal input
 * into rigidbody movement, keeps the player inside the camera view, resolves sword hits and
 * incoming damage through trigger contacts, and loads the next scene once both enemies are dead.
 * Start finds the scene objects by name and restores health, score and elapsed time from
 * PlayerPrefs. FixedUpdate applies the input stored by startMoving. OnTriggerEnter2D relies on the
 * facing and proximity flags set by earlier trigger contacts and on the attack flag set by
 * playAnimation. Delays such as respawning a weakened enemy, hiding death and coin effects,
 * resetting the attack animation and loading scenes run as coroutines on scaled time, so they stop
 * while the game is paused.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

public class PlayerTwoFirstStage : MonoBehaviour {

    /// <summary>
    /// Horizontal speed in world units per second. It sets the rigidbody velocity in playerMovement
    /// and the per-frame steps in moveLeft and moveRight.
    /// </summary>
    float speed = 5.0f;
    Animator anim;
    Rigidbody2D playerRigidBody;

    //These are killing conditions:
    bool isleftEnemydied = false;
    bool isrightEnemydied = false;

    /// <summary>
    /// Each enemy takes ten hits. Eight hits bring it from 11 to 3, which starts a two-second
    /// respawn that sets health to 2, and two more hits bring it to 0.
    /// </summary>
    int leftEnemyHealth = 11;
    int rightEnemyHealth = 11;
    int rightcount = 0;
    float hinput = 0f;

    /// <summary>
    /// Counts down once per FixedUpdate while the input is exactly 1. The left enemy appears when
    /// it reaches 0, which at Unity's default fixed timestep of 0.02 s means two seconds of holding
    /// right.
    /// </summary>
    int leftEnemeyGeneratecount = 100;
    /// <summary>
    /// Set to 1 when the left enemy spawns, so the spawn block in playerMovement runs only once.
    /// </summary>
    int repectcount = 0;

    public AudioManager am;

    GameObject leftEnemyDied;
    GameObject rightEnemyDied;


    GameObject leftenemybeforedied;
    GameObject rightenemybeforedied;


    GameObject rightEnemy;
    GameObject leftEnemey;

    /// <summary>
    /// Set by playAnimation and cleared by the first enemy trigger that registers a hit, so one
    /// attack deals at most one point of damage.
    /// </summary>
    bool isPlayerAttacking = false;

    int leftcount = 50;

    Animator leftAnimator;
    Animator rightAnimator;


    Animator leftcreaterAnimator;
    Animator rightcreaterAnimator;


   
    /// <summary>
    /// Start replaces the inspector value of currentPlayerHealth with the saved health.
    /// maxPlayerHealth is the divisor for the health bar fill.
    /// </summary>
    [SerializeField]
    Image HealthBarImage;
    [SerializeField]
    float currentPlayerHealth;

    [SerializeField]
    int maxPlayerHealth;


    //Game play pause image:
    public Sprite pauseImage;
    public Sprite playImage;
    Image playPauseButton;

    //Gamecoin works:

    GameObject player;

    Animator leftCoinAnimator;
    Animator rightCoinAnimator;

    GameObject coinLeft;
    GameObject coinRight;


    Text ScoreText;

    int score = 0;
    /// <summary>
    /// Stays true while IdleStatePlayer waits, so repeated attacks inside its 0.4 s window do not
    /// schedule extra resets.
    /// </summary>
    bool isCoroutineRunning = false;

    //Player animation controller:
    bool isPlayerNearToRight = false;
    /// <summary>
    /// The side attack detectors set these flags and the middle detector clears them. A hit counts
    /// only when the player is near the enemy being touched, and damage is taken only when the
    /// player is not near it.
    /// </summary>
    bool isPlayerNearToLeft = false;

    bool isGamePaused;

    float secondsCount = 0.00f;
    String gamePlayedTime;
    Text timeShowerText;
	
	bool isPlayerRunning;
	
    GameObject arraowIndication;

	Text playerInstrction;
	
    /// <summary>
    /// Set by touching the "fightleft" or "fightright" objects. playAnimation starts no attack
    /// while both are false, as they are until the first such contact.
    /// </summary>
    bool isPlayerLeftFacing;
    bool isPlayerRightFacing;
	
	
	/// <summary>
	/// Holds 0 until the arrow indication sound has played once after both enemies die, and 1 after
	/// that.
	/// </summary>
	int arrowonce;

    void Awake()
    {



    }

    /// <summary>
    /// Objects are found by exact name. If a name changes in the scene, Find returns null and the
    /// GetComponent or SetActive call that follows throws.
    /// </summary>
    void Start()
    {
        AdsAddDestroy.destroyAds();

        anim = GetComponent<Animator>();
        playerRigidBody = GetComponent<Rigidbody2D>();
        leftAnimator = GameObject.Find("EnemyLeft").GetComponent<Animator>();
        rightAnimator = GameObject.Find("EnemyRight").GetComponent<Animator>();

        leftEnemyDied = GameObject.Find("enemydiedleft");
        rightEnemyDied = GameObject.Find("enemydiedright");

        coinLeft = GameObject.Find("coinleft");
        coinRight = GameObject.Find("coinright");

        leftenemybeforedied = GameObject.Find("enemybeforediedleft");
        rightenemybeforedied = GameObject.Find("enemybeforediedright");


        leftcreaterAnimator = GameObject.Find("Createrleft").GetComponent<Animator>();
        rightcreaterAnimator = GameObject.Find("Createrright").GetComponent<Animator>();


        leftCoinAnimator = GameObject.Find("coinleft").GetComponent<Animator>();
        rightCoinAnimator = GameObject.Find("coinright").GetComponent<Animator>();
       
        leftEnemey = GameObject.Find("EnemyLeft");
        rightEnemy = GameObject.Find("EnemyRight");

        rightenemybeforedied.SetActive(false);
        leftenemybeforedied.SetActive(false);

        // The left enemy is hidden only after its references are cached, because GameObject.Find
        // does not return inactive objects. playerMovement later reactivates it through the cached
        // reference.
        leftEnemey.SetActive(false);

        leftEnemyDied.SetActive(false);
        rightEnemyDied.SetActive(false);

        player = GameObject.Find("Player");

        coinLeft.SetActive(false);
        coinRight.SetActive(false);


        //Update health:
        currentPlayerHealth = PlayerPrefs.GetFloat("levelsecondhealth");



        //for Arrow indication.
        arraowIndication = GameObject.Find("Arrowindication");
        arraowIndication.SetActive(false);
		isPlayerRunning = false;


        // Health (read just above), elapsed seconds and score carry over from the previous stage
        // through PlayerPrefs. A missing key reads as 0.
        secondsCount = PlayerPrefs.GetFloat("secondcount");
        score = PlayerPrefs.GetInt("levelsecondscore");
        ScoreText = GameObject.Find("Score").GetComponent<Text>();

        playPauseButton = GameObject.Find("PlayPause").GetComponent<Image>();

        timeShowerText = GameObject.Find("timeshower").GetComponent<Text>();
		
		playerInstrction = GameObject.Find("playerinstruction").GetComponent<Text>();
		
		am.jungleNightSound.Play ();
		am.enenyArrowSound.Play ();
		
        playPauseButton.sprite = pauseImage;
        // A score of zero leaves the Score text as it was set in the scene. Any other score is
        // shown at once.
        if (score != 0)
        {
            ScoreText.text = "" + score;
        }

    }

    // Update is called once per frame
    void Update()
    {

        //Player Health Flow:
        HealthBarImage.fillAmount = (currentPlayerHealth) / maxPlayerHealth;


        // Above this, the health bar fills in proportion to current over maximum health. Here the
        // camera's edges are computed at the player's depth and moved inward by half the sprite's
        // size, so the whole sprite stays visible.
        Vector3 playerSize = renderer.bounds.size;
        float distance = (transform.position - Camera.main.transform.position).z;
        float leftBorder = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, distance)).x + playerSize.x / 2;
        float rightBorder = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, distance)).x - playerSize.x / 2;
        float bottomBorder = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, distance)).y + playerSize.y / 2;
        float topBorder = Camera.main.ViewportToWorldPoint(new Vector3(0, 1, distance)).y - playerSize.y / 2;

        // The three alternatives reduce to "running and not both enemies dead". In that case x is
        // kept a further 1.1 units inside each edge.
        if ((!isleftEnemydied && !isrightEnemydied && isPlayerRunning) || (isleftEnemydied && !isrightEnemydied && isPlayerRunning) || (!isleftEnemydied && isrightEnemydied && isPlayerRunning))
        {
			transform.position = new Vector3(Mathf.Clamp(transform.position.x, leftBorder + 1.1f, rightBorder - 1.1f), Mathf.Clamp(transform.position.y, bottomBorder, topBorder), transform.position.z);
        }
		
		// isPlayerRunning stays false until the left enemy spawns, so before then only the plain
		// screen bounds apply.
		if(!isPlayerRunning){
			transform.position = new Vector3(Mathf.Clamp(transform.position.x, leftBorder, rightBorder), Mathf.Clamp(transform.position.y, bottomBorder, topBorder), transform.position.z);
		}
		
		

        // With both enemies dead, x is clamped to the fixed world range -7 to 10 instead of the
        // inset camera edges.
        if (isleftEnemydied && isrightEnemydied)
        {
            transform.position = new Vector3(Mathf.Clamp(transform.position.x, -7f, 10f), Mathf.Clamp(transform.position.y, bottomBorder, topBorder), transform.position.z);
            // Touching the indicator destroys it. Unity's overloaded null comparison then treats
            // the destroyed object as null, so this check skips it.
            if (arraowIndication != null)
            {
                arraowIndication.SetActive(true);
            }
			if(arrowonce == 0){
				am.arrowIndicationSound.Play ();
				arrowonce = 1;
			}	
        }

        // The enemy arrow loop stops once one enemy is dead and the player has reached the other
        // enemy's detector. The attack detectors and resuming from pause can start it again.
        if ((isleftEnemydied && isPlayerNearToRight) || (isrightEnemydied && isPlayerNearToLeft))
        {
			am.enenyArrowSound.Stop ();
        }

        //Back button function:
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Time scale is reset first because pausing sets it to 0, and the value carries over
            // into the loaded scene.
            Time.timeScale = 1;
            Application.LoadLevel("MenuScreen");
        }
        UpdateTimerUI();
    }

    /// <summary>
    /// Waits the given delay in scaled time, then loads the named scene. It is used for the
    /// level-finish transition.
    /// </summary>
    IEnumerator LoadLevel(string name, float delay)
    {
        yield return new WaitForSeconds(delay);
        Application.LoadLevel(name);
    }


    void FixedUpdate()
    {
        // Uses the last value passed to startMoving, so movement continues every physics step
        // until startMoving is called with a new value.
        playerMovement(hinput);
    }

    public void playerJump(int jumpstatus)
    {
        print("Comming here");
    }


    //Sounds :
    public void playAnimation(int attackstatus)
    {
        //For Player left:
        if (isPlayerLeftFacing)
        {
            // The check is >= 0, so an attack is still allowed at exactly 0 health.
            if (anim != null && currentPlayerHealth >= 0 && !isGamePaused)
            {
                anim.SetInteger("fightleft", 1);
                am.swordFirghtSound.Play();
                isPlayerAttacking = true;

                // If a reset is already pending, this attack relies on it. For example, an attack
                // 0.3 s after the first has its animation cleared about 0.1 s later.
                if (!isCoroutineRunning)
                {
                    StartCoroutine(IdleStatePlayer("fightleft", 0.4f));
                }
            }
        }
        else if (isPlayerRightFacing)
        {
            if (anim != null && currentPlayerHealth >= 0 && !isGamePaused)
            {
                anim.SetInteger("fightright", 1);
                am.swordFirghtSound.Play();
                isPlayerAttacking = true;

                if (!isCoroutineRunning)
                {
                    StartCoroutine(IdleStatePlayer("fightright", 0.4f));
                }
            }
        }


        // When called with 0, the attack animation still starts, but the flag is cleared
        // afterwards, so that call cannot register a hit.
        if (attackstatus == 0)
        {
            isPlayerAttacking = false;
        }

    }

    void playerMovement(float horizontalInput)
    {
        // Only x is replaced, so the vertical velocity from gravity or other forces is kept.
        Vector2 velocity = playerRigidBody.velocity;
        velocity.x = horizontalInput * speed;
        playerRigidBody.velocity = velocity;

        // These are exact float comparisons: only inputs of exactly 1 or -1 play the footsteps and
        // walking animation. An input of 0.5 moves the player at 2.5 units per second with both
        // speed parameters at 0.
        if (horizontalInput == 1.0f)
        {
            rightcount = rightcount + 1;

            //Instructions:
            leftEnemeyGeneratecount = leftEnemeyGeneratecount - 1;
            if (leftEnemeyGeneratecount == 0 && repectcount == 0)
            {
                leftEnemey.SetActive(true);
                leftAnimator = GameObject.Find("EnemyLeft").GetComponent<Animator>();
                repectcount = 1;

                // Shows the instruction text for five seconds when the left enemy first appears.
                StartCoroutine(PlayerInstrucation(5f));
                isPlayerRunning = true;

            }

            if (!am.footstepsSound.isPlaying)
            {
                am.footstepsSound.Play();
            }
            anim.SetInteger("rightspeed", 1);
        }
        else
        {
            anim.SetInteger("rightspeed", 0);
        }

        if (horizontalInput == -1.0f)
        {
            if (!am.footstepsSound.isPlaying)
            {
                am.footstepsSound.Play();
            }
            anim.SetInteger("leftspeed", -1);
            leftcount = leftcount + 1;
        }
        else
        {
            anim.SetInteger("leftspeed", 0);
        }

    }

    //Player movement:
    public void startMoving(float horizontalinput)
    {
        // Only stores the value; FixedUpdate applies it on each physics step.
        hinput = horizontalinput;
    }

    public void murgiAnimaion()
    {
    }

    public void moveLeft(int walkStatusValue)
    {
        // Moves the transform directly instead of going through the rigidbody. Called every frame,
        // it covers 5 units per second.
        transform.Translate(-speed * Time.deltaTime, 0, 0);
        leftcount = leftcount + 1;
    }

    public void moveRight(int walkStatusValue)
    {
        transform.Translate(speed * Time.deltaTime, 0, 0);
        rightcount = rightcount + 1;
        anim.Play("RightWalk");
    }

    public void gamePlayPause()
    {
        // The button sprite doubles as the pause state. A sprite that matches neither field makes
        // this method do nothing.
        if (playPauseButton.sprite == pauseImage)
        {
            isGamePaused = true;

            playPauseButton.sprite = playImage;
            am.backgroundSound.Stop();
            am.fireSound.Stop();
            am.jungleNightSound.Stop();
            am.enenyArrowSound.Stop();
            // A time scale of 0 freezes physics, Time.deltaTime and WaitForSeconds, so the timer,
            // pending respawns, coin hides and delayed scene loads all wait until resume.
            Time.timeScale = 0;


        }
        else if (playPauseButton.sprite == playImage)
        {
            // Resuming restarts the background, jungle and arrow sounds. The fire sound stopped
            // above is not restarted here.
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
        print("Presss Button status:" + value);
    }



    void OnTriggerEnter2D(Collider2D other)
    {
        //Level condition works done:
        if (other.gameObject.tag == "leftenemy")
        {
            // A hit needs both an attack and proximity to the left enemy, and damage needs
            // neither. The mixed cases (attacking from afar, or standing near without attacking)
            // do nothing. The trigger fires once per entry, so each hit needs a fresh overlap.
            if (isPlayerAttacking && isPlayerNearToLeft)
            {
                leftEnemyHealth = leftEnemyHealth - 1;
                isPlayerAttacking = false;
                print("Left Health:" + leftEnemyHealth);
                // At 3, the enemy is swapped for its weakened sprite and returns with 2 health
                // after two seconds.
                if (leftEnemyHealth == 3)
                {
                    leftenemybeforedied.SetActive(true);
                    StartCoroutine(GenerateLeftEnemyAgain(2.0f));

                }
                if (leftEnemyHealth == 0)
                {
                    Destroy(other.gameObject);
                    leftEnemyDied.SetActive(true);
                    StartCoroutine(EnemiesDied(leftEnemyDied, 1));

                    //For coin:
                    coinLeft.SetActive(true);
                    am.coinSound.Play();

                    StartCoroutine(CoinDestroyed(coinLeft));

                    leftCoinAnimator.Play("thousandcoin");


                    // Both death flags must be true before the level-finish trigger responds and
                    // before the exit clamp and arrow indicator in Update take effect.
                    isleftEnemydied = true;
                    score = score + 1000;
                }
            }
            else if (!isPlayerAttacking && !isPlayerNearToLeft)
            {

                //For player attacking:
                print("Sellezo left enemy is attacking to you..");
                // Each contact costs 10 health, so from 100 the tenth contact kills the player.
                // Death is checked as zero or below.
                currentPlayerHealth = currentPlayerHealth - 10.0f;
                if (currentPlayerHealth == 0.0f || currentPlayerHealth <= 0.0f)
                {


                    am.mainPlayerDied.Play();
                    PlayerPrefs.SetString("gameplayedtime", this.gamePlayedTime);

                    // The death path saves the formatted play time, lowers the player by 0.5 units
                    // and plays the death animation. LoadDelayLevel then stores the score and
                    // loads DiedWithArrow after 0.5 s.
                    player.transform.position = player.transform.position + new Vector3(0, -0.5f, 0);

                    anim.SetInteger("playerdiedright", 1);
                    StartCoroutine(LoadDelayLevel("DiedWithArrow", 0.5f));
                }
            }
        }

        if (other.gameObject.tag == "rightenemy")
        {
            // Mirrors the left-enemy branch, using the right proximity flag, health and effects.
            if (isPlayerAttacking && isPlayerNearToRight)
            {
                rightEnemyHealth = rightEnemyHealth - 1;
                isPlayerAttacking = false;
                print("Right Health:" + rightEnemyHealth);

                if (rightEnemyHealth == 3)
                {
                    rightenemybeforedied.SetActive(true);
                    StartCoroutine(GenerateRightEnemyAgain(2.0f));

                }

                if (rightEnemyHealth == 0)
                {
                    Destroy(other.gameObject);
                    rightEnemyDied.SetActive(true);

                    StartCoroutine(EnemiesDied(rightEnemyDied, 2));

                    //For coins:
                    coinRight.SetActive(true);
                    am.coinSound.Play();

                    StartCoroutine(CoinDestroyed(coinRight));

                    rightCoinAnimator.Play("thousandcoin");
                    isrightEnemydied = true;
                    score = score + 1000;
                }
            }
            else if (!isPlayerAttacking && !isPlayerNearToRight)
            {
                //For player attacking:
                print("Sellezo right enemy is attacking to you..");
                currentPlayerHealth = currentPlayerHealth - 10.0f;
                if (currentPlayerHealth == 0.0f || currentPlayerHealth <= 0.0f)
                {
                    am.mainPlayerDied.Play();
                    PlayerPrefs.SetString("gameplayedtime", this.gamePlayedTime);
					
					

                    player.transform.position = player.transform.position + new Vector3(0, -0.5f, 0);

                    anim.SetInteger("playerdiedleft", 1);
                    StartCoroutine(LoadDelayLevel("DiedWithArrow", 0.5f));
                }
            }
        }

        // Health and score are saved under keys other than those read in Start. The elapsed time
        // reuses "secondcount", so the timer continues in the next scene.
        if (other.gameObject.tag == "levelfinish" && isleftEnemydied && isrightEnemydied)
        {
            print("Current health is:" + currentPlayerHealth);
            //Save the remaining health in player prefs to save the life in next level
            PlayerPrefs.SetFloat("levelthirdhealth", currentPlayerHealth);
            PlayerPrefs.SetInt("levelthirdscore", score);
            PlayerPrefs.SetFloat("secondcount", secondsCount);
            StartCoroutine(LoadLevel("LevelTwo_secondstage", 1f));

        }



        if (other.gameObject.tag == "createrleft")
        {
            print("Yes creater left is working properly:");
            // Every time the player enters a creater trigger, 1.5 health is lost; at 0 or below
            // the player dies as from an arrow.
            currentPlayerHealth = currentPlayerHealth - 1.5f;
        }


        if (other.gameObject.tag == "createrright")
        {
            print("Yes creater right is working properly:");
            currentPlayerHealth = currentPlayerHealth - 1.5f;
        }

        // Runs after the 1.5 deduction above, in the same call. Starting from 3 health, the second
        // creater contact brings health to 0 and kills the player.
        if ((other.gameObject.tag == "createrleft" || other.gameObject.tag == "createrright") && currentPlayerHealth <= 0.0f)
        {
            am.mainPlayerDied.Play();
            PlayerPrefs.SetString("gameplayedtime", this.gamePlayedTime);
            player.transform.position = player.transform.position + new Vector3(0, -0.5f, 0);
            // Follows the enemy branches: the left source plays "playerdiedright" and the right
            // source plays "playerdiedleft".
            anim.SetInteger(other.gameObject.tag == "createrleft" ? "playerdiedright" : "playerdiedleft", 1);
            StartCoroutine(LoadDelayLevel("DiedWithArrow", 0.5f));
        }


        // Entering one side's detector sets that side's creater parameter to 0 and the other
        // side's to 1.
        if (other.gameObject.name == "createrleftdetector")
        {
            if (leftcreaterAnimator != null)
            {
                leftcreaterAnimator.SetInteger("createrleftidle", 0);
            }
            if (rightcreaterAnimator != null)
            {
                rightcreaterAnimator.SetInteger("createrrightidle", 1);
            }
        }



        if (other.gameObject.name == "createrrightdetector")
        {
            print("This is right attacking");
            if (leftcreaterAnimator != null)
            {
                leftcreaterAnimator.SetInteger("createrleftidle", 1);
            }
            if (rightcreaterAnimator != null)
            {
                rightcreaterAnimator.SetInteger("createrrightidle", 0);
            }
        }







        // Entering the left detector restarts the arrow sound if it stopped, switches the left
        // enemy's animation parameter to 1 and marks the player as near the left enemy.
        if (other.gameObject.name == "leftattackdetector")
        {
			if(!am.enenyArrowSound.isPlaying){
				am.enenyArrowSound.Play();
			}
			
            print("This is Left attacking");
            if (leftAnimator != null)
            {
                leftAnimator.SetInteger("enemyleftidle", 1);
            }
            isPlayerNearToLeft = true;

        }

        // Each near flag is cleared only if its animator was found. If an animator is null, its
        // flag keeps its previous value.
        if (other.gameObject.name == "middleattackdetector")
        {

			if(!am.enenyArrowSound.isPlaying){
				am.enenyArrowSound.Play();
			}
			
            if (leftAnimator != null)
            {
                leftAnimator.SetInteger("enemyleftidle", 0);
                isPlayerNearToLeft = false;
            }
            if (rightAnimator != null)
            {
                rightAnimator.SetInteger("enemyrightidle", 0);
                isPlayerNearToRight = false;
            }

        }


        if (other.gameObject.name == "rightattackdetector")
        {
            if (rightAnimator != null)
            {
                rightAnimator.SetInteger("enemyrightidle", 1);
            }
            isPlayerNearToRight = true;
            print("This is Right attacking");
        }


        //Player condition to kill enemies and save other obstacles:

        if (other.gameObject.name == "Playerlife")
        {

            // Health resets to a fixed 100 rather than to maxPlayerHealth, so the bar is full only
            // when maxPlayerHealth is 100.
            currentPlayerHealth = 100.0f;
            am.lifeSound.Play();
            Destroy(other.gameObject);
        }

        if (other.gameObject.name == "Arrowindication")
        {
            Destroy(other.gameObject);
        }


        // The facing flags exclude each other: the last fight object touched decides which attack
        // animation playAnimation uses.
        if (other.gameObject.name == "fightleft")
        {
            print("Fight left");

            isPlayerLeftFacing = true;
            isPlayerRightFacing = false;

        }

        if (other.gameObject.name == "fightright")
        {
			print ("Fight Right");
	
            isPlayerLeftFacing = false;
            isPlayerRightFacing = true;
        }



    }
	
	
	 /// <summary>
	 /// Status 1 is the left enemy and 2 the right. The weakened sprite is hidden at once, and the
	 /// death effect is hidden after one second.
	 /// </summary>
	 IEnumerator EnemiesDied(GameObject enemyDiedGameObject , int enemyStatus)
    {
		am.thinVillenDiedSound.Play();
		
		if(enemyStatus == 1 && leftenemybeforedied != null){
			leftenemybeforedied.SetActive(false);
		}
		
		if(enemyStatus == 2 && rightenemybeforedied != null){
			rightenemybeforedied.SetActive(false);
		}
		
        yield return new WaitForSeconds(1f);
        enemyDiedGameObject.SetActive(false);
    }

    /// <summary>
    /// The score text changes only here, 0.5 s after the kill, together with hiding the coin.
    /// </summary>
    IEnumerator CoinDestroyed(GameObject coin)
    {
        yield return new WaitForSeconds(0.5f);
        coin.SetActive(false);
        ScoreText.text = "" + score;
    }

    /// <summary>
    /// DiedScore is written before the delay, so it holds the score at the moment of death.
    /// </summary>
    IEnumerator LoadDelayLevel(string _name, float _delay)
    {
        PlayerPrefs.SetInt("DiedScore", score);
        yield return new WaitForSeconds(_delay);
        Application.LoadLevel(_name);
    }

    /// <summary>
    /// Clears both fight parameters, whichever one started the attack, and stops the sword sound.
    /// It then releases the guard so the next attack can schedule a reset.
    /// </summary>
    IEnumerator IdleStatePlayer(string _name, float _delay)
    {
        isCoroutineRunning = true;
        yield return new WaitForSeconds(_delay);
        anim.SetInteger("fightleft", 0);
        anim.SetInteger("fightright", 0);
        am.swordFirghtSound.Stop();
        isCoroutineRunning = false;

    }


    /// <summary>
    /// The enemy is inactive during the delay, so its trigger can neither take hits nor deal damage
    /// for those two seconds.
    /// </summary>
    IEnumerator GenerateLeftEnemyAgain(float _delay)
    {

        leftEnemey.SetActive(false);
        leftenemybeforedied.SetActive(true);
        yield return new WaitForSeconds(_delay);
        if (leftenemybeforedied != null)
        {
            leftenemybeforedied.SetActive(false);
            leftEnemey.SetActive(true);
        }
        // Health becomes 2 after the wait even if the weakened sprite object is null and the enemy
        // was not reactivated.
        leftEnemyHealth = 2;
        leftAnimator.SetInteger("enemyleftidle", 1);
    }

    IEnumerator GenerateRightEnemyAgain(float _delay)
    {

        rightEnemy.SetActive(false);
        rightenemybeforedied.SetActive(true);
        yield return new WaitForSeconds(_delay);
        if (rightenemybeforedied != null)
        {
            rightenemybeforedied.SetActive(false);
            rightEnemy.SetActive(true);
        }
        rightEnemyHealth = 2;
        rightAnimator.SetInteger("enemyrightidle", 1);
    }

    /// <summary>
    /// Adds scaled frame time to the seconds restored in Start, so the clock stops while paused.
    /// </summary>
    public void UpdateTimerUI()
    {
        secondsCount += Time.deltaTime;
        TimeSpan time = TimeSpan.FromSeconds(secondsCount);
        // TimeSpan.Hours is the hour within the day. So 3725 s shows "01:02:05", and 90000 s (one
        // day and one hour) shows "01:00:00".
        gamePlayedTime = string.Format("{0:D2}:{1:D2}:{2:D2}", time.Hours, time.Minutes, time.Seconds);
        timeShowerText.text = gamePlayedTime;
    }
	
	/// <summary>
	/// Shows the instruction for the given delay (five seconds when called from playerMovement),
	/// then clears the text.
	/// </summary>
	IEnumerator PlayerInstrucation(float _delay){
		playerInstrction.text = "Kill both enemies";
		yield return new WaitForSeconds(_delay);
		playerInstrction.text = string.Empty;
	}
}
