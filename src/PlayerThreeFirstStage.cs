/*
 * Runs the player in a stage with two enemies. startMoving stores a direction in hinput, which
 * FixedUpdate applies, and UI callbacks call playerJump, playAnimation and gamePlayPause. Start
 * finds scene objects by name, hides the enemies, coins and arrow, and restores health, score and
 * elapsed seconds from PlayerPrefs. Update keeps the player inside the camera view, using bounds
 * that depend on enemy state, and advances the timer. OnTriggerEnter2D holds most of the rules:
 * enemy hits, player damage, detector zones that switch enemy animator parameters, and the death
 * and finish scene loads, with coroutines handling the delayed resets.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class PlayerThreeFirstStage : MonoBehaviour {

    private Animator anim;
    private Rigidbody2D playerRigidBody;
   

    //Play status bool Variable Declaration
    bool isleftEnemydied = false;
    /// <summary>
    /// Each flag is set only when that enemy's health reaches 0. Once both are true, the finish
    /// trigger and the arrow indication are unlocked.
    /// </summary>
    bool isrightEnemydied = false;
    int rightcount = 0, leftcount = 50;
    float speed = 5.0f;
    /// <summary>
    /// Holds the last value given to startMoving, and FixedUpdate applies it every physics step
    /// until it changes, so 1 or -1 keeps the player moving and 0 stops it.
    /// </summary>
    float hinput = 0;
    /// <summary>
    /// Keeps the left-enemy spawn in playerMovement to a single time.
    /// </summary>
    int repectcount = 0;
    public AudioManager am;





    /// <summary>
    /// Each counted hit removes 1. The tenth hit leaves 3, which starts a respawn that sets the
    /// health to 2, so twelve hits kill an enemy in total.
    /// </summary>
    int leftEnemyHealth = 13, rightEnemyHealth = 13;
    /// <summary>
    /// Goes down by one on each physics step that moves right, so the left enemy appears on the
    /// 100th such step.
    /// </summary>
    int leftEnemeyGeneratecount = 100;


    GameObject leftEnemyDied;
    GameObject rightEnemyDied;
    GameObject leftenemybeforedied;
    GameObject rightenemybeforedied;
    GameObject rightEnemy, leftEnemey;

    /// <summary>
    /// Set by playAnimation. It is cleared as soon as a hit registers, so one swing damages an
    /// enemy at most once.
    /// </summary>
    bool isPlayerAttacking = false;

    //Animator type object for enemeies
    Animator leftAnimator;
    Animator rightAnimator;
    Animator leftcreaterAnimator;
    Animator rightcreaterAnimator;

    [SerializeField]
    Image HealthBarImage;
    [SerializeField]
    float currentPlayerHealth;
    [SerializeField]
    int maxPlayerHealth;


    //Gound Detecter Variables
    [SerializeField]
    Transform[] groundPoint;
    [SerializeField]
    float groundRadious;
    [SerializeField]
    LayerMask whatIsGround;
    bool isGrounded;
    /// <summary>
    /// JumpControlling sets this flag, playerMovement uses it, and resetValues clears it at the end
    /// of every FixedUpdate, so a request made while airborne is dropped.
    /// </summary>
    bool jump;
    [SerializeField]
    float jumpForce;
    int jumpstatus;


    //Pause play image farible
    public Sprite pauseImage;
    public Sprite playImage;

    //playpause button Image Component
    Image playPauseButton;

    //Coin Animator type object
    Animator leftCoinAnimator;
    Animator rightCoinAnimator;

    //Coin Object
    GameObject coinLeft;
    GameObject coinRight;

    //Score Veriable
    Text ScoreText;
    int score;

    //Coroutine Checking
    bool isCoroutineRunning = false;

    //Player Animaion Position
    bool isPlayerNearToRight = false;
    bool isPlayerNearToLeft = false;
    GameObject Player;

    //Player jumpstatus
    bool isPlayerJump = false;

    //GameManager Veriable
    bool isGamePaused = false;

    //Time calculation variables
    float secondsCount;
    string gamePlayedTime;
    Text timeShowerText;

    //isPlayer Running
    bool isPlayerRunning;

    //Arrow Indication Variable
    GameObject arraowIndication;

    //Player Instruction Dialouge Box   
    Text playerInstrction;

    //Player status when attack with enemy

    bool isPlayerLeftFacing = false;
    /// <summary>
    /// The fightleft and fightright triggers set these flags. While both are false, playAnimation
    /// starts no attack.
    /// </summary>
    bool isPlayerRightFacing = false;

    /// <summary>
    /// Stays 0 until the arrow sound has played once.
    /// </summary>
    int arrowonce;

    //stop footstep audio variable

    bool isPlayerJumpedForFlyStopMusic = false;


	void Awake () {
       
	}

    /// <summary>
    /// Every GameObject.Find has to run before the SetActive(false) calls below it, because Find
    /// only returns active objects. That is why leftEnemey is stored before it is hidden.
    /// </summary>
    void Start()
    {
        AdsAddDestroy.destroyAds();
        anim = GetComponent<Animator>();
        playerRigidBody = rigidbody2D;

        //Getting References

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



        rightenemybeforedied.SetActive(false);
        leftenemybeforedied.SetActive(false);
        leftEnemey.SetActive(false);
        leftEnemyDied.SetActive(false);
        rightEnemyDied.SetActive(false);
        // GetFloat returns 0 when the key has never been saved.
        currentPlayerHealth = PlayerPrefs.GetFloat("levelfourthhealth");

        arraowIndication = GameObject.Find("Arrowindication");
        arraowIndication.SetActive(false);

        //Time calculation assignment
        secondsCount = PlayerPrefs.GetFloat("secondcount");

        isPlayerRunning = false;

        //Score Getting
        score = PlayerPrefs.GetInt("levelfourthscore");

        coinLeft.SetActive(false);
        coinRight.SetActive(false);
        Player = GameObject.Find("Player");
        playerInstrction = GameObject.Find("playerinstruction").GetComponent<Text>();
        ScoreText = GameObject.Find("Score").GetComponent<Text>();
        playPauseButton = GameObject.Find("PlayPause").GetComponent<Image>();
        timeShowerText = GameObject.Find("timeshower").GetComponent<Text>();

        //Sound Component Play
        am.jungleNightSound.Play();
        am.enenyArrowSound.Play();
        playPauseButton.sprite = pauseImage;

        // A score of 0 leaves the Score text as the scene already has it.
        if (score != 0)
        {
            ScoreText.text = "" + score;
        }


    }

    void Update()
    {
        //Status Bar Controlling
        HealthBarImage.fillAmount = currentPlayerHealth / maxPlayerHealth;

        //Main Player Moving On Camera Veriables
        Vector3 boundsExtents = renderer.bounds.size;
        float zDistance = (transform.position - Camera.main.transform.position).z;
        float left = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, zDistance)).x + boundsExtents.x / 2;
        float right = Camera.main.ViewportToWorldPoint(new Vector3(1, 0, zDistance)).x - boundsExtents.x / 2;
        float bottom = Camera.main.ViewportToWorldPoint(new Vector3(0, 0, zDistance)).y + boundsExtents.y / 2;
        float top = Camera.main.ViewportToWorldPoint(new Vector3(0, 1, zDistance)).y - boundsExtents.y / 2;

        //Player Movement Controlling code
           if ((!isleftEnemydied && !isrightEnemydied && isPlayerRunning) || (isleftEnemydied && !isrightEnemydied && isPlayerRunning) || (!isleftEnemydied && isrightEnemydied && isPlayerRunning) )
        {
            transform.position = new Vector3(Mathf.Clamp(transform.position.x, left + 1.1f, right - 1.1f),
                                       Mathf.Clamp(transform.position.y, -10, top), transform.position.z);
        }

        if (!isPlayerRunning)
        {
            transform.position = new Vector3(Mathf.Clamp(transform.position.x, left, right),
                                       Mathf.Clamp(transform.position.y, -10, top), transform.position.z);
        }

        // With both enemies dead, this fixed range from -7 to 10 replaces the camera clamp,
        // because the block above no longer matches.
        if (isleftEnemydied && isrightEnemydied)
        {
            transform.position = new Vector3(Mathf.Clamp(transform.position.x, -7f, 10f),
                                       Mathf.Clamp(transform.position.y, -10, top), transform.position.z);
            
            if(arraowIndication != null)
            {
                arraowIndication.SetActive(true);
            }

            // Without arrowonce the sound would restart on every frame, since this block runs on
            // each frame while both enemies are dead.
            if(arrowonce == 0)
            {
                am.arrowIndicationSound.Play();
                arrowonce = 1;
            }

        }


        // Stops the arrow sound when the left enemy is dead and the player is in the right zone,
        // or the other way round. The attack detectors can start it again.
        if((isleftEnemydied && isPlayerNearToRight) || (isrightEnemydied && isPlayerNearToLeft))
        {
            am.enenyArrowSound.Stop();
        }


        // Restores timeScale first, so the menu does not load in a paused state after
        // gamePlayPause has set it to 0.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            //Going To Menu Scene
            Time.timeScale = 1;
            Application.LoadLevel("MenuScreen");
        }

        UpdateTimerUI();
    }

    IEnumerator LoadLevel(string name, float delay)
    {
        // WaitForSeconds counts scaled time, so this wait stands still while timeScale is 0.
        yield return new WaitForSeconds(delay);
        Application.LoadLevel(name);
    }

    /// <summary>
    /// Movement reads isGrounded from the previous step, then isGrounded is recomputed, and finally
    /// any pending jump is cleared.
    /// </summary>
    void FixedUpdate()
    {

        playerMovement(hinput);
        isGrounded = IsGround();
        resetValues();
        
    }

    #region Public Methods

    //Play Jump Controlling
    public void playerJump(int jumpvalue)
    {
        // Only the value 1 starts a jump, and only when the JumpControlling window has run out.
        if (jumpvalue == 1 && !isPlayerJump)
        {
            isPlayerJumpedForFlyStopMusic = true;
            StartCoroutine(JumpControlling(1.3f));
        }
       
    }

    //Player Attack Enemy Controlling Mechanism
    public void playAnimation(int attackstatus)
    {
        
        // The facing flag picks which animator parameter to set. If IdleStatePlayer is already
        // waiting, its reset ends this new attack early.
        if (isPlayerLeftFacing)
        {
            if (anim != null && currentPlayerHealth >= 0 && !isGamePaused)
            {
                anim.SetInteger("fightleft", 1);
                am.swordFirghtSound.Play();
                isPlayerAttacking = true;
                if (!isCoroutineRunning)
                {
                    StartCoroutine(IdleStatePlayer("fightleft", 0.4f));
                }
               
            }
        }
        else if(isPlayerRightFacing)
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
        

        // A call with 0 still plays the animation but leaves no hit pending. Any other value
        // leaves isPlayerAttacking true until a hit lands.
        if (attackstatus == 0)
        {
            isPlayerAttacking = false;
        }


    }

    #endregion


    void playerMovement(float horizontalInput)
    {

        // Only the x component is replaced, so gravity and jump forces keep control of the
        // vertical velocity.
        Vector2 vel = playerRigidBody.velocity;
        vel.x = horizontalInput * speed;
        playerRigidBody.velocity = vel;


        // The body is made non-kinematic first, because AddForce has no effect on a kinematic
        // body.
        if (isGrounded && jump)
        {
            isGrounded = false;
            playerRigidBody.isKinematic = false;
            playerRigidBody.AddForce(new Vector2(0, jumpForce));
        }

        // This is an exact comparison, so an input of 0.5 still moves the player at 2.5 units per
        // second but plays no animation or footsteps and does not advance the spawn countdown.
        if (horizontalInput == 1)
        {
        


            rightcount++;

            leftEnemeyGeneratecount -=1;
            if (leftEnemeyGeneratecount == 0 && repectcount ==0)
            {
                leftEnemey.SetActive(true);
                // This Find works now only because the enemy was activated on the line above.
                leftAnimator = GameObject.Find("EnemyLeft").GetComponent<Animator>();
                repectcount = 1;
                // Shows the instruction text for 5 seconds.
                StartCoroutine(PlayerInstrucation(5));
                isPlayerRunning = true;
            }
            if(!am.footstepsSound.isPlaying && !isPlayerJumpedForFlyStopMusic)
            {
                am.footstepsSound.Play();
            }

            anim.SetInteger("rightspeed", 1);
           
        }
        else
        {
            anim.SetInteger("rightspeed", 0);
        }
        if (horizontalInput == -1)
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

    //Animation Event Calling

    /// <summary>
    /// Start the moving to player.
    /// </summary>
    /// <param name="horizontalinput">Horizontalinput.</param>
    public void startMoving(float horizontalinput)
    {
        // Called from outside this class. The value is only applied on the next FixedUpdate.
        hinput = horizontalinput;

    }
    public void murgiAnimaion() 
    {
      

    }

    public void moveLeft(int walkStatusValue)
    {
        // Moves the transform directly without touching the rigidbody; at speed 5 and a 0.02 s
        // frame, that is 0.1 units per call.
        transform.Translate(-speed * Time.deltaTime, 0, 0);
        leftcount++;
    }

    public void moveRight(int walkStatusValue)
    {
        transform.Translate(speed * Time.deltaTime, 0, 0);
        rightcount++;
        anim.Play("RightWalk");
    }

    //Game Play Controlling Methods
    public void gamePlayPause()
    {
        // The button's current sprite serves as the pause state, so the image shown decides which
        // branch runs.
        if (playPauseButton.sprite == pauseImage)
        {
            isGamePaused = true;
            playPauseButton.sprite = playImage;

            //Sound Component
            am.backgroundSound.Stop();
            am.jungleNightSound.Stop();
            am.fireSound.Stop();
            am.enenyArrowSound.Stop();
            // A timeScale of 0 stops FixedUpdate and every WaitForSeconds coroutine until play
            // resumes.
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

        // A hit counts only while the player is attacking and inside the left zone.
        if (other.gameObject.tag == "leftenemy" && isPlayerAttacking && isPlayerNearToLeft)
        {
            leftEnemyHealth -= 1;
            isPlayerAttacking = false;
            print("Left Health:" + leftEnemyHealth);
            // Checking for exactly 3 means the respawn happens once, because
            // GenerateLeftEnemyAgain drops the health to 2.
            if (leftEnemyHealth == 3)
            {
                leftenemybeforedied.SetActive(true);
                StartCoroutine(GenerateLeftEnemyAgain(2.0f));
            }
            if (leftEnemyHealth == 0)
            {
                Destroy(other.gameObject);
       
                //Enemies Died
                leftEnemyDied.SetActive(true);
                StartCoroutine(EnemiesDied(leftEnemyDied, 1));

                coinLeft.SetActive(true);
                //Sound Component
                am.coinSound.Play();
                StartCoroutine(CoinDestroyed(coinLeft));
                leftCoinAnimator.Play("thousandcoin");

                isleftEnemydied = true;
                score += 1000;
            }
        }
        else if (other.gameObject.tag == "leftenemy" && !isPlayerAttacking && !isPlayerNearToLeft)
        {

            currentPlayerHealth -= 10;

            if (currentPlayerHealth == 0 || currentPlayerHealth <= 0)
            {
                //Sound Componet
                PlayerPrefs.SetString("gameplayedtime", gamePlayedTime);
                am.mainPlayerDied.Play();
                //Player Shifting Down side
                Player.transform.position += new Vector3(0, -0.5f, 0);
                anim.SetInteger("playerdiedright", 1);
               
                StartCoroutine(LoadDelayLevel("DiedWithArrow", 0.5f));

            }

        }


        // Works like the left-enemy branch above, using the right-side zone and counters.
        if (other.gameObject.tag == "rightenemy" && isPlayerAttacking && isPlayerNearToRight)
        {
            rightEnemyHealth -= 1;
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
                //Enemies Died
                rightEnemyDied.SetActive(true);
                StartCoroutine(EnemiesDied(rightEnemyDied, 2));



                 coinRight.SetActive(true);
                //Sound Component
                 am.coinSound.Play();
                StartCoroutine(CoinDestroyed(coinRight));
                rightCoinAnimator.Play("thousandcoin");
                isrightEnemydied = true;
                score += 1000;

               

            }
        }
        else if (other.gameObject.tag == "rightenemy" && !isPlayerAttacking && !isPlayerNearToRight)
        {

            currentPlayerHealth -= 10;

            if (currentPlayerHealth == 0 || currentPlayerHealth <= 0)
            {
                // Sound Component
                 PlayerPrefs.SetString("gameplayedtime", gamePlayedTime);
                am.mainPlayerDied.Play();

                //Player Shifting Down side
                Player.transform.position += new Vector3(0, -0.5f, 0);
                 anim.SetInteger("playerdiedleft", 1);
                 StartCoroutine(LoadDelayLevel("DiedWithArrow", 0.5f));
                

            }

        }

        //Level Finshing detecting when player meet a specific gameObject
        if ((other.gameObject.tag == "levelfinish") && (isleftEnemydied && isrightEnemydied))
        {

            print("Current health is:" + currentPlayerHealth);

            PlayerPrefs.SetFloat("levelfifthhealth", currentPlayerHealth);
            PlayerPrefs.SetInt("levelfifthscore", score);
            PlayerPrefs.SetFloat("secondcount", secondsCount);
            StartCoroutine(LoadLevel("LevelThreee_stagesecond", 1.0f));

        }

        // The creaters cost 2 health per contact. The check below uses the same death path and
        // picks the dying animation by which creater was hit.
        if (other.gameObject.tag == "createrleft")
        {
            currentPlayerHealth -= 2;
        }
        if (other.gameObject.tag == "createrright")
        {
            currentPlayerHealth -= 2;
        }
        if ((other.gameObject.tag == "createrleft" || other.gameObject.tag == "createrright") && currentPlayerHealth <= 0)
        {
            PlayerPrefs.SetString("gameplayedtime", gamePlayedTime);
            am.mainPlayerDied.Play();
            Player.transform.position += new Vector3(0, -0.5f, 0);
            anim.SetInteger(other.gameObject.tag == "createrleft" ? "playerdiedright" : "playerdiedleft", 1);
            StartCoroutine(LoadDelayLevel("DiedWithArrow", 0.5f));
        }

        //FOR GENERATOR MECHANISM;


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


        //FOR ARROW ANIMATION;


        if (other.gameObject.name == "leftattackdetector")
        {
            if (!am.enenyArrowSound.isPlaying){
                am.enenyArrowSound.Play();
            }

            if (leftAnimator != null)
            {
                leftAnimator.SetInteger("enemyleftidle", 1);

            }

            isPlayerNearToLeft = true;
        }
        
        if (other.gameObject.name == "middleattackdetector")
        {
            if (!am.enenyArrowSound.isPlaying)
            {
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
        }


        //FOR DANGER WALL COLLISION;

        if (other.gameObject.name == "jumpback")
        {
            playerRigidBody.isKinematic = false;
            playerRigidBody.gravityScale = 1;

        }
        

        // Making the body kinematic stops physics from moving it. Clearing the flag lets footsteps
        // play again.
        if(other.gameObject.name == "leftwalkforstanding" || other.gameObject.name == "rightwalkforstanding")
        {
            playerRigidBody.isKinematic = true;
            isPlayerJumpedForFlyStopMusic = false;
        }


        // Falling into the hole freezes both enemies and both generators. Setting speed to 0
        // cancels horizontal velocity in every later movement step.
        if (other.gameObject.name == "dangerwholeright")
        {   print("Coming in danger whole");
            //Play audio 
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
        
            speed = 0;
            playerRigidBody.isKinematic = false;
            playerRigidBody.gravityScale = 1;

            // A single downward shift of 30 times deltaTime, which is 0.6 units at 0.02 s. The
            // death scene loads after 0.7 seconds.
            float deltaTime = Time.deltaTime * 2.0f;


            Player.transform.Translate(Vector3.down * 15.0f * deltaTime);

            PlayerPrefs.SetString("gameplayedtime", gamePlayedTime);
            StartCoroutine(LoadDelayLevel("DiedWithDanger", 0.7f));

        }

        //PLAYER LIFE INCRESE ON TOUCHING

        if (other.gameObject.name == "Playerlife")
        {
            // Restores health to exactly 100, whatever maxPlayerHealth is set to.
            currentPlayerHealth = 100;
            am.lifeSound.Play();
            Destroy(other.gameObject);
        }

        if(other.gameObject.name == "Arrowindication")
        {
            Destroy(other.gameObject);
        }


        //PLAYER ATTACKING WITH ADJACENT ENEMY ACCORDING TO PLAYER POSITION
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

    /// <summary>
    /// enemyStatus 1 hides the left pre-death object and 2 hides the right one. The death object
    /// stays on screen for 1 second.
    /// </summary>
    IEnumerator EnemiesDied(GameObject enemyDiedGameObject,int enemyStatus)
    {
        //Thin villen Died sound Component
        am.thinVillenDiedSound.Play();

        if(enemyStatus == 1 && leftenemybeforedied != null)
        {
            leftenemybeforedied.SetActive(false);
        }
        if (enemyStatus == 2 && rightenemybeforedied != null)
        {
            rightenemybeforedied.SetActive(false);
        }
        yield return new WaitForSeconds(1.0f);
        enemyDiedGameObject.SetActive(false);
    }


    //Player On Ground Status Controlling.
    bool IsGround()
    {

        // Only counts ground while the player is not moving upward, so rising through a ground
        // collider never counts as landing.
        if (playerRigidBody.velocity.y <= 0)
        {
            foreach (Transform point in groundPoint)
            {
                Collider2D[] colliders = Physics2D.OverlapCircleAll(point.position, groundRadious, whatIsGround);

                for (int i = 0; i < colliders.Length; i++)
                {
                    // Skips the player's own collider and returns at the first other collider
                    // found.
                    if (colliders[i].gameObject != gameObject)
                    {
                        return true;
                    }
                }
            }

        }

        return false;
    }

    void resetValues()
    {
        jump = false;
    }

    /// <summary>
    /// The score text is only updated when the coin disappears, half a second after the kill.
    /// </summary>
    IEnumerator CoinDestroyed(GameObject coin)
    {
        yield return new WaitForSeconds(0.5f);
        coin.SetActive(false);
        ScoreText.text = "" + score;
    }

    IEnumerator LoadDelayLevel(string _name, float _delay)
    {

        // The score is saved before the wait, so it is stored even if the wait never ends.
        PlayerPrefs.SetInt("DiedScore", score);
        yield return new WaitForSeconds(_delay);
        am.bodyFallSound.Stop();
        Application.LoadLevel(_name);
    }

    /// <summary>
    /// Resets both attack parameters whatever _name is, which also ends an attack in the other
    /// direction.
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

    IEnumerator JumpControlling(float _delay)
    {
        isPlayerJump = true;
        jump = true;

        yield return new WaitForSeconds(_delay);
        isPlayerJump = false;
    }

    /// <summary>
    /// Swaps the enemy for its pre-death object for the given delay, then brings the enemy back
    /// with 2 health and restarts its animation.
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
        leftEnemyHealth = 2;
        leftAnimator.SetInteger("enemyleftidle", 1);
    }

    /// <summary>
    /// Works the same way as GenerateLeftEnemyAgain, but for the right enemy.
    /// </summary>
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



    //Time elapsed calculate canceled after the complete scene of the Game

   public void UpdateTimerUI()
    {
        // The time is formatted as hours, minutes and seconds; for example, 3725.4 seconds is
        // shown as 01:02:05.
        secondsCount += Time.deltaTime;
        System.TimeSpan timePlaying = System.TimeSpan.FromSeconds(secondsCount);
        gamePlayedTime = string.Format("{0:D2}:{1:D2}:{2:D2}", timePlaying.Hours, timePlaying.Minutes, timePlaying.Seconds);
        timeShowerText.text = gamePlayedTime;

    }

    /// <summary>
    /// Clears the text after _delay seconds.
    /// </summary>
    IEnumerator PlayerInstrucation(float _delay)
    {
        playerInstrction.text = "Kill both enemies";
        yield return new WaitForSeconds(_delay);
        playerInstrction.text = "";
    }


}
