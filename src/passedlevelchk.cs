/*
 * Handles a level button on the map. It shows child 0 when the level's saved value is at least 1.
 * On click it either opens the level or, when too few friends have been invited, shows the invite
 * dialogue. Before opening, it saves the camera's y under camposy, which camposition reads to
 * restore the map view.
 */
using UnityEngine;

public class passedlevelchk : MonoBehaviour
{
		public GameObject cam;
		public int levelnumber;
		public GameObject fbDialogueBox;
		private bool friendCheckOk;
		private int friendsNumber = 3;
		// Use this for initialization
		void Awake ()
		{
				friendsNumber = AppController.friendCount = PlayerPrefs.GetInt ("FriendInviteCount");
				gameObject.transform.GetChild (0).gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 6;
				gameObject.transform.GetChild (1).gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 7;
		}

		void Start ()
		{
				if (PlayerPrefs.GetInt ("level" + levelnumber) >= 1) {
						gameObject.transform.GetChild (0).gameObject.SetActive (true);
				}
		}
	
		// Update is called once per frame
		void Update ()
		{
				friendsNumber = AppController.friendCount;
				if (Utility.isClicked_2D (collider2D) && !AppController.isDialogue) {
						// Integer division sets the requirement: levels 1-9 need 0 invites, while
						// level 25 needs (25/10)*5 = 10.
						if (friendsNumber >= (levelnumber / 10) * 5) {
								friendCheckOk = true;
						} else {
								AppController.selectedlevel = levelnumber;
								friendCheckOk = false;
						}
						if (friendCheckOk) {
								// With a saved value of 0 the click does nothing.
								if (PlayerPrefs.GetInt ("level" + levelnumber) > 0) {
										if (AppController.isSound) {
												Utility.SoundPollInitCall ();
										}
										AppController.isPause = false;
										AppController.selectedlevel = levelnumber;
										PlayerPrefs.SetFloat ("camposy", cam.transform.position.y);
										Invoke ("nextscene", 0.2f);
								}
				 }
		else {
						// isDialogue also blocks level clicks and the back key until
						// CancelDialogue clears it.
						AppController.isDialogue = true;
						fbDialogueBox.SetActive(true);
				}
	}
}
		
		void nextscene ()
		{
		Application.LoadLevel (8);
		}
}
