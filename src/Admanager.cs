using UnityEngine;
using UnityEngine.Advertisements;

/*
 * This function is useful for show the video ad before the scene is changed.
 */

public class Admanager
{
    public static Admanager Instance = new Admanager();     // Made by the class itself.

    // Show the video ad.
    public void showvideo()
    {
        Advertisement.Show();
    }
}
