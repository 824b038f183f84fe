using UnityEngine;

public class walkingsound : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
		//Play movement sound while there is a result list
		if (AppController.result != null) {
				// result is cleared but never set to null in these scripts, so this restarts the
				// sound every frame.
				audio.Play ();
		}
	}
}
