/*
 * Scenery piece that drifts toward the player at Global.SPEED, slower than the enemies' 1.2 times
 * that speed, and shifts with the lateral speed. It is recycled from z -10 back to z 20 at a
 * random x within ±10.
 */
using UnityEngine;


public class grass : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {
        transform.position = new Vector3(UnityEngine.Random.Range(-10f, 10f), transform.position.y, transform.position.z);
	}
	
	// Update is called once per frame
	void FixedUpdate () 
    {
        if (Global.isPlaying)
        {
            transform.position += Vector3.forward * -1 * Global.SPEED + Vector3.right * Player.LATERAL_SPEED;

            if (transform.position.z <= -10)
            {
                transform.position = new Vector3(UnityEngine.Random.Range(-10f, 10f), transform.position.y, 20);
            }
        }
	}
}
