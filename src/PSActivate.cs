/*
 * Activates Google Play Games as the Social platform. In Start it asks the player to sign in when
 * not yet authenticated, and it logs the result.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;  


public class PSActivate : MonoBehaviour {
	 
	// Use this for initialization
  void Awake () {
    
    
       // This runs in Awake, so Start's Social calls already go to Play Games.
       PlayGamesPlatform.Activate();
  }

	void Start () {
  
	Debug.Log("IsSignIn " + Social.localUser.authenticated);      	
       if(!Social.localUser.authenticated)
       {
	 
	Debug.Log("in SignIN");
	 Social.localUser.Authenticate((bool success) => {
				 
             Debug.Log("Authenticated " + success);      	
		
	 });        	
      }
       
	
  }
    
    
    // Update is called once per frame
    void Update () {
   
    }
}
