using UnityEngine;

public class resume : MonoBehaviour {

	public GameObject dialoge; //Pause dialouges
	public GameObject light; //Spotlight activated right after resume
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		//Tap back to the game if clicked
		if (Utility.isClicked_2D (collider2D, true)) {
			// Clears both the pause and dialogue flags so the radar and the escape handler behave
			// normally again.
			AppController.isPause=false;
			AppController.isDialogue=false;
			Time.timeScale = 1;
			// Children 8 and 9 are the pause panels that wscapekey opens.
			dialoge.transform.GetChild(8).gameObject.SetActive(false);
			dialoge.transform.GetChild(9).gameObject.SetActive(false);
			dialoge.SetActive(false);
		}
	}
}
