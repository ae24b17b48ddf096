/*
 * Main menu. It shows the saved money total once at start. It draws four stacked, unlabelled,
 * half-transparent buttons down the left edge that load the game, weapon store and options scenes,
 * or quit.
 */
using UnityEngine;


public class Main : MonoBehaviour 
{
    public GUIText MONEY;

	void Start () 
    {
        MONEY.text = Global.MONEY.ToString();
        // Font size scales with screen height; for example, 720 pixels gives 36.
        MONEY.fontSize = Screen.height / 20;
	}
	
	void Update () 
    {
	
	}

    void OnGUI()
    {
        // This tint applies to every button drawn after it in this OnGUI call.
        GUI.color = new Color(1, 1, 1, 0.5f);

        if (GUI.Button(new Rect(Screen.width * 0.03f, Screen.height * 0.05f, Screen.width * 0.25f, Screen.height * 0.16f), string.Empty))
        {
            Application.LoadLevel("game");
        }

        if (GUI.Button(new Rect(Screen.width * 0.03f, Screen.height * 0.3f, Screen.width * 0.25f, Screen.height * 0.16f), string.Empty))
        {
            Application.LoadLevel("weapon");
        }

        if (GUI.Button(new Rect(Screen.width * 0.03f, Screen.height * 0.55f, Screen.width * 0.25f, Screen.height * 0.16f), string.Empty))
        {
            Application.LoadLevel("options");
        }

        if (GUI.Button(new Rect(Screen.width * 0.03f, Screen.height * 0.78f, Screen.width * 0.25f, Screen.height * 0.16f), string.Empty))
        {
            Application.Quit();
        }
    }
}
