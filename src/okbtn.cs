using UnityEngine;

public class okbtn : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D (collider2D)) {
			if(AppController.isSound)
			{
				Utility.SoundPollInitCall();
			}
			Application.LoadLevel(1);

		
		}
	
	}
}
