/*
 * Options screen, drawn entirely with unlabelled immediate-mode buttons. One returns to the menu,
 * one wipes saved progress, and two toggle the music and effects switches stored in Global. Each
 * toggle's tint is set just before it is drawn, so it reflects the stored value for that frame.
 */
using UnityEngine;


public class Options : MonoBehaviour 
{
	void Start ()
    {
	}
	
	void Update () 
    {
	}

    void OnGUI()
    {
        GUI.color = new Color(1, 1, 1, 0.3f);

        if (GUI.Button(new Rect(Screen.width * 0.83f, 0, Screen.width * 0.16f, Screen.height * 0.16f), string.Empty))
        {
            Application.LoadLevel("menu");
        }

        // Resets money, bows 2 to 6 and the selection back to bow 1; BOW1 is left as it is.
        if (GUI.Button(new Rect(Screen.width * 0.75f, Screen.height * 0.65f, Screen.width * 0.225f, Screen.height * 0.18f), string.Empty))
        {
            Global.BOW2 = 0;
            Global.BOW3 = 0;
            Global.BOW4 = 0;
            Global.BOW5 = 0;
            Global.BOW6 = 0;
            Global.MONEY = 0;
            Global.BOW_SELECTED = 0;
        }

        // A value of 0 means on, since PlayInterface and Enemy play sound only when it is 0; a
        // nonzero value draws the button solid red.
        if (Global.SND == 0)
        {
            GUI.color = new Color(1, 1, 1, 0.3f);
        }
        else
        {
            GUI.color = new Color(1, 0, 0, 1);
        }
        if (GUI.Button(new Rect(Screen.width * 0.041f, Screen.height * 0.66f, Screen.width * 0.1f, Screen.height * 0.16f), string.Empty))
        {
            if (Global.SND == 0)
            {
                Global.SND = 1;
            }
            else
            {
                Global.SND = 0;
            }
        }

        if (Global.SFX == 0)
        {
            GUI.color = new Color(1, 1, 1, 0.3f);
        }
        else
        {
            GUI.color = new Color(1, 0, 0, 1);
        }
        if (GUI.Button(new Rect(Screen.width * 0.361f, Screen.height * 0.66f, Screen.width * 0.1f, Screen.height * 0.16f), string.Empty))
        {
            if (Global.SFX == 0)
            {
                Global.SFX = 1;
            }
            else
            {
                Global.SFX = 0;
            }
        }

    }
}
