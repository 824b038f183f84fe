using UnityEngine;

public class tutorialactivation : MonoBehaviour {

	//Activate tutorial only for the first level
	void Awake () {
		if (AppController.selectedlevel == 1) {
					// The renderer is only ever enabled here, so the tutorial stays hidden on
					// every other level.
					gameObject.GetComponent<SpriteRenderer> ().enabled = true;
			}
	}
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
