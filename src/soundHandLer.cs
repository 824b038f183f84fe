/*
 * Plays clips through one static AudioSource. Start caches this object's source and copies the
 * inspector clips into a static list, so the static playClip and stopSound work only after Start
 * has run.
 */
using UnityEngine;
using System.Collections.Generic;

public class soundHandLer : MonoBehaviour {



    public AudioClip[] sound;
    static List<AudioClip> _sound;
    static AudioSource source;

    void Start()
    {
        _sound = new List<AudioClip>();
        source = GetComponent<AudioSource>();
       foreach (AudioClip clip in sound)
        {
            _sound.Add(clip);
        
        }
      
    }
    void Update() 
    { 
    
    }
    public static void playClip(int index, bool isLoop= true)
    {   
        // playClip does nothing when AppController.isSound is false.
        if(AppController.isSound){
        source.clip= _sound[index];
        if(isLoop){
		source.loop= true;
		}
		else{
		source.loop= false;
		}
        source.audio.Play();
    	}
    }
	public static void stopSound()
	{
		source.audio.Stop();
	}
    
}
