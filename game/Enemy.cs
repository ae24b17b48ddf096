/*
 * Drives one walking enemy. Each fixed step while the game runs, it moves toward the player's line
 * at z -10 and is shifted sideways by Player.LATERAL_SPEED. Once it passes that line it respawns
 * farther back. It reads the arrow position that Player publishes in ArrowPos and uses
 * Player.isKilled as a latch so one arrow hits once. It pays its reward into PlayInterface.money
 * and sets the flag that refreshes the score label. It loads the result scene when it reaches the
 * player's centre.
 */
using System;
using UnityEngine;


public class Enemy : MonoBehaviour {
    public AudioSource aaarrrr1, aaarrrr2;
    bool isLife = true;

    /// <summary>
    /// HEALTHVALUE is both the health the enemy respawns with and the money it pays, and it grows
    /// by 10 per respawn. With DAMAGE 1 (100 per hit), a 110-health enemy needs two hits.
    /// </summary>
    int HEALTH = 100;
    int HEALTHVALUE = 100;

    bool isAnimate = true;

	void Start () 
    {
        transform.position = new Vector3(UnityEngine.Random.Range(-5f, 5f), transform.position.y, transform.position.z);
	}
	
	void FixedUpdate () 
    {
        if (Global.isPlaying)
        {
            // isAnimate is cleared while the game is paused, so on resume the walk animation
            // restarts, but only for a living enemy.
            if (!isAnimate)
            {
                if (isLife)
                {
                    animation.Play("walk");
                }
                isAnimate = true;
            }
            transform.position += Vector3.forward * -1.2f * Global.SPEED + Vector3.right * Player.LATERAL_SPEED;



            if (transform.position.z <= -10)
            {
                transform.position = new Vector3(UnityEngine.Random.Range(-7f, 7f), transform.position.y, 35);
                animation.Play("walk");
                isLife = true;

                HEALTHVALUE += 10;
                HEALTH = HEALTHVALUE;
            }

            // A living enemy within 0.5 of centre near the player line ends the run if it is
            // within 0.3 and past z -9.3. Otherwise it pushes the shared lateral speed toward its
            // own side, so it slides past the player.
            if (Mathf.Abs(transform.position.x) < 0.5f && transform.position.z <= -9.1 && isLife)
            {
                if (Mathf.Abs(transform.position.x) < 0.3f)
                {
                    if (transform.position.z <= -9.3f)
                    {
                        Application.LoadLevel("result");
                    }
                }
                if (transform.position.x >= 0)
                    Player.LATERAL_SPEED += 0.01f;
                else
                    Player.LATERAL_SPEED -= 0.01f;
            }

            if (Mathf.Abs(transform.position.x) < 0.3f)
            {
                if (transform.position.z >= -9.5f && !Player.isKilled && isLife)
                {
                    // The first hit sets Player.isKilled, so the same arrow scores only once;
                    // Player clears the flag when the next draw starts.
                    if (Mathf.Abs(Player.ArrowPos.z - transform.position.z) <= 1)
                    {
                        HEALTH -= (int)(Global.DAMAGE * 100);
                        Player.isKilled = true;
                        Debug.Log(HEALTH.ToString());
                        if (HEALTH <= 0)
                        {
                            if (Global.SFX == 0)
                            {
                                if (UnityEngine.Random.Range(0, 2) > 0)
                                {
                                    aaarrrr1.Play();
                                }
                                else
                                {
                                    aaarrrr2.Play();
                                }
                            }
                            animation.Play("fall");
                            isLife = false;
                            PlayInterface.money += HEALTHVALUE;
                            PlayInterface.You_Need_Update_Textes_Matherfucker = true;
                        }
                    }
                }
            }
        }
        else
        {
            animation.Stop();
            isAnimate = false;
        }
	}
}
