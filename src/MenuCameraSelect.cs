/*
 * Keeps one of three menu cameras to match the screen's aspect ratio: Start takes width over
 * height once, then KillCameras destroys the other two.
 */
using System;
using UnityEngine;
[Serializable]
public class MenuCameraSelect : MonoBehaviour
{
    public float SW;
    public float SH;
    public float AS;
    public GameObject Camera_1_7;
    public GameObject Camera_1_5;
    public GameObject Camera_1_3;
    public bool Done;
    public virtual void Start()
    {
        SW = Screen.width;
        SH = Screen.height;
        AS = SW / SH;
        KillCameras();
    }
    /// <summary>
    /// Aspect 1.7 or more keeps Camera_1_7, above 1.3 keeps Camera_1_5, and 1.3 or less keeps
    /// Camera_1_3; a 1024x768 screen gives 1.333, keeping Camera_1_5.
    /// </summary>
    public virtual void KillCameras()
    {
        if (!(AS < 1.7f))
        {
            Destroy(Camera_1_5);
            Destroy(Camera_1_3);
        }
        else
        {
            if ((!(AS >= 1.7f)) && (!(AS <= 1.3f)))
            {
                Destroy(Camera_1_7);
                Destroy(Camera_1_3);
            }
        }
        if (!(AS > 1.3f))
        {
            Destroy(Camera_1_5);
            Destroy(Camera_1_7);
        }
    }
    public virtual void Main()
    {
    }
}
