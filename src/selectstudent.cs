/*
 * Lets the player pick one of two students. A click records number in
 * AppController.studentselected, disables the other student's collider, raises the sprite and
 * starts the "start" animation; nxt loads scene 7.
 */
using UnityEngine;

public class selectstudent : MonoBehaviour {
	public int number;
	public GameObject othertudent;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Utility.isClicked_2D (collider2D)) {
		othertudent.collider2D.enabled=false;
		AppController.studentselected=number;
			gameObject.GetComponent<SpriteRenderer>().sortingOrder=13;
					if (AppController.isSound) {
							audio.Play();
					}	
						gameObject.GetComponent<Animator>().SetTrigger ("start");


	}
	}
	void nxt()
	{
		Application.LoadLevel(7);
	}

}
