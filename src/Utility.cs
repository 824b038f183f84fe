using UnityEngine;
using ChartboostSDK;

/// <summary>
/// Pointer, click and ad helpers shared by the scripts. The pointer is the mouse, which a touch also
/// drives on the phone.
/// </summary>
public class Utility
{
	/// <summary>
	/// True on the frame the pointer goes down on the collider: the one Physics2D.OverlapPoint finds
	/// there, or with anyUnder (buttons drawn over a dialogue) any collider under the point.
	/// </summary>
	public static bool isClicked_2D(Collider2D collider, bool anyUnder = false)
	{
		if (!isTouchedDown())
			return false;
		if (anyUnder)
			return System.Array.IndexOf(Physics2D.OverlapPointAll(getPositionVector2()), collider) >= 0;
		return collider == Physics2D.OverlapPoint(getPositionVector2());
	}

	/// <summary>
	/// As isClicked_2D, among the colliders in the layer mask only.
	/// </summary>
	public static bool isClicked_2Dlayer(Collider2D collider, LayerMask layer)
	{
		return isTouchedDown() && collider == Physics2D.OverlapPoint(getPositionVector2(), layer);
	}

	public static bool isTouchedDown()
	{
		return Input.GetMouseButtonDown(0);
	}

	public static bool isTouched()
	{
		return Input.GetMouseButton(0);
	}

	/// <summary>
	/// The pointer's screen position. The camera pans ask with 0 at the touch-down and 1 while
	/// dragging; both are the position at the time of the call.
	/// </summary>
	public static Vector3 getPositionVector3(int point)
	{
		return Input.mousePosition;
	}

	/// <summary>
	/// The pointer's point in the world.
	/// </summary>
	public static Vector2 getPositionVector2()
	{
		return Camera.main.ScreenToWorldPoint(Input.mousePosition);
	}

	public static TouchPhase getTouched_Phase2D(int index)
	{
		return Input.GetTouch(index).phase;
	}

	/// <summary>
	/// The click sound from the phone's sound pool, while sound is on.
	/// </summary>
	public static void SoundPollInitCall()
	{
		if (AppController.isSound)
			SoundPoolInit.activity.Call<int>("playSound", 0, false);
	}

	public static void ChartBoostCall()
	{
		if (Chartboost.hasInterstitial(CBLocation.GameLoopEnd))
			Chartboost.showInterstitial(CBLocation.GameLoopEnd);
	}

	public static void CacheChartBoostCall()
	{
		if (!Chartboost.hasInterstitial(CBLocation.GameLoopEnd))
			Chartboost.cacheInterstitial(CBLocation.GameLoopEnd);
	}
}
