/*
 * Gets the current Android activity through UnityPlayer in Awake and keeps it in static fields
 * that other scripts, such as GAScreenLog, use.
 */
using UnityEngine;

public class GoogleAnalytics : MonoBehaviour
{
    public static AndroidJavaClass GAClass;
    public static AndroidJavaObject GAActivity;

    private void Awake()
    {
        GAClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        GAActivity = GAClass.GetStatic<AndroidJavaObject>("currentActivity");
    }

    private void Update()
    {
    }
}
