using UnityEngine;

public class camposition : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		// Restores the vertical scroll saved when a level was picked; with no saved value the
		// camera starts at y 0.
		this.gameObject.transform.position =new Vector3 (0, PlayerPrefs.GetFloat("camposy"), -10);


	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
