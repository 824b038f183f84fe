using UnityEngine;

public class CancelDialogue : MonoBehaviour {

	public GameObject parentDialogue;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D(collider2D, true))
		{
			AppController.isDialogue = false;
			// Clearing the shared flag first lets clicks reach level buttons and the back key
			// again once the dialogue is hidden.
			parentDialogue.SetActive(false);

		}
	
	}
}
