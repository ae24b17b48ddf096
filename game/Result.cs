/*
 * Banks the run's money into the saved total, shows the total, then returns to the menu on a
 * press.
 */
using UnityEngine;



public class Result : MonoBehaviour 
{ 
    public GUIText money;
    public GUIText moneyVal;
    public GUIText tap;

    bool isReady = false;

	void Start () 
    {
        Global.MONEY += PlayInterface.money;

        moneyVal.text = Global.MONEY.ToString();

        money.fontSize = Screen.height / 15;
        moneyVal.fontSize = Screen.height / 10;
        tap.fontSize = Screen.height / 25;
	}
	
	void Update () 
    {
        // isReady waits until the mouse and all touches are released first, so a press held over
        // from the game does not skip this screen.
        if (!isReady)
        {
            if (!Input.GetMouseButton(0) && Input.touches.Length == 0)
            {
                isReady = true;
            }
        }
        if (isReady)
        {
            if (Input.GetMouseButton(0) || Input.touches.Length > 0)
            {
                Application.LoadLevel("menu");
            }
        }
	}
}
