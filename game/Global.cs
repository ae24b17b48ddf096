/*
 * Holds state shared across scenes. Static tuning values live only in memory. The int properties
 * read and write PlayerPrefs on every access, so money, owned bows, the selected bow and the two
 * sound switches persist between sessions. Unset keys read as 0, which means bow 1 is selected,
 * nothing is bought and both sounds are on by default.
 */
using UnityEngine;

public static class Global
{
    /// <summary>
    /// Toggled by the pause button in PlayInterface; Enemy, Player and grass skip their FixedUpdate
    /// movement while it is false.
    /// </summary>
    public static bool isPlaying = true;

    public static float SPEED = 0.04f;
    /// <summary>
    /// Caps the magnitude that Player.LATERAL_SPEED reaches while steering.
    /// </summary>
    public static float LATERAL_SPEED = 0.05f;
    /// <summary>
    /// Player.Start overwrites TIME_TO_SHOT and DAMAGE from the selected bow.
    /// </summary>
    public static float TIME_TO_SHOT = 1;
    public static float DAMAGE = 1;

    // PlayerPrefs

    public static int MONEY
    {
        set
        {
            PlayerPrefs.SetInt("MONEY", value);
        }
        get
        {
            return PlayerPrefs.GetInt("MONEY");
        }
    }

    public static int BOW1
    {
        set
        {
            PlayerPrefs.SetInt("BOW1", value);
        }
        get
        {
            return PlayerPrefs.GetInt("BOW1");
        }
    }

    /// <summary>
    /// BOW2 to BOW6 hold 1 once bought; WeaponStore lets a bow be selected only when its value is
    /// 1.
    /// </summary>
    public static int BOW2
    {
        set
        {
            PlayerPrefs.SetInt("BOW2", value);
        }
        get
        {
            return PlayerPrefs.GetInt("BOW2");
        }
    }

    public static int BOW3
    {
        set
        {
            PlayerPrefs.SetInt("BOW3", value);
        }
        get
        {
            return PlayerPrefs.GetInt("BOW3");
        }
    }

    public static int BOW4
    {
        set
        {
            PlayerPrefs.SetInt("BOW4", value);
        }
        get
        {
            return PlayerPrefs.GetInt("BOW4");
        }
    }

    public static int BOW5
    {
        set
        {
            PlayerPrefs.SetInt("BOW5", value);
        }
        get
        {
            return PlayerPrefs.GetInt("BOW5");
        }
    }

    public static int BOW6
    {
        set
        {
            PlayerPrefs.SetInt("BOW6", value);
        }
        get
        {
            return PlayerPrefs.GetInt("BOW6");
        }
    }

    public static int BOW_SELECTED
    {
        set
        {
            PlayerPrefs.SetInt("BOW_SELECTED", value);
        }
        get
        {
            return PlayerPrefs.GetInt("BOW_SELECTED");
        }
    }

    public static int SND
    {
        set
        {
            PlayerPrefs.SetInt("SND", value);
        }
        get
        {
            return PlayerPrefs.GetInt("SND");
        }
    }

    public static int SFX
    {
        set
        {
            PlayerPrefs.SetInt("SFX", value);
        }
        get
        {
            return PlayerPrefs.GetInt("SFX");
        }
    }

}
