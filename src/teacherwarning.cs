using UnityEngine;

public class teacherwarning : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}

	//Enable warning sound
	void OnEnable ()
	{
		// Plays every time radar activates the warning object.
		audio.Play();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
