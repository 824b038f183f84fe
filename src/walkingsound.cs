using UnityEngine;

public class walkingsound : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
		//Play movement sound while there is a result list
		if (AppController.result != null && AppController.result.Count > 0 && !audio.isPlaying) {
				// result is cleared, not set to null, when a walk ends; a playing sound is not
				// restarted.
				audio.Play ();
		}
	}
}
