using UnityEngine;

public class selectlevel : MonoBehaviour {
	public int level;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	
		if (Utility.isClicked_2D (collider2D)) {
						AppController.selectedlevel = level;
						// The short delay lets the click register before scene 8 loads.
						Invoke ("nextscene", 0.2f);

	
	}
}
		void nextscene()
		{
		Application.LoadLevel (8);
		}
}
