using UnityEngine;

public class thumbsup : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Utility.isClicked_2D (collider2D)) {
			Application.LoadLevel(7);		
		}
	}
}
