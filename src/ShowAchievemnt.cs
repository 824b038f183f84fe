/*
 * Opens the achievements screen when this object's collider is clicked, signing in first if the
 * local user is not authenticated.
 */
using UnityEngine.SocialPlatforms;  
using GooglePlayGames;
using UnityEngine;

public class ShowAchievemnt :MonoBehaviour{
	
	
	
	void Start () {}
	
	// Update is called once per frame
	void 	Update () {
		
	if(Input.GetMouseButtonDown(0)) {
		
		  Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		  Vector2 touchPos = new Vector2(wp.x, wp.y);
	
	if(collider2D == Physics2D.OverlapPoint(touchPos)) {
	

		GoogleAnalytics.GAActivity.Call("generateGAEvent" ,"UX", "touch", "AchievementBtn", null);      

			
	      if( ! Social.localUser.authenticated)
	      {     
		// The screen is shown in the callback whether or not sign-in succeeded; success is only
		// logged.
		Social.localUser.Authenticate((bool success) => {
		Debug.Log("Authenticated " + success);        	
		Social.ShowAchievementsUI();
	      });
	      }
	      else{
	      
	      Social.ShowAchievementsUI();
	      } 
	 }
	}
		
	}
}
