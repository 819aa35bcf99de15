/*
 * Runs the player in a stage with two sword enemies: touch and UI callbacks set the horizontal
 * input, jump and attack requests, FixedUpdate turns them into velocity and grounding, and
 * OnTriggerEnter2D handles hits, damage, deaths and the level exit by the tag or name of each
 * trigger touched. Health, score and elapsed seconds come from PlayerPrefs in Start and are
 * written back on death or when the finish is reached with both enemies dead. Update keeps the
 * player inside the camera view, refreshes the health bar and timer, and after both kills widens
 * the walk range and shows an arrow and message one time. Coroutines undo timed states: attack
 * animation, jump cooldown, enemy respawn, coins, messages and delayed scene loads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;


public class PlayerThreeSecondStage : MonoBehaviour
{


    //Instance Variable
    private Animator anim;
    private Rigidbody2D playerRigidBody;
    private bool isleftEnemydied;
    private bool isrightEnemydied;
    private int rightcount;
    private float hinput;
    /// <summary>
    /// Set to 1 the first time the left enemy is shown, so the spawn in playerMovement runs only
    /// once.
    /// </summary>
    private int repectcount;
    /// <summary>
    /// Start plays sounds on this without looking it up, so it must be assigned before the scene
    /// starts.
    /// </summary>
    public  AudioManager  am;

    //GameObject for both enemy killed
    private GameObject leftEnemyDied;
    private GameObject rightEnemyDied;
    private GameObject leftenemybeforedied;
    private GameObject rightenemybeforedied;
    private GameObject rightEnemy;
    private GameObject leftEnemey;

    /// <summary>
    /// Set by playAnimation and cleared by the first hit that lands or by a button release, so one
    /// attack press can take at most one point of enemy health.
    /// </summary>
    private bool isPlayerAttacking;
    private Animator leftAnimator, rightAnimator;
    private Animator leftcreaterAnimator, rightcreaterAnimator;

    [SerializeField]
    private Image HealthBarImage;
    [SerializeField]
    private float currentPlayerHealth;
    [SerializeField]
    private int maxPlayerHealth;

    //Ground Detection
    [SerializeField]
    private Transform[] groundPoint;
    [SerializeField]
    private float groundRadious;
    [SerializeField]
    private LayerMask whatIsGround;
    private bool isGrounded;
    private bool jump;
    [SerializeField]
    private float jumpForce;
    private int jumpstatus;
    /// <summary>
    /// Ten hits bring an enemy from 13 to 3, which starts its respawn coroutine and resets it to 2.
    /// If no hits land during that wait, two more hits reach 0 and kill it, so twelve hits in all.
    /// </summary>
    private int leftEnemyHealth = 13, rightEnemyHealth = 13;
    /// <summary>
    /// Counts down once per physics step while the input is exactly 1; the left enemy appears when
    /// it reaches 0, after 100 such steps.
    /// </summary>
    private int leftEnemeyGeneratecount = 100;
    private int leftcount = 50;

    public Sprite pauseImage;
    public Sprite playImage;
    private Image playPauseButton;

    private GameObject arraowIndication;

    private Animator leftCoinAnimator;
    private Animator rightCoinAnimator;
    private GameObject coinLeft;
    private GameObject coinRight;

    private Text ScoreText;
    private int score;
    /// <summary>
    /// Keeps IdleStatePlayer from being started twice while one reset is still waiting.
    /// </summary>
    private bool isCoroutineRunning;
    /// <summary>
    /// The near flags are set and cleared by the attack detector triggers. A player hit only counts
    /// while the matching flag is true, and enemy contact only hurts while it is false.
    /// </summary>
    private bool isPlayerNearToRight;
    private bool isPlayerNearToLeft;

    private GameObject Player;
    /// <summary>
    /// True during the 1.3 s jump cooldown that JumpControlling starts.
    /// </summary>
    private bool isPlayerJump;
    private bool isGamePaused;

    //For Worlds Record
    private float secondsCount;
    private string gamePlayedTime;
    private Text timeShowerText;


    private Animator dontGiveUpAnimator;
    private GameObject dontgiveup;
    /// <summary>
    /// executeOnceTime and arrowonce go from 0 to 1, so their blocks in Update run only once per
    /// scene.
    /// </summary>
    private int executeOnceTime;
    private bool isPlayerRunning;
    private Text playerInstrction;
    private bool isPlayerLeftFacing;
    private bool isPlayerRightFacing;
    /// <summary>
    /// Multiplies the input in playerMovement; falling into the danger hole sets it to 0, which
    /// stops horizontal movement for the rest of the scene.
    /// </summary>
    private float speed = 5.0f;
    private int arrowonce;
    /// <summary>
    /// Set when a jump starts and cleared on the standing walk triggers; while it is set, footsteps
    /// are not started.
    /// </summary>
    private bool isPlayerJumpedForFlyStopMusic;



    void Awake()
    {




    }
    // Use this for initialization
    void Start()
    {
        AdsAddDestroy.destroyAds();

        anim = GetComponent<Animator>();
        playerRigidBody = GetComponent<Rigidbody2D>();


        // GameObject.Find only returns active objects, so every lookup here has to run before the
        // SetActive(false) calls below.
        leftAnimator = GameObject.Find("EnemyLeft").GetComponent<Animator>();
        rightAnimator = GameObject.Find("EnemyRight").GetComponent<Animator>();

        leftEnemyDied = GameObject.Find("enemydiedleft");
        rightEnemyDied = GameObject.Find("enemydiedright");

        leftenemybeforedied = GameObject.Find("enemybeforediedleft");
        rightenemybeforedied = GameObject.Find("enemybeforediedright");

        coinLeft = GameObject.Find("coinleft");
        coinRight = GameObject.Find("coinright");

        leftEnemey = GameObject.Find("EnemyLeft");
        rightEnemy = GameObject.Find("EnemyRight");

        leftcreaterAnimator = GameObject.Find("Createrleft").GetComponent<Animator>();
        rightcreaterAnimator = GameObject.Find("Createrright").GetComponent<Animator>();

        leftCoinAnimator = GameObject.Find("coinleft").GetComponent<Animator>();
        rightCoinAnimator = GameObject.Find("coinright").GetComponent<Animator>();

        leftEnemey = GameObject.Find("EnemyLeft");

        // Hiding comes after all lookups. The left enemy stays hidden until the player has held
        // right long enough.
        rightenemybeforedied.SetActive(false);
        leftenemybeforedied.SetActive(false);
        leftEnemey.SetActive(false);

        leftEnemyDied.SetActive(false);
        rightEnemyDied.SetActive(false);

        // Health and score come from the previous stage; a missing key gives 0.
        currentPlayerHealth = PlayerPrefs.GetFloat("levelfifthhealth");
        secondsCount = PlayerPrefs.GetFloat("secondcount");

        arraowIndication = GameObject.Find("Arrowindication");

        arraowIndication.SetActive(false);

        isPlayerRunning = false;

        score = PlayerPrefs.GetInt("levelfifthscore");

        coinLeft.SetActive(false);
        coinRight.SetActive(false);

        Player = GameObject.Find("Player");
        playerInstrction = GameObject.Find("playerinstruction").GetComponent<Text>();

        ScoreText = GameObject.Find("Score").GetComponent<Text>();

        playPauseButton = GameObject.Find("PlayPause").GetComponent<Image>();
        timeShowerText = GameObject.Find("timeshower").GetComponent<Text>();

        dontGiveUpAnimator = GameObject.Find("dontgiveupanim").GetComponent<Animator>();
        dontgiveup = GameObject.Find("dontgiveupanim");

        am.jungleNightSound.Play ();
        am.enenyArrowSound.Play ();
        dontgiveup.SetActive(false);

        playPauseButton.sprite = pauseImage;

        // A score of 0 leaves the Score text as it was set in the scene.
        if (score != 0)
        {
            ScoreText.text = string.Empty + score;
        }

    }
    // Update is called once per frame
    void Update()
    {


        // The ratio fills the bar, for example 70 of 100 gives 0.7.
        HealthBarImage.fillAmount = currentPlayerHealth / maxPlayerHealth;



        //This is important for position limit
        Vector3 objectSize = this.renderer.bounds.size; //Your object size
        // The depth from camera to player, so the viewport corners map onto the player's plane.
        float distance = (transform.position - Camera.main.transform.position).z;
        // Half the sprite width is added or taken away so the whole sprite stays in view, not just
        // its centre.
        float leftBounds = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, distance)).x + (objectSize.x / 2);
        float rightBounds = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, distance)).x - (objectSize.x / 2);
        float bottomBounds = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, distance)).y + (objectSize.y / 2);
        float upperBounds = Camera.main.ViewportToWorldPoint(new Vector3(0, 1, distance)).y - (objectSize.y / 2);


        // The three cases together mean running and not both enemies dead. The walk range is then
        // kept 1.1 units inside the view.
        if ((!isleftEnemydied && !isrightEnemydied && isPlayerRunning) || (isleftEnemydied && !isrightEnemydied && isPlayerRunning) ||
            (!isleftEnemydied && isrightEnemydied && isPlayerRunning))
        {
            transform.position = new Vector3(Mathf.Clamp(transform.position.x, leftBounds + 1.1f, rightBounds - 1.1f), Mathf.Clamp(transform.position.y, -10f, upperBounds), transform.position.z);

        }

        if (!isPlayerRunning)
        {
            transform.position = new Vector3(Mathf.Clamp(transform.position.x, leftBounds, rightBounds), Mathf.Clamp(transform.position.y, -10f, upperBounds), transform.position.z);

        }
        // Runs after the clamps above, so once both enemies are dead this fixed x range of -7 to
        // 10 decides the final position, whatever the camera shows.
        if (isleftEnemydied && isrightEnemydied)
        {

            transform.position = new Vector3(Mathf.Clamp(transform.position.x, -7f, 10f), Mathf.Clamp(transform.position.y, -10f, upperBounds), transform.position.z);

            if (arraowIndication != null)
            {
                arraowIndication.SetActive(true);
            }

			if (arrowonce == 0) {
				am.arrowIndicationSound.Play();
				arrowonce = 1;
			}


            if (executeOnceTime == 0)
            {
                executeOnceTime = 1;
                dontgiveup.SetActive(true);
                am.boardSound.Play();

                // The board sound stops after 0.2 s, the message animates 0.5 s later, and the
                // board hides 2.5 s after that, which is 3.2 s from the second kill.
                StartCoroutine(StopFloatingMessage(0.5f));
            }



        }
        
        
        // Runs every frame, so the arrow sound stays stopped in these cases until a left or middle
        // detector trigger starts it again.
        if ((isleftEnemydied && isPlayerNearToRight) || (isrightEnemydied && isPlayerNearToLeft)) {

			am.enenyArrowSound.Stop ();
		}

        //Here we go back to the menu
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Pausing sets timeScale to 0. That value would carry into the menu scene unless it is
            // reset here.
            Time.timeScale = 1;
            Application.LoadLevel("MenuScreen");
        }


        // Time.deltaTime is 0 while timeScale is 0, so time spent paused is not counted.
        UpdateTimerUI();





    }
    IEnumerator LoadLevel(string name, float delay)
    {
        yield return new WaitForSeconds(delay);
        Application.LoadLevel(name);




    }
    void FixedUpdate()
    {

        // The order matters: movement uses the grounded value from the last step, grounding is
        // then refreshed, and the jump request is cleared. A request not used in this step because
        // the player was airborne is dropped.
        playerMovement(hinput);
        isGrounded = IsGround();
        resetValues();


    }
    //For jump button
    public void playerJump(int jumpvalue)
    {
		// Only a press value of 1 outside the cooldown jumps. The flag is also set here so
		// footsteps stay off until a standing trigger is touched.
		if (jumpvalue == 1 && !isPlayerJump) {
			
			isPlayerJumpedForFlyStopMusic = true;
            StartCoroutine(JumpControlling(1.3f));
		}




    }

    public void playAnimation(int attackstatus)
    {
        // The facing comes from the fightleft and fightright triggers; if neither has been touched
        // yet, nothing is played.
        if (isPlayerLeftFacing)
        {
            if (anim != null && currentPlayerHealth >= 0f && !isGamePaused)
            {
                anim.SetInteger("fightleft", 1);
                am.swordFirghtSound.Play();
                isPlayerAttacking = true;

                // A second press inside the 0.4 s window sets the animation again but leaves the
                // reset to the coroutine already waiting.
                if (!isCoroutineRunning)
                {
                    StartCoroutine(IdleStatePlayer("fightleft", 0.4f));
                }


            }
        }
        else if (isPlayerRightFacing)
        {
            if (anim != null && currentPlayerHealth >= 0f && !isGamePaused)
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


        // A release passes 0, which cancels a hit that has not landed yet.
        if (attackstatus == 0)
        {
            isPlayerAttacking = false;
        }
    }

    private void playerMovement(float horizontalInput)
    {
        // Only x is replaced, so gravity and jump speed carry on.
        Vector2 tempVelocity = playerRigidBody.velocity;
        tempVelocity.x = horizontalInput * speed;
        playerRigidBody.velocity = tempVelocity;

        if (isGrounded && jump)
        {
            isGrounded = false;
            // The standing triggers make the body kinematic, and a kinematic body ignores
            // AddForce, so this is turned off first.
            playerRigidBody.isKinematic = false;
            playerRigidBody.AddForce(new Vector2(0f, jumpForce));
        }



        // The input is compared exactly, so values other than 1 or -1 still move the body but
        // change no animation or counter.
        if (horizontalInput == 1f)
        {
            rightcount++;
            leftEnemeyGeneratecount = leftEnemeyGeneratecount - 1;

            if (leftEnemeyGeneratecount == 0 && repectcount == 0)
            {

                leftEnemey.SetActive(true);
                // The animator is fetched again now that the enemy is active, because Find could
                // not return it while it was hidden.
                leftAnimator = GameObject.Find("EnemyLeft").GetComponent<Animator>();

                repectcount = 1;
                StartCoroutine(PlayerInstrucation(5f));
                isPlayerRunning = true;
            }

                if (!am.footstepsSound.isPlaying && !isPlayerJumpedForFlyStopMusic)
                {

                am.footstepsSound.Play();

                }


            anim.SetInteger("rightspeed", 1);

        }
        else
        {
            anim.SetInteger("rightspeed", 0);

        }



        if (horizontalInput == -1f)
        {
            if (!am.footstepsSound.isPlaying && !isPlayerJumpedForFlyStopMusic)
            {

                am.footstepsSound.Play();

            }

            anim.SetInteger("leftspeed", -1);
            leftcount++;

        }
        else
        {
            anim.SetInteger("leftspeed", 0);
        }

    }


    public void startMoving(float horizontalinput)
    {
        // Only stored here; FixedUpdate applies it each physics step, and 0 stops horizontal
        // motion.
        hinput = horizontalinput;

    }


    //Animator Methods

    public void murgiAnimaion()
    {


    }


    public void moveLeft(int walkStatusValue)
    {

        // Moves the transform directly, scaled by frame time, without going through the rigidbody
        // velocity.
        transform.Translate(-speed * Time.deltaTime, 0f, 0f);
        leftcount++;


    }
    public void moveRight(int walkStatusValue)
    {

        transform.Translate(speed * Time.deltaTime, 0f, 0f);
        rightcount++;
        anim.Play("RightWalk");
    }

    public void gamePlayPause()
    {
        // The button sprite holds the pause state. Setting timeScale to 0 freezes physics and
        // every WaitForSeconds coroutine.
        if (playPauseButton.sprite == pauseImage)
        {
            isGamePaused = true;
            playPauseButton.sprite = playImage;
			am.backgroundSound.Stop();
            am.fireSound.Stop ();
            am.jungleNightSound.Stop();
            am.enenyArrowSound.Stop();
            Time.timeScale = 0;
        }
        else if (playPauseButton.sprite == playImage)
        {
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
        // A hit needs an attack pending and the player inside the left zone, and it uses up the
        // pending attack.
        if (other.gameObject.tag == "leftenemy" && isPlayerAttacking && isPlayerNearToLeft)
        {
            leftEnemyHealth = leftEnemyHealth - 1;
            isPlayerAttacking = false;
            print("Left Health:" + leftEnemyHealth);

            if (leftEnemyHealth == 3)
            {
                leftenemybeforedied.SetActive(true);
                StartCoroutine(GenerateLeftEnemyAgain(2f));
            }


            // Reached at the last hit after the respawn. The score text updates 0.5 s later in
            // CoinDestroyed, not here.
            if (leftEnemyHealth == 0)
            {
                Destroy(other.gameObject);
                leftEnemyDied.SetActive(true);
                StartCoroutine(EnemiesDied(leftEnemyDied, 1));

                coinLeft.SetActive(true);
                am.coinSound.Play();
                StartCoroutine(CoinDestroyed(coinLeft));


                leftCoinAnimator.Play("thousandcoin");
                isleftEnemydied = true;
                score = score + 1000;

            }

        }
        else if (other.gameObject.tag == "leftenemy" && !isPlayerAttacking && !isPlayerNearToLeft)
        {
            currentPlayerHealth -= 10f;

            if (currentPlayerHealth == 0f || currentPlayerHealth <= 0f)
            {
                PlayerPrefs.SetString("gameplayedtime",gamePlayedTime);
              
				am.mainPlayerDied.Play();
                // The body is moved down half a unit for the death animation before the scene
                // loads 0.5 s later.
                Player.transform.position = Player.transform.position + new Vector3(0f, -0.5f, 0f);

                anim.SetInteger("playerdiedright", 1);
                StartCoroutine(LoadDelayLevel("DiedWithArrow", 0.5f));
            }
        }


        if (other.gameObject.tag == "rightenemy" && isPlayerAttacking && isPlayerNearToRight)
        {
            rightEnemyHealth = rightEnemyHealth - 1;
            isPlayerAttacking = false;
            print("Right Health:" + rightEnemyHealth);


            if (rightEnemyHealth == 3)
            {
                rightenemybeforedied.SetActive(true);
                StartCoroutine(GenerateRightEnemyAgain(2f));
            }


            if (rightEnemyHealth == 0)
            {
                Destroy(other.gameObject);
                rightEnemyDied.SetActive(true);
                StartCoroutine(EnemiesDied(rightEnemyDied, 2));

                coinRight.SetActive(true);
                am.coinSound.Play();
                StartCoroutine(CoinDestroyed(coinRight));


                rightCoinAnimator.Play("thousandcoin");
                isrightEnemydied = true;
                score = score + 1000;

            }
        }
        else if (other.gameObject.tag == "rightenemy" && !isPlayerAttacking && !isPlayerNearToRight)
        {


            currentPlayerHealth -= 10f;

            if (currentPlayerHealth == 0f || currentPlayerHealth <= 0f)
            {
                PlayerPrefs.SetString("gameplayedtime",gamePlayedTime);
               
				am.mainPlayerDied.Play();
                Player.transform.position = Player.transform.position + new Vector3(0f, -0.5f, 0f);
                anim.SetInteger("playerdiedleft", 1);
                StartCoroutine(LoadDelayLevel("DiedWithArrow", 0.5f));
            }

        }


        // Touching the finish does nothing until both enemies are dead. The values are then saved
        // under the next stage's keys and the next scene loads after 1 s.
        if (other.gameObject.tag == "levelfinish")
        {

            if (isleftEnemydied && isrightEnemydied)
            {
                print("Current health is:" + currentPlayerHealth);

                PlayerPrefs.SetFloat("levelsixhealth", currentPlayerHealth);
                PlayerPrefs.SetInt("levelsixscore", score);
                PlayerPrefs.SetFloat("secondcount", secondsCount);

                StartCoroutine(LoadLevel("LevelFour_stagefirst", 1f));
            }

        }

        // Each touch with a creater costs 2 health; at 0 or below the player dies as from an
        // arrow.
        if (other.gameObject.tag == "createrleft")
        {



            currentPlayerHealth -= 2f;
        }
        if (other.gameObject.tag == "createrright")
        {

            currentPlayerHealth -= 2f;

        }
        if ((other.gameObject.tag == "createrleft" || other.gameObject.tag == "createrright") && currentPlayerHealth <= 0f)
        {
            PlayerPrefs.SetString("gameplayedtime",gamePlayedTime);
            am.mainPlayerDied.Play();
            Player.transform.position = Player.transform.position + new Vector3(0f, -0.5f, 0f);
            // The left creater plays the right-side death animation and the right creater the left
            // one.
            anim.SetInteger(other.gameObject.tag == "createrleft" ? "playerdiedright" : "playerdiedleft", 1);
            StartCoroutine(LoadDelayLevel("DiedWithArrow", 0.5f));
        }



        // Each detector starts one creater's animation and stops the other's, by setting its idle
        // value to 1 and the other's to 0.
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
            if (leftcreaterAnimator != null)
            {
                leftcreaterAnimator.SetInteger("createrleftidle", 1);

            }

            if (rightcreaterAnimator != null)
            {
                rightcreaterAnimator.SetInteger("createrrightidle", 0);

            }



        }




        if (other.gameObject.name == "leftattackdetector")
        {

            if (!am.enenyArrowSound.isPlaying) {
			
				am.enenyArrowSound.Play ();
			}

            if (leftAnimator != null)
            {
                leftAnimator.SetInteger("enemyleftidle", 1);
            }


            isPlayerNearToLeft = true;
        }

        // The middle zone clears both near flags, so contact with either enemy can hurt again
        // there.
        if (other.gameObject.name == "middleattackdetector")
        {
            if (!am.enenyArrowSound.isPlaying) {
			
				am.enenyArrowSound.Play ();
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
        }





        if (other.gameObject.name == "jumpback")
        {
            playerRigidBody.isKinematic = false;
            playerRigidBody.gravityScale = 1;

        }

        // Making the body kinematic lets gravity no longer pull it down, and clearing the jump
        // flag lets footsteps play again.
        if (other.gameObject.name == "leftwalkforstanding" || other.gameObject.name == "rightwalkforstanding")
        {

            playerRigidBody.isKinematic = true;
			isPlayerJumpedForFlyStopMusic = false;
        }



        //When user goes in danger wholes

        if (other.gameObject.name == "dangerwholeright")
        {
            print("Coming in danger whole");

            am.bodyFallSound.Play();

            if (rightAnimator != null)
            {
                rightAnimator.SetInteger("enemyrightidle", 1);
            }

            if (leftAnimator != null)
            {
                leftAnimator.SetInteger("enemyleftidle", 1);
            }

            if (rightcreaterAnimator != null)
            {
                rightcreaterAnimator.SetInteger("createrrightidle", 0);

            }
            if (leftcreaterAnimator != null)
            {
                leftcreaterAnimator.SetInteger("createrleftidle", 0);

            }

            speed = 0f;

            playerRigidBody.isKinematic = false;
            playerRigidBody.gravityScale = 1;

            //For moving time relativity
            float timepass = Time.deltaTime * 2;

            //For falling time
            Player.transform.Translate(Vector3.down * 20f * timepass);
            PlayerPrefs.SetString("gameplayedtime",gamePlayedTime);
            StartCoroutine(LoadDelayLevel("DiedWithDanger", 0.7f));
        }

        // No health check here, so the snake ends the stage at once.
        if (other.gameObject.name == "Snake")
        {
            PlayerPrefs.SetString("gameplayedtime",gamePlayedTime);
           
			am.snakeSound.Play();
            StartCoroutine(LoadDelayLevel("DiedWithSnake", 0.3f));
        }

        if (other.gameObject.name == "Arrowindication")
        {

            // After this, the null check in Update is true for the destroyed object, so it is not
            // shown again.
            Destroy(other.gameObject);

        }

        if (other.gameObject.name == "fightleft")
        {
            print("Fight left");
            isPlayerLeftFacing = true;
            isPlayerRightFacing = false;
        }

        if (other.gameObject.name == "fightright")
        {
            print("Fight Right");
            isPlayerLeftFacing = false;
            isPlayerRightFacing = true;

        }



    }



    IEnumerator EnemiesDied(GameObject enemyDiedGameObject, int enemyStatus)
    {




        am.thinVillenDiedSound.Play();







        // The status value picks which pre-death object to hide: 1 for the left enemy, 2 for the
        // right. The death object itself hides after 1 s.
        if (enemyStatus == 1 && leftenemybeforedied != null)
        {
            leftenemybeforedied.SetActive(false);
        }
        if (enemyStatus == 2 && rightenemybeforedied != null)
        {
            rightenemybeforedied.SetActive(false);
        }


        yield return new WaitForSeconds(1f);
        enemyDiedGameObject.SetActive(false);




    }

    private bool IsGround()
    {
        // Grounding is only tested while not moving upward, so passing through a platform during a
        // jump does not count.
        if (playerRigidBody.velocity.y <= 0f)
        {
            foreach (Transform groundObject in groundPoint)
            {
                Collider2D[] colliders = Physics2D.OverlapCircleAll(groundObject.position, groundRadious, whatIsGround);

                for (int i = 0; i < colliders.Length; i++)
                {

                    // The player's own collider is skipped. The first other collider found at any
                    // ground point is enough.
                    if (colliders[i].gameObject != gameObject)
                    {

                        return true;
                    }


                }
            }
        }

        return false;
    }

    private void resetValues()
    {
        jump = false;
    }

    IEnumerator CoinDestroyed(GameObject coin)
    {
        yield return new WaitForSeconds(0.5f);
        coin.SetActive(false);
        ScoreText.text = string.Empty + score;

    }

    IEnumerator LoadDelayLevel(string _name, float _delay)
    {
        // The score is saved before the wait, so it is stored even if the scene changes during the
        // delay.
        PlayerPrefs.SetInt("DiedScore",score);
        yield return new WaitForSeconds(_delay);
        am.bodyFallSound.Stop();
        Application.LoadLevel(_name);
    }


    IEnumerator IdleStatePlayer(string _name, float _delay)
    {


        isCoroutineRunning = true;
        yield return new WaitForSeconds(_delay);
        // Both attack values are reset, whichever one was set.
        anim.SetInteger("fightleft", 0);
        anim.SetInteger("fightright", 0);
        am.swordFirghtSound.Stop();
        isCoroutineRunning = false;

    }

    //it will controll jump
    IEnumerator JumpControlling(float _delay)
    {
        isPlayerJump = true;
        // The jump request lasts one physics step, because resetValues clears it right after
        // playerMovement reads it.
        jump = true;
        yield return new WaitForSeconds(_delay);
        isPlayerJump = false;

    }


    //Generate Left And Right  enemy again
    IEnumerator GenerateLeftEnemyAgain(float _delay)
    {

        // The enemy is hidden during the delay and shown again after it with health 2.
        leftEnemey.SetActive(false);
        leftenemybeforedied.SetActive(true);
        yield return new WaitForSeconds(_delay);
        if (leftenemybeforedied != null)
        {

            leftenemybeforedied.SetActive(false);
            leftEnemey.SetActive(true);
        }
        // This is set after the wait, so a hit that lands before it is overwritten.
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



    IEnumerator StopFloatingMessage(float _delay)
    {
        yield return new WaitForSeconds(0.2f);
        am.boardSound.Stop();
        yield return new WaitForSeconds(_delay);
        dontGiveUpAnimator.SetInteger("msgshow", 1);
        StartCoroutine(DestroyMessageBoard(2.5f));
    }

    IEnumerator DestroyMessageBoard(float _delay)
    {
        yield return new WaitForSeconds(_delay);
        dontgiveup.SetActive(false);


    }

    //For Now We Are Setting Time Of Game



    public void UpdateTimerUI()
    {

        secondsCount += Time.deltaTime;


        // For example 3725.4 s gives 01:02:05. TimeSpan.Hours leaves out whole days, so times of
        // 24 h or more wrap around.
        System.TimeSpan time = System.TimeSpan.FromSeconds(secondsCount);
        gamePlayedTime = string.Format("{0:D2}:{1:D2}:{2:D2}",
                      time.Hours,
                      time.Minutes,
                      time.Seconds);
        timeShowerText.text = gamePlayedTime;



    }

    //Player Instructions time loading
    IEnumerator PlayerInstrucation(float _delay)
    {


        // Shown for the given delay after the left enemy appears, which playerMovement sets to 5
        // s.
        playerInstrction.text = "Kill both enemies";

        yield return new WaitForSeconds(_delay);

        playerInstrction.text = string.Empty;


    }






}
