using UnityEngine;

public class Audio : MonoBehaviour {
	
	void Awake(){
		// Removes leftover gameplay music; clearing AudioBegin lets the next SoundInit start music
		// again.
		GameObject gamePlayMusic = GameObject.Find ("GamePlayM");
		if (gamePlayMusic) {
			SoundInit.AudioBegin = false;
			Destroy (gamePlayMusic);
		}
	}
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
