/*
 * Controls the archer at the near end of the lane. On start, it spawns the selected bow prefab and
 * sets the shot time and damage. Each fixed step, it bobs the player and turns input into the
 * shared LATERAL_SPEED that Enemy and grass add to their x. It also runs a four-phase shot through
 * SHOOTING and publishes the arrow position in ArrowPos for Enemy's hit test.
 */
using UnityEngine;

public class Player : MonoBehaviour 
{
    GameObject BOW;
    public GameObject BOW1, BOW2, BOW3, BOW4, BOW5, BOW6, ARROW;

    Vector3 ARROW_DEFAULT_POSITION, BOW_DEFAULT_POSITION;
    Quaternion BOW_DEFAULT_ROTATION;

    float shootingTimer = 0;
    int shootingStep = 0;

    public static float LATERAL_SPEED = 0.0f;

    public static Vector3 ArrowPos;

    public static bool IS_SHOT = false;

    float wave = 0;


    public static bool isKilled = false;

	// Use this for initialization
	void Start () 
    {
        Object newBow = new Object();
        if (Global.BOW_SELECTED == 0)
        {
            newBow = Instantiate(BOW1);
            Global.TIME_TO_SHOT = 1;
            Global.DAMAGE = 1;
        }
        if (Global.BOW_SELECTED == 1)
        {
            newBow = Instantiate(BOW2);
            Global.TIME_TO_SHOT = 0.92f;
            Global.DAMAGE = 1.5f;
        }
        if (Global.BOW_SELECTED == 2)
        {
            newBow = Instantiate(BOW3);
            Global.TIME_TO_SHOT = 0.84f;
            Global.DAMAGE = 2;
        }
        if (Global.BOW_SELECTED == 3)
        {
            newBow = Instantiate(BOW4);
            Global.TIME_TO_SHOT = 0.75f;
            Global.DAMAGE = 3;
        }
        if (Global.BOW_SELECTED == 4)
        {
            newBow = Instantiate(BOW5);
            Global.TIME_TO_SHOT = 0.66f;
            Global.DAMAGE = 5;
        }
        if (Global.BOW_SELECTED == 5)
        {
            newBow = Instantiate(BOW6);
            Global.TIME_TO_SHOT = 0.5f;
            Global.DAMAGE = 10;
        }

        // The instance is renamed so that GameObject.Find below can locate it. The bow's default
        // pose is stored for the idle bob and the post-shot reset.
        newBow.name = "bow";

        BOW = GameObject.Find("bow");
        BOW_DEFAULT_POSITION = BOW.transform.position;
        BOW_DEFAULT_ROTATION = BOW.transform.rotation;
        ARROW_DEFAULT_POSITION = ARROW.transform.position;
        ARROW.renderer.enabled = false;
        // The static speed would otherwise keep its last value from a previous run.
        LATERAL_SPEED = 0;
	}
	
	// Update is called once per frame
	void FixedUpdate () 
    {
        if (Global.isPlaying)
        {
            // wave advances only while idle, so the bob freezes during a shot; it wraps after
            // about 63 steps (2π / 0.1).
            if (shootingTimer == 0)
            {
                wave += 0.1f;
            }
            if (wave >= Mathf.PI * 2)
            {
                wave = 0;
            }
            transform.position = new Vector3(0, 1 + Mathf.Sin(wave) * 0.05f, -10);

            if (shootingTimer == 0)
            {
                BOW.transform.position = new Vector3(BOW_DEFAULT_POSITION.x, BOW_DEFAULT_POSITION.y - Mathf.Sin(wave) * 0.01f, BOW_DEFAULT_POSITION.z);
            }
            if (Input.GetKey(KeyCode.A) || (Input.touches.Length > 0 && Input.touches[0].position.x < Screen.width / 3))
            {
                // Steering left adds 0.002 per step up to the cap, so from 0 it takes about 25
                // steps to reach 0.05. The check comes before the add, so the speed can end
                // slightly above the cap.
                if (LATERAL_SPEED < Global.LATERAL_SPEED)
                {
                    LATERAL_SPEED += 0.002f;
                }
            }
            else if (Input.GetKey(KeyCode.D) || (Input.touches.Length > 0 && Input.touches[0].position.x > Screen.width * 2 / 3))
            {
                if (LATERAL_SPEED > -1 * Global.LATERAL_SPEED)
                {
                    LATERAL_SPEED -= 0.002f;
                }
            }
            else
            {
                // With no input, the speed decays by 0.0005 per step and stops changing once it is
                // within ±0.001 of zero.
                if (LATERAL_SPEED > 0.001f)
                {
                    LATERAL_SPEED -= 0.0005f;
                }
                if (LATERAL_SPEED < -0.001f)
                {
                    LATERAL_SPEED += 0.0005f;
                }
            }
            if (Input.GetKey(KeyCode.Space) || (Input.touches.Length > 0 && Input.touches[0].position.x > Screen.width / 3 && Input.touches[0].position.x < Screen.width * 2 / 3))
            {
                // A shot starts only when idle. The 0.2 lift stays until the bob line rewrites the
                // bow position after the shot ends.
                if (shootingTimer == 0)
                {
                    shootingTimer = 0.02f;
                    BOW.transform.position += new Vector3(0, 0.2f, 0);
                }
            }
            if (shootingTimer > 0)
                SHOOTING();


            // Tilts the player 500 degrees per unit of lateral speed, so a speed of 0.05 gives 25
            // degrees.
            transform.rotation = Quaternion.AngleAxis(LATERAL_SPEED * 500, Vector3.forward);

            ArrowPos = ARROW.transform.position;
        }
	}

    void SHOOTING()
    {
        // Each phase lasts until the timer, restarted at 0.02 and stepped by 0.02, exceeds half of
        // TIME_TO_SHOT: about 25 calls for a shot time of 1. Phase 0 draws the bow, phase 1 shows
        // the arrow and pulls it back about 0.5, and phase 2 sends it 1 unit per call toward the
        // enemies. Phase 3 resets everything and zeroes the timer, so FixedUpdate stops calling
        // this method.
        shootingTimer += 0.02f;
        if (shootingTimer > Global.TIME_TO_SHOT / 2)
        {
            shootingStep++;
            shootingTimer = 0.02f;
            if (shootingStep == 1)
            {
                ARROW.renderer.enabled = true;
            }
        }
        if (shootingStep == 0)
        {
            BOW.transform.Rotate(new Vector3(0.1f, 3 / (Global.TIME_TO_SHOT + shootingTimer), 0));
            isKilled = false;
        }
        if (shootingStep == 1)
        {
            ARROW.transform.position += new Vector3(0, 0, -0.02f / Global.TIME_TO_SHOT);
        }
        if (shootingStep == 2)
        {
            BOW.transform.Rotate(new Vector3(-0.1f, -3 / (Global.TIME_TO_SHOT + shootingTimer), 0));
            ARROW.transform.position += new Vector3(0, 0, 1);
            IS_SHOT = true;
        }
        if (shootingStep == 3)
        {
            IS_SHOT = false;
            shootingStep = 0;
            shootingTimer = 0;
            ARROW.renderer.enabled = false;

            ARROW.transform.position = ARROW_DEFAULT_POSITION;
            BOW.transform.rotation = BOW_DEFAULT_ROTATION;
        }
    }
}
