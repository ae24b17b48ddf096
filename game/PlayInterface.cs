/*
 * In-game overlay. It resets the run's money counter and starts the ambient loops and music
 * according to the saved switches. It redraws the money label only when Enemy raises the refresh
 * flag and plays occasional owl and wolf calls. It also offers a pause button and an Escape exit
 * to the result scene, where the money is added to the saved total.
 */
using UnityEngine;

public class PlayInterface : MonoBehaviour 
{
    public GUIText LAVANDA;

    public static int money;

    public AudioSource flies, owl, birds, crickets, wolves, zombwalk, musPlay;

    public static bool You_Need_Update_Textes_Matherfucker = true;

	void Start () 
    {
        money = 0;
        You_Need_Update_Textes_Matherfucker = true;

        LAVANDA.fontSize = Screen.height / 15;

        if (Global.SFX == 0)
        {
            flies.Play();
            birds.Play();
            crickets.Play();
            zombwalk.Play();
        }
        if (Global.SND == 0)
        {
            musPlay.Play();
        }
	}
	
	void Update () 
    {
        if (You_Need_Update_Textes_Matherfucker)
        {
            LAVANDA.text = "Money: " + money;

            You_Need_Update_Textes_Matherfucker = false;
        }

        if (Global.SFX == 0)
        {
            // Random.Range with ints excludes 1000, so only 999 passes: about one chance in 1000
            // per frame for each sound.
            if (Random.Range(0, 1000) > 998)
            {
                owl.Play();
            }
            if (Random.Range(0, 1000) > 998)
            {
                wolves.Play();
            }
        }
        

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel("result");
        }

	}

    void OnGUI()
    {
        if (GUI.Button(new Rect(Screen.width * 0.01f, Screen.height * 0.01f, Screen.width * 0.05f, Screen.width * 0.05f), "||"))
        {
            Global.isPlaying = !Global.isPlaying;
        }
    }
}
