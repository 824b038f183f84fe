/*
 * Keeps the screen awake and forces the main camera to a 9:16 aspect ratio.
 */
using UnityEngine;

public class multiRez : MonoBehaviour {
	

	void Awake(){
	Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	void Start () {
		Camera.main.aspect = 0.5625f;
	}
	void Update () {
	}

}
