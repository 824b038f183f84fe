using UnityEngine;

public class bustedsound : MonoBehaviour {

  // Use this for initialization
  void Start () {
  // Plays once at scene start, only when sound is on. The object needs an AudioSource.
  if(AppController.isSound == true)
    audio.Play();
    
  }
  
  // Update is called once per frame
  void Update () {
  
  }
}
