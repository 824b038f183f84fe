/*
 * Holds game-wide state as static fields that other scripts read and write across scenes, such as
 * the selected level, sound and music toggles, dialogue and pause flags, cheating and result
 * flags, and the studentanimation array with its counter. It also converts sizes between a 720 by
 * 1080 reference layout and the real screen. The getM methods scale reference units up to pixels,
 * and the getR methods map pixels back.
 */
using UnityEngine;
using System.Collections;

public class AppController : MonoBehaviour
{
		public static int 	friendCount;
		public static int selectedlevel;
		public static bool Ctimeover = false;
		public static bool busted = false;
		public static ArrayList result = new ArrayList();
		public static bool success;
		public static bool pass=false;
		public static bool alert2= false;
		public static int studentselected=0;
		public static int passedlevel;
		public static bool isCheating;
		public static bool isPause = false;
		public static int currentScore = 0;
		public static bool isDialogue = false;
		public static GameObject[] studentanimation = new GameObject[20];
		public static int counter = 0;
		public static bool isGhost;
		public static bool isStudentdelected;
		public static bool chartBoostMainMenu = false;
		public static int LastSceneUnloked=0;
		public static bool isScroller=false;
		public static bool isSound=true;
		public static bool isMusic=true;
		public static bool showPurchaseDialogue=false;
		public static int isPurchased = 0;
		public static int gamePlayed=0;
		public static int toPlay=1;
		public static bool isEating = false;

		// Use this for initialization
		void Start ()
		{
	
	
		}

		// Update is called once per frame
		void Update ()
		{
	
	
		}

		/// <summary>
		/// Example: getMWidth(360) on a 1440-pixel-wide screen gives 360*100/720 = 50 percent, then
		/// 50/100*1440 = 720 pixels.
		/// </summary>
		public static float getMWidth (float pWidth)
		{
				float getmeasurement = pWidth * 100 / 720;
				return getmeasurement / 100 * Screen.width;
		}

		public static float getMHeight (float pHeight)
		{
				float getmeasurement = pHeight * 100 / 1080;
				return getmeasurement / 100 * Screen.height;
		}

		/// <summary>
		/// Inverse of getMWidth: on that same screen 720 pixels map back to 360 reference units.
		/// </summary>
		public static float getRWidth (float pWidth)
		{
				float getmeasurement = pWidth * 100 / Screen.width;
				return getmeasurement / 100 * 720;
		}

		public static float getRHeight (float pHeight)
		{
				float getmeasurement = pHeight * 100 / Screen.height;
				return getmeasurement / 100 * 1080;
		}

}
