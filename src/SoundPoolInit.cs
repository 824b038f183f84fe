using UnityEngine;

/// <summary>
/// Holds the phone's current activity, whose sound pool plays the click sounds.
/// </summary>
public class SoundPoolInit : MonoBehaviour
{
	public static AndroidJavaObject activity;

	void Awake()
	{
		AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
	}
}
