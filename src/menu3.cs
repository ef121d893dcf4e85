/*
 * Draws a level-select screen for eight levels with immediate-mode GUI and loads the chosen scene.
 * OnGUI reads the unlock count from PlayerPrefs on each call. It draws eight level buttons in two
 * columns of four, then a back button, all in one else-if chain. Then it draws a frame over every
 * slot and a lock image over each slot still locked. Slot k (1 to 8) opens scene MultiTrain(k+1),
 * and from slot 2 on it acts only once the stored count reaches k-1. FixedUpdate separately keeps
 * the screen orientation following the device.
 */
using System;
using UnityEngine;
[Serializable]
public class menu3 : MonoBehaviour
{
    /// <summary>
    /// Clip played through this object's AudioSource on every accepted press, whether a level or
    /// the back button.
    /// </summary>
    public AudioClip mySound;
    /// <summary>
    /// Styles for the eight level slots in order: customButton2 for slot 1 through customButton9
    /// for slot 8. Every button has an empty label, so the style's images carry all visible
    /// content.
    /// </summary>
    public GUIStyle customButton2;
    /// <summary>
    /// Frame style drawn over every slot on each call, after the level buttons.
    /// </summary>
    public GUIStyle customButton_b;
    public GUIStyle customButton3;
    public GUIStyle customButton4;
    public GUIStyle customButton5;
    public GUIStyle customButton6;
    public GUIStyle customButton7;
    public GUIStyle customButton8;
    public GUIStyle customButton9;
    /// <summary>
    /// Overlay style drawn on top of the frame for each slot the stored count has not unlocked yet.
    /// </summary>
    public GUIStyle customButton_lock;
    public GUIStyle customButton_back;
    public string levelforward;
    /// <summary>
    /// mmm, nnn, lll and ooo come from the inspector and only divide the screen size for the back
    /// button; mmm = 2, for example, gives x = W/2 - W/2 = 0. The int screen size is divided by a
    /// float, so a zero here gives an infinite coordinate rather than an exception.
    /// </summary>
    public float mmm;
    public float nnn;
    public float lll;
    public float ooo;
    /// <summary>
    /// Runs on the physics timestep, not per rendered frame. Copies each of the four landscape and
    /// portrait device orientations onto the screen; face-up, face-down and unknown readings leave
    /// the screen orientation as it is.
    /// </summary>
    public virtual void FixedUpdate()
    {
        // The inner check assigns Screen.orientation only when it differs, so holding the device
        // still does not set it again on every tick.
        if (Input.deviceOrientation == DeviceOrientation.LandscapeLeft)
            if (Screen.orientation != ScreenOrientation.LandscapeLeft)
                Screen.orientation = ScreenOrientation.LandscapeLeft;
        if (Input.deviceOrientation == DeviceOrientation.LandscapeRight)
            if (Screen.orientation != ScreenOrientation.LandscapeRight)
                Screen.orientation = ScreenOrientation.LandscapeRight;
        if (Input.deviceOrientation == DeviceOrientation.Portrait)
            if (Screen.orientation != ScreenOrientation.Portrait)
                Screen.orientation = ScreenOrientation.Portrait;
        if (Input.deviceOrientation == DeviceOrientation.PortraitUpsideDown)
            if (Screen.orientation != ScreenOrientation.PortraitUpsideDown)
                Screen.orientation = ScreenOrientation.PortraitUpsideDown;
    }
    /// <summary>
    /// Runs once per GUI event, so every rectangle is recomputed from the current screen size each
    /// time. The left column starts at x = W/2 - W/3 and the right at W/2 - W/(-12), that is W/2 +
    /// W/12. Rows sit at H/2 minus H/2.26, H/4.83, H/(-33) and H/(-3.7), and the negative divisors
    /// push the last two rows below centre. Each slot is W/3.5 wide and W/7 tall, both taken from
    /// the width.
    /// </summary>
    public virtual void OnGUI()
    {
        // GetInt returns 0 when the key is absent, so at first only slot 1 works. The lock
        // overlays below key on exact values: a count of n locks slots n+2 through 8. So 0 locks
        // slots 2 to 8, 6 locks only slot 8, and 7 or more draws no locks. A negative count
        // matches no lock branch, so no locks show even though slots 2 to 8 fail their unlock
        // tests.
        int levelunlocked = PlayerPrefs.GetInt("levelunlocked");
        // ------------1-------------
        if (GUI.Button(new Rect((Screen.width / 2) - Screen.width / 3, (Screen.height / 2) - Screen.height / 2.26f, Screen.width / 3.5f, Screen.width / 7), string.Empty, customButton2))
        {
            // Needs an AudioSource on this GameObject; the sound is started just before the scene
            // load is requested.
            GetComponent<AudioSource>().PlayOneShot(mySound);
            // Scene names run one ahead of slot numbers, so slot 1 loads MultiTrain2 and slot 8
            // loads MultiTrain9. A taken branch skips every later else, so the remaining level
            // buttons and the back button are not drawn during that call.
            Application.LoadLevel("MultiTrain2");
        }
        else
        //2
        if (GUI.Button(new Rect((Screen.width / 2) - Screen.width / 3, (Screen.height / 2) - Screen.height / 4.83f, Screen.width / 3.5f, Screen.width / 7), string.Empty, customButton3) && levelunlocked >= 1)
        {
            // GUI.Button runs before the unlock test, so a locked slot is still drawn and still
            // reports a press. The test then fails, evaluation falls through to the next else, and
            // nothing happens. Slot 2 needs a count of at least 1, and each later slot needs one
            // more.
            GetComponent<AudioSource>().PlayOneShot(mySound);
            Application.LoadLevel("MultiTrain3");
        }
        else
        //3
        if (GUI.Button(new Rect((Screen.width / 2) - Screen.width / 3, (Screen.height / 2) - Screen.height / (-33), Screen.width / 3.5f, Screen.width / 7), string.Empty, customButton4) && levelunlocked >= 2)
        {
            // Divisors written as integer literals (3, 7, -12, -33, 70, 76, 41) divide the int
            // screen size with truncation. On a 1920x1080 screen, H/(-33) is -32, so this row
            // starts at y = 540 + 32 = 572. A float divisor such as 2.26f gives 477.9 instead, so
            // the top row starts at about 62.1.
            GetComponent<AudioSource>().PlayOneShot(mySound);
            Application.LoadLevel("MultiTrain4");
        }
        else
        //4
        if (GUI.Button(new Rect((Screen.width / 2) - Screen.width / 3, (Screen.height / 2) - Screen.height / (-3.7f), Screen.width / 3.5f, Screen.width / 7), string.Empty, customButton5) && levelunlocked >= 3)
        {
            // H/(-3.7f) is a float division, so the bottom row starts at H/2 + H/3.7, about 831.9
            // on a 1080-high screen.
            GetComponent<AudioSource>().PlayOneShot(mySound);
            Application.LoadLevel("MultiTrain5");
        }
        else
        //5
        if (GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12), (Screen.height / 2) - Screen.height / 2.26f, Screen.width / 3.5f, Screen.width / 7), string.Empty, customButton6) && levelunlocked >= 4)
        {
            // For the right column W/(-12) is negative, so on a screen 1920 wide x = 960 + 160 =
            // 1120, against 960 - 640 = 320 for the left column.
            GetComponent<AudioSource>().PlayOneShot(mySound);
            Application.LoadLevel("MultiTrain6");
        }
        else
        //6
        if (GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12), (Screen.height / 2) - Screen.height / 4.83f, Screen.width / 3.5f, Screen.width / 7), string.Empty, customButton7) && levelunlocked >= 5)
        {
            // Right-column rows reuse the left column's offsets in the same order, so slot 6 sits
            // beside slot 2.
            GetComponent<AudioSource>().PlayOneShot(mySound);
            Application.LoadLevel("MultiTrain7");
        }
        else
        //7
        if (GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12), (Screen.height / 2) - Screen.height / (-33), Screen.width / 3.5f, Screen.width / 7), string.Empty, customButton8) && levelunlocked >= 6)
        {
            GetComponent<AudioSource>().PlayOneShot(mySound);
            Application.LoadLevel("MultiTrain8");
        }
        else
        //8
        if (GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12), (Screen.height / 2) - Screen.height / (-3.7f), Screen.width / 3.5f, Screen.width / 7), string.Empty, customButton9) && levelunlocked >= 7)
        {
            // Slot 8 unlocks at a count of 7; larger counts change nothing further in this menu.
            GetComponent<AudioSource>().PlayOneShot(mySound);
            Application.LoadLevel("MultiTrain9");
        }
        else
        //back
        if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / mmm, Screen.height / 2 - Screen.height / nnn, Screen.width / lll, Screen.width / ooo), string.Empty, customButton_back))
        {
            // The back rectangle comes entirely from the inspector divisors: x = W/2 - W/mmm, y =
            // H/2 - H/nnn, and size W/lll by W/ooo. It has no unlock test.
            GetComponent<AudioSource>().PlayOneShot(mySound);
            // The frames and lock overlays after this chain are drawn on every call, whatever was
            // pressed. Frames grow each slot by W/76 to the left, H/70 upward and W/41 on width
            // and height. Their return values are discarded, so a press on them does nothing.
            // Because they are drawn later, they appear over the level buttons.
            Application.LoadLevel("Start");
        }
        // ---square---
        //1
        GUI.Button(new Rect((Screen.width / 2) - Screen.width / 3 - Screen.width / 76, (Screen.height / 2) - Screen.height / 2.26f - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_b);
        //2
        GUI.Button(new Rect((Screen.width / 2) - Screen.width / 3 - Screen.width / 76, (Screen.height / 2) - Screen.height / 4.83f - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_b);
        //3
        GUI.Button(new Rect((Screen.width / 2) - Screen.width / 3 - Screen.width / 76, (Screen.height / 2) - Screen.height / (-33) - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_b);
        //4
        GUI.Button(new Rect((Screen.width / 2) - Screen.width / 3 - Screen.width / 76, (Screen.height / 2) - Screen.height / (-3.7f) - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_b);
        //5
        GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12) - Screen.width / 76, (Screen.height / 2) - Screen.height / 2.26f - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_b);
        //6
        GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12) - Screen.width / 76, (Screen.height / 2) - Screen.height / 4.83f - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_b);
        //7
        GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12) - Screen.width / 76, (Screen.height / 2) - Screen.height / (-33) - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_b);
        //8
        GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12) - Screen.width / 76, (Screen.height / 2) - Screen.height / (-3.7f) - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_b);
        //---------- Lock
        if (levelunlocked == 0)
        {
            //2
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / 3 - Screen.width / 76, (Screen.height / 2) - Screen.height / 4.83f - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
            //3
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / 3 - Screen.width / 76, (Screen.height / 2) - Screen.height / (-33) - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
            //4
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / 3 - Screen.width / 76, (Screen.height / 2) - Screen.height / (-3.7f) - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
            //5	
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12) - Screen.width / 76, (Screen.height / 2) - Screen.height / 2.26f - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
            //6
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12) - Screen.width / 76, (Screen.height / 2) - Screen.height / 4.83f - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
            //7
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12) - Screen.width / 76, (Screen.height / 2) - Screen.height / (-33) - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
            //8
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12) - Screen.width / 76, (Screen.height / 2) - Screen.height / (-3.7f) - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
        }
        //1
        else
        if (levelunlocked == 1)
        {
            //3
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / 3 - Screen.width / 76, (Screen.height / 2) - Screen.height / (-33) - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
            //4
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / 3 - Screen.width / 76, (Screen.height / 2) - Screen.height / (-3.7f) - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
            //5	
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12) - Screen.width / 76, (Screen.height / 2) - Screen.height / 2.26f - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
            //6
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12) - Screen.width / 76, (Screen.height / 2) - Screen.height / 4.83f - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
            //7
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12) - Screen.width / 76, (Screen.height / 2) - Screen.height / (-33) - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
            //8
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12) - Screen.width / 76, (Screen.height / 2) - Screen.height / (-3.7f) - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
        }
        else
        //2
        if (levelunlocked == 2)
        {
            //4
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / 3 - Screen.width / 76, (Screen.height / 2) - Screen.height / (-3.7f) - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
            //5	
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12) - Screen.width / 76, (Screen.height / 2) - Screen.height / 2.26f - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
            //6
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12) - Screen.width / 76, (Screen.height / 2) - Screen.height / 4.83f - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
            //7
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12) - Screen.width / 76, (Screen.height / 2) - Screen.height / (-33) - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
            //8
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12) - Screen.width / 76, (Screen.height / 2) - Screen.height / (-3.7f) - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
        }
        else
        //3
        if (levelunlocked == 3)
        {
            //5	
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12) - Screen.width / 76, (Screen.height / 2) - Screen.height / 2.26f - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
            //6
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12) - Screen.width / 76, (Screen.height / 2) - Screen.height / 4.83f - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
            //7
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12) - Screen.width / 76, (Screen.height / 2) - Screen.height / (-33) - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
            //8
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12) - Screen.width / 76, (Screen.height / 2) - Screen.height / (-3.7f) - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
        }
        else
        //4
        if (levelunlocked == 4)
        {
            //6
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12) - Screen.width / 76, (Screen.height / 2) - Screen.height / 4.83f - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
            //7
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12) - Screen.width / 76, (Screen.height / 2) - Screen.height / (-33) - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
            //8
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12) - Screen.width / 76, (Screen.height / 2) - Screen.height / (-3.7f) - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
        }
        else
        //5
        if (levelunlocked == 5)
        {
            //7
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12) - Screen.width / 76, (Screen.height / 2) - Screen.height / (-33) - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
            //8
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12) - Screen.width / 76, (Screen.height / 2) - Screen.height / (-3.7f) - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
        }
        else
        //6
        if (levelunlocked == 6)
            //8
            GUI.Button(new Rect((Screen.width / 2) - Screen.width / (-12) - Screen.width / 76, (Screen.height / 2) - Screen.height / (-3.7f) - Screen.height / 70, Screen.width / 3.5f + Screen.width / 41, Screen.width / 7 + Screen.width / 41), string.Empty, customButton_lock);
    }
    public virtual void Main()
    {
    }
}
