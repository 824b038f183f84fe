/*
 * Opens the store's search page for a publisher's games when this object's collider is clicked and
 * no dialogue is open. Before that it plays a click sound and sends an analytics event.
 */
using UnityEngine;

public class MoreGames : MonoBehaviour {

  // Use this for initialization
  void Start () {
	
  }
  void Update(){

    if(AppController.isDialogue == false && Utility.isClicked_2D(collider2D))
    {
      Utility.SoundPollInitCall();	
      GoogleAnalytics.GAActivity.Call("generateGAEvent" ,"UX", "touch", "MoreGames", null);    
      Application.OpenURL("market://search?q=pub:Sample+Games+Studio");   
    }
  }

}
