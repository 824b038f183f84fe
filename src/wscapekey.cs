using UnityEngine;

public class wscapekey : MonoBehaviour {

	public GameObject dialoge;		//Pause dialoges, display if back button key is pressed

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		//Back button is pressed, the level was not won, the student is not busted, and the screen is not touched
		if (Input.GetKey (KeyCode.Escape)&&!AppController.success&&!AppController.busted&&!Utility.isTouched()) 
			{
				AppController.isDialogue = true;
				AppController.isPause=true;
				dialoge.SetActive(true);
				dialoge.transform.GetChild(8).gameObject.SetActive(true);
				dialoge.transform.GetChild(9).gameObject.SetActive(true);

			}
	}
}
