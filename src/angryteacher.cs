using UnityEngine;

public class angryteacher : MonoBehaviour {
  public GameObject smile; 
  public Sprite angry;
  private bool chk;
  
  // Use this for initialization
  void Start () {
    
    
  }
  
  // Update is called once per frame
  void Update () {
    // chk makes the sound and the sprite swap happen once per scene load, though busted stays true
    // for many frames.
    if (AppController.busted && !chk)
    {
      audio.Play();
      smile.GetComponent<SpriteRenderer>().sprite = angry;
      chk=true;
      
    }
  }
}
