/*
 * Starts looping background music when music is enabled and keeps its object alive across scene
 * loads. The static AudioBegin flag stops later instances from starting a second copy.
 */
using UnityEngine;

public class SoundInit : MonoBehaviour {

	public AudioClip SoundClip;
	private AudioSource SoundSource;

	public static bool AudioBegin = false;

	void Awake()
	{
		if(AppController.isMusic) {
		
		if (!AudioBegin) {
			DontDestroyOnLoad(gameObject);
			SoundSource=gameObject.AddComponent<AudioSource>();
			SoundSource.loop=true;
			SoundSource.clip = SoundClip;
			SoundSource.volume=0.8f;
			SoundSource.Play();
			AudioBegin=true;
		}}
		
		}
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
