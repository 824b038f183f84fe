using UnityEngine;

public class stopbgmusic : MonoBehaviour {
	private AudioSource sound;
	// Stop game music each time this is enabled
	void OnEnable () 
	{
		if (AppController.isMusic) 
		{
			// Requires an object named GamePlayM in the scene. sound stays null when music is off.
			sound = GameObject.Find ("GamePlayM").GetComponent<AudioSource> ();
			sound.audio.Stop();
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	//Enable game music when disabled
	void OnDisable ()
	{
		// This is guarded by the same flag. If isMusic changed while this was active, sound may be
		// null here.
		if(AppController.isMusic)
			sound.audio.Play();
	}
}
