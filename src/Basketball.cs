/*
 * Tracks one thrown ball from release until it is settled as a make or a miss, reports the result
 * to the Scoreboard, then fades and destroys it. A make needs the ball to enter a
 * hoopTrigger1-tagged collider and then a hoopTrigger2-tagged one. Rim or backboard contacts
 * recorded in OnCollisionEnter2D turn the make from a swish into a plain basket. Touching the
 * ground while live counts as a miss. Start adds the ball to gameManager.ballsActive, and the
 * first path that marks it dead subtracts it once. A dead air ball that later passes both triggers
 * counts as a trick shot. Collision sounds come from the shared AudioControl.
 */
using UnityEngine;
using System.Collections;

public class Basketball : MonoBehaviour
{

    //===Game Manager===//
    GameManager gameManager;
    Scoreboard scoreboard;
    PlayerController player;
    AudioControl audioSource;
    Animator netAnim;

    //====Ball has left the players hands/to make sure it only goes into basket and doesnt count on presets.//
    bool liveBall = true;
    bool hitRim;
    bool hitBackBoard;
    /// <summary>
    /// Must become true before a hoopTrigger2 entry for that entry to count.
    /// </summary>
    bool hoopTrigger1;
    bool hoopTrigger2;

    //===When Ball touches top of net//
    bool basketMade;

    //==When Ball Touches Ground//
    bool basketMissed;
    bool swish;
    bool bankShot;
    /// <summary>
    /// Set only when a live ball reaches the ground without touching rim or backboard; it enables
    /// the trick-shot check after the ball is dead.
    /// </summary>
    bool airBall;

    //Ball Fading//
    bool fadeOn = true;
    /// <summary>
    /// Material alpha, where 1 is opaque.
    /// </summary>
    float fadeValue = 1;
    float currentTime;
    int timeItTakesToFade = 1;
    /// <summary>
    /// The 3-second destroy delay equals the 2-second wait plus the 1-second fade, so the fade ends
    /// as the object is removed.
    /// </summary>
    int destroyTime = 3;
    bool isFading;

    /// <summary>
    /// The ball's own AudioSource. When it is enabled, it replaces the ground bounce sounds and
    /// plays once per ball.
    /// </summary>
    AudioSource specialBounce;
    bool ballBounced;

    public void Start()
    {
        gameManager = (GameManager)GameObject.FindWithTag("gameManager").GetComponent("GameManager");
        scoreboard = (Scoreboard)GameObject.FindWithTag("Scoreboard").GetComponent("Scoreboard");
        player = (PlayerController)GameObject.FindWithTag("Player").GetComponent("PlayerController");
        audioSource = (AudioControl)GameObject.FindWithTag("audioSources").GetComponent("AudioControl");
        specialBounce = GetComponent<AudioSource>();
        netAnim = (Animator)GameObject.FindWithTag("net").GetComponent("Animator");


        // Starts the material at fadeValue, which is fully opaque here.
        if (fadeOn)
        {
            Color tmp = GetComponent<Renderer>().material.color;
            float alpha = fadeValue;
            tmp.a = alpha;

            GetComponent<Renderer>().material.color = tmp;
        }

        if (scoreboard.onFire)//Pops on fire sprite if ball created during on fire.
        {
            foreach (Transform child in transform)
            {

                child.gameObject.SetActive(true);
            }
        }

        //========================================Adds One to ball Count on gameScene=========================================================//

        gameManager.ballsActive += 1;

        // A ball created after the buzzer is dead at once. It can never score or trick-shot, but
        // its collisions still play sounds.
        if (scoreboard.afterTheBuzzer)
        {
            liveBall = false;
            Destroy(this.gameObject, destroyTime);
            gameManager.ballsActive -= 1;
        }

        //======================================Turns off Video button if ball is created in regular game==========================================//

        if (gameManager.mode == gameMode.Free)
            gameManager.flashShareVideoButton = false;




    }

    //================================Fading//
    public void Update()
    {

        // Alpha is 1 - t/T. With T = 1 and t = 0.25, alpha is 0.75. The color is reset to white,
        // dropping any tint. Once t passes T, the fade stops changing.
        if (fadeOn)
        {
            if (isFading)
            {
                currentTime += Time.deltaTime;

                if (currentTime <= timeItTakesToFade)
                {

                    fadeValue = 1 - (currentTime / timeItTakesToFade);
                    GetComponent<Renderer>().material.color = new Color(1, 1, 1, fadeValue);
                }
                else
                    isFading = false;
            }
        }

    }




    /// <summary>
    /// The duration is truncated to whole seconds, so 1.5 fades over 1. The timer resets so each
    /// fade starts opaque.
    /// </summary>
    public void StartFade(float howLong)
    {

        currentTime = 0;
        timeItTakesToFade = (int)howLong;

        isFading = true;
    }



    /// <summary>
    /// Returning IEnumerator lets Unity run this as a coroutine, so the yield below delays the fade
    /// without blocking.
    /// </summary>
    public IEnumerator OnTriggerEnter2D(Collider2D trig)//Two cirlce collider to get basic bank shot//
    {

        if (liveBall)//when ball ehtyer nets opsiton//
        {
            if (trig.gameObject.tag == "hoopTrigger1")
                hoopTrigger1 = true;

            // A make with no rim or backboard contact is a swish and plays the swish sound; after
            // a contact, only the net sound plays.
            if (trig.gameObject.tag == "hoopTrigger2")
                if (hoopTrigger1)//if ball passes entry first then its no a bank shot//
                {

                    if (!hitRim && !hitBackBoard)
                    {
                        audioSource.swishSFX.Play();
                        basketMade = true;
                        swish = true;
                        scoreboard.swishedShot();
                    }
                    else//bank shot//
                    {
                        audioSource.netSFX.Play();
                        basketMade = true;
                    }

                    // The net animation follows the name of the hoopTrigger2 collider entered; any
                    // other name plays none.
                    if (trig.gameObject.name == "hoopTriggerBottom")//plays net animation, checks which side netbottom plays for rims, and main if scoring flags not pressent.
                        netAnim.SetTrigger("netBottom");
                    else if (trig.gameObject.name == "hoopTriggerBack")
                        netAnim.SetTrigger("netSwish");
                    else if (trig.gameObject.name == "hoopTriggerFront")
                        netAnim.SetTrigger("netFront");

                    // Every make scores one point, swish or not. The object name then selects
                    // extra scoring for special ball prefabs.
                    scoreboard.scoreOnePoint();



                    if (name == "Zombie_Head(Clone)")
                        scoreboard.zombieBasketMade();
                    else if (name == "Present(Clone)")
                        scoreboard.giftBasketMade();



                    if (scoreboard.onFire)
                    {
                        foreach (Transform child in transform)
                        {

                            child.gameObject.SetActive(true);
                        }
                    }


                    // From here the ball is dead, so later trigger and ground contacts no longer
                    // score. Note that ballsActive is reduced here exactly once.
                    liveBall = false;
                    Destroy(this.gameObject, destroyTime);
                    gameManager.ballsActive -= 1;

                    //=========================================================Dead Ball Powerup Update on player/////
                    if (gameManager.mode == gameMode.Free)
                        player.deadBall();


                    // The 2-second wait runs inside the coroutine before the 1-second fade starts.
                    if (fadeOn)
                    {
                        yield return new WaitForSeconds(2);
                        StartFade(1);
                    }
                }
        }
        else if (!liveBall && airBall)//post basket shots. usually for bank shots or to have the player pointing up for the video screen.
        {
            // hoopTrigger1 can be set only before the first hoopTrigger2 entry, and a counted
            // trick shot clears it, so each ball gives at most one trick shot.
            if (trig.gameObject.tag == "hoopTrigger1")//checks if net boudns have been touched.
                if (!hoopTrigger2)
                    hoopTrigger1 = true;

            if (trig.gameObject.tag == "hoopTrigger2")
            {
                hoopTrigger2 = true;

                if (hoopTrigger1)//if ball passes entry first then its no a bank shot//
                {
                    if (trig.gameObject.name == "hoopTriggerBottom")
                        netAnim.SetTrigger("netBottom");
                    else if (trig.gameObject.name == "hoopTriggerBack")
                        netAnim.SetTrigger("netSwish");
                    else if (trig.gameObject.name == "hoopTriggerFront")
                        netAnim.SetTrigger("netFront");
                    audioSource.swishSFX.Play();
                    scoreboard.trickShotMade();
                    hoopTrigger1 = false;
                }




            }

        }


    }


    /// <summary>
    /// Sounds play for every contact, live or dead. Flags and the miss outcome apply only while the
    /// ball is live.
    /// </summary>
    public IEnumerator OnCollisionEnter2D(Collision2D coll)
    {
        //======================= ===================Collisions for different sounds//
        if (coll.gameObject.tag == "Ground")
            if (specialBounce.enabled && audioSource.sfxOn == "true")//Quiter bouncing for special ones
            {
                // AudioControl's toggles never set this source's volume, so the sfxOn check is
                // what mutes it. When effects are off, the branch falls through to the zeroed
                // bounce sources.
                if (!ballBounced)
                {
                    specialBounce.Play();
                    ballBounced = true;
                }
            }
            else if (coll.relativeVelocity.magnitude > 7)
                audioSource.bounceHighSFX.Play();
            else if (coll.relativeVelocity.magnitude > 5)
                audioSource.bounceMedSFX.Play();
            else
                audioSource.bounceLowSFX.Play();
        else if (coll.gameObject.tag == "frontRim")
            audioSource.frontRimSFX.Play();
        else if (coll.gameObject.tag == "backRim")
            audioSource.backRimSFX.Play();
        else if (coll.gameObject.tag == "backBoard")
            audioSource.backboardSFX.Play();
        else if (coll.gameObject.tag == "Basketball")
            audioSource.bounceMedSFX.Play();

        //==========================================Where the ball hits flags and ground///
        if (liveBall)
        {
            //=================================Flag Hitters//
            if (coll.gameObject.tag == "frontRim")
            {
                // Any rim touch cancels the swish for the Scoreboard and marks a later make as a
                // non-swish.
                hitRim = true;
                scoreboard.noSwish();
            }
            if (coll.gameObject.tag == "backRim")
            {
                hitRim = true;
                scoreboard.noSwish();
            }

            // A backboard touch calls no noSwish here, but its flag still makes a later make a
            // non-swish.
            if (coll.gameObject.tag == "backBoard")
                hitBackBoard = true;


            //ground hitter
            if (coll.gameObject.tag == "Ground")
            {

                // Reaching the ground with neither flag set is an air ball, which also arms the
                // trick-shot check.
                if (!hitRim && !hitBackBoard)
                {
                    basketMissed = true;
                    airBall = true;
                    scoreboard.airBalled();
                }

                else
                    basketMissed = true;




                // Every live ground contact is a miss. The streak resets only in Free mode.
                scoreboard.shotMissed();
                scoreboard.noSwish();
                if (gameManager.mode == gameMode.Free)
                    scoreboard.resetStreak();

                // Hides the child objects (the fire sprites) unless the scoreboard is still on
                // fire.
                if (!scoreboard.onFire)
                {
                    foreach (Transform child in transform)
                    {

                        child.gameObject.SetActive(false);
                    }
                }

                liveBall = false;
                Destroy(this.gameObject, destroyTime);
                gameManager.ballsActive -= 1;

                //=========================================================Dead Ball Powerup Update on player/////
                if (gameManager.mode == gameMode.Free)
                    player.deadBall();

                // Same delayed fade as after a make: a 2-second wait, then 1 second of fading.
                if (fadeOn)
                {
                    yield return new WaitForSeconds(2);
                    StartFade(1);
                }
            }


        }
    }




}
