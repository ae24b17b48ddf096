/*
 * Weapon store. On start, it shows the saved money and scales the labels. It also enables the
 * frame of each bought bow and moves the small frame onto the selected bow. OnGUI draws invisible
 * buttons over a three-by-two grid. The select buttons write BOW_SELECTED and move the small
 * frame. The buy buttons deduct a price from MONEY, mark the bow as owned and show its frame, all
 * persisted through Global's PlayerPrefs properties.
 */
using UnityEngine;


public class WeaponStore : MonoBehaviour 
{
    public GUIText MONEY;
    public GUIText COST1;
    public GUIText COST2;
    public GUIText COST3;
    public GUIText COST4;
    public GUIText COST5;
    public GUIText COST6;
    public GUIText DAMAGE1;
    public GUIText DAMAGE2;
    public GUIText DAMAGE3;
    public GUIText DAMAGE4;
    public GUIText DAMAGE5;
    public GUIText DAMAGE6;
    public GUIText SPEED1;
    public GUIText SPEED2;
    public GUIText SPEED3;
    public GUIText SPEED4;
    public GUIText SPEED5;
    public GUIText SPEED6;
    public GUITexture frame2;
    public GUITexture frame3;
    public GUITexture frame4;
    public GUITexture frame5;
    public GUITexture frame6;
    public GUITexture littleframe;

    /// <summary>
    /// The screen size is cached in Start and used for every button rect in OnGUI.
    /// </summary>
    float w, h;

    /// <summary>
    /// Screen-fraction positions of the small selection frame for the six slots, top row first,
    /// matching BOW_SELECTED 0 to 5.
    /// </summary>
    Vector3 littleFramePos1 = new Vector3(0.314f, 0.57f, 200);
    Vector3 littleFramePos2 = new Vector3(0.520f, 0.57f, 200);
    Vector3 littleFramePos3 = new Vector3(0.725f, 0.57f, 200);

    Vector3 littleFramePos4 = new Vector3(0.314f, 0.285f, 200);
    Vector3 littleFramePos5 = new Vector3(0.520f, 0.285f, 200);
    Vector3 littleFramePos6 = new Vector3(0.725f, 0.285f, 200);

	void Start () 
    {
        MONEY.text = Global.MONEY.ToString();                                               

        MONEY.fontSize = Screen.height / 20;

        // Integer division: a 1080-pixel-high screen gives 49 for the cost labels and 43 for the
        // damage and speed labels.
        COST1.fontSize = Screen.height / 22;
        COST2.fontSize = Screen.height / 22;
        COST3.fontSize = Screen.height / 22;
        COST4.fontSize = Screen.height / 22;
        COST5.fontSize = Screen.height / 22;
        COST6.fontSize = Screen.height / 22;

        DAMAGE1.fontSize = Screen.height / 25;
        DAMAGE2.fontSize = Screen.height / 25;
        DAMAGE3.fontSize = Screen.height / 25;
        DAMAGE4.fontSize = Screen.height / 25;
        DAMAGE5.fontSize = Screen.height / 25;
        DAMAGE6.fontSize = Screen.height / 25;

        SPEED1.fontSize = Screen.height / 25;
        SPEED2.fontSize = Screen.height / 25;
        SPEED3.fontSize = Screen.height / 25;
        SPEED4.fontSize = Screen.height / 25;
        SPEED5.fontSize = Screen.height / 25;
        SPEED6.fontSize = Screen.height / 25;

        w = Screen.width;
        h = Screen.height;

        // Frames are only switched on here, never off.
        if (Global.BOW2 == 1)
        {
            frame2.enabled = true;
        }
        if (Global.BOW3 == 1)
        {
            frame3.enabled = true;
        }
        if (Global.BOW4 == 1)
        {
            frame4.enabled = true;
        }
        if (Global.BOW5 == 1)
        {
            frame5.enabled = true;
        }
        if (Global.BOW6 == 1)
        {
            frame6.enabled = true;
        }

        // A BOW_SELECTED value outside 0 to 5 leaves the small frame where it is.
        if (Global.BOW_SELECTED == 0)
        {
            littleframe.transform.position = littleFramePos1;
        }
        if (Global.BOW_SELECTED == 1)
        {
            littleframe.transform.position = littleFramePos2;
        }
        if (Global.BOW_SELECTED == 2)
        {
            littleframe.transform.position = littleFramePos3;
        }
        if (Global.BOW_SELECTED == 3)
        {
            littleframe.transform.position = littleFramePos4;
        }
        if (Global.BOW_SELECTED == 4)
        {
            littleframe.transform.position = littleFramePos5;
        }
        if (Global.BOW_SELECTED == 5)
        {
            littleframe.transform.position = littleFramePos6;
        }
	}
	
	void Update () 
    {
	}

    void OnGUI()
    {
        GUI.color = new Color(1, 1, 1, 0.3f);

        // Selection buttons sit at 0.40 and 0.68 of the screen height. GUI.Button is called before
        // the ownership test, so a locked slot still draws but does nothing when clicked. The
        // first bow needs no purchase to be selected.
        if(GUI.Button(new Rect(w * 0.27f, h * 0.40f, w * 0.09f, h * 0.06f), string.Empty))
        {
            Global.BOW_SELECTED = 0;
            littleframe.transform.position = littleFramePos1;
        }
        if (GUI.Button(new Rect(w * 0.475f, h * 0.40f, w * 0.09f, h * 0.06f), string.Empty) && Global.BOW2 == 1)
        {
            Global.BOW_SELECTED = 1;
            littleframe.transform.position = littleFramePos2;
        }
        if (GUI.Button(new Rect(w * 0.68f, h * 0.40f, w * 0.09f, h * 0.06f), string.Empty) && Global.BOW3 == 1)
        {
            Global.BOW_SELECTED = 2;
            littleframe.transform.position = littleFramePos3;
        }
        if (GUI.Button(new Rect(w * 0.27f, h * 0.68f, w * 0.09f, h * 0.06f), string.Empty) && Global.BOW4 == 1)
        {
            Global.BOW_SELECTED = 3;
            littleframe.transform.position = littleFramePos4;
        }
        if (GUI.Button(new Rect(w * 0.475f, h * 0.68f, w * 0.09f, h * 0.06f), string.Empty) && Global.BOW5 == 1)
        {
            Global.BOW_SELECTED = 4;
            littleframe.transform.position = littleFramePos5;
        }
        if (GUI.Button(new Rect(w * 0.68f, h * 0.68f, w * 0.09f, h * 0.06f), string.Empty) && Global.BOW6 == 1)
        {
            Global.BOW_SELECTED = 5;
            littleframe.transform.position = littleFramePos6;
        }

        if (GUI.Button(new Rect(w * 0.170f, h * 0.40f, w * 0.09f, h * 0.06f), string.Empty) && Global.MONEY >= 0)
        {
            Global.BOW1 = 1;
            Global.MONEY = Global.MONEY;
            MONEY.text = Global.MONEY.ToString();
        }
        // Each buy button sits to the left of its select button. A purchase needs the price in
        // hand and the bow not yet owned. For example, with 6000 money, buying bow 3 for 5000
        // leaves 1000, saves BOW3 as 1, refreshes the label and shows frame3. Bows 2 to 6 cost
        // 1000, 5000, 10000, 20000 and 50000.
        if (GUI.Button(new Rect(w * 0.380f, h * 0.40f, w * 0.09f, h * 0.06f), string.Empty) && Global.MONEY >= 1000 && Global.BOW2 == 0)
        {
            Global.BOW2 = 1;
            Global.MONEY -= 1000;
            MONEY.text = Global.MONEY.ToString();
            frame2.enabled = true;
        }
        if (GUI.Button(new Rect(w * 0.580f, h * 0.40f, w * 0.09f, h * 0.06f), string.Empty) && Global.MONEY >= 5000 && Global.BOW3 == 0)
        {
            Global.BOW3 = 1;
            Global.MONEY -= 5000;
            MONEY.text = Global.MONEY.ToString();
            frame3.enabled = true;
        }
        if (GUI.Button(new Rect(w * 0.170f, h * 0.68f, w * 0.09f, h * 0.06f), string.Empty) && Global.MONEY >= 10000 && Global.BOW4 == 0)
        {
            Global.BOW4 = 1;
            Global.MONEY -= 10000;
            MONEY.text = Global.MONEY.ToString();
            frame4.enabled = true;
        }
        if (GUI.Button(new Rect(w * 0.380f, h * 0.68f, w * 0.09f, h * 0.06f), string.Empty) && Global.MONEY >= 20000 && Global.BOW5 == 0)
        {
            Global.BOW5 = 1;
            Global.MONEY -= 20000;
            MONEY.text = Global.MONEY.ToString();
            frame5.enabled = true;
        }
        if (GUI.Button(new Rect(w * 0.580f, h * 0.68f, w * 0.090f, h * 0.06f), string.Empty) && Global.MONEY >= 50000 && Global.BOW6 == 0)
        {
            Global.BOW6 = 1;
            Global.MONEY -= 50000;
            MONEY.text = Global.MONEY.ToString();
            frame6.enabled = true;
        }

        // The top-right button returns to the menu; all changes are already saved by the Global
        // setters.
        if (GUI.Button(new Rect(w * 0.83f, h * 0.01f, w * 0.16f, h * 0.15f), string.Empty))
        {
            Application.LoadLevel("menu");
        }
    }
}
