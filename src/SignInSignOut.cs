/*
 * Toggles Play Games sign-in from a sprite button. The sprite is set from the authentication state
 * in Awake. A click on this collider, when no dialogue is open, signs in or signs out.
 */
using UnityEngine.SocialPlatforms;  
using GooglePlayGames;
using UnityEngine;


public class SignInSignOut : MonoBehaviour {
	
	public Sprite signIn;
	public Sprite signOut;
	
	SpriteRenderer myRenderer;
	
	// Use this for initialization
	void Awake(){
		
		
		myRenderer = this.GetComponent<SpriteRenderer>();
    
		Debug.Log("IsSignIn " + Social.localUser.authenticated);      	
		if( ! Social.localUser.authenticated)
		{
			
			myRenderer.sprite = signIn;
			
		}
		else{
			
			myRenderer.sprite = signOut;
			
		}
		
	}
	
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		if( AppController.isDialogue==false && Input.GetMouseButtonDown( 0))
		{
			
			Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			Vector2 touchPos = new Vector2(wp.x, wp.y);
			
			
			if ( collider2D == Physics2D.OverlapPoint(touchPos))
			{  
				
				
			
				if( ! Social.localUser.authenticated)
				{     
					Social.localUser.Authenticate((bool success) => {
						
						// On failure the sprite stays signIn and no analytics event is sent.
						if(success){
							
							GoogleAnalytics.GAActivity.Call("generateGAEvent" ,"UX", "touch", "GPLogin", null);      
							myRenderer.sprite = signOut;
							
						}
						
					});
				}
				else{
					
					
					
					// The cast expects Play Games to be the active Social platform, as PSActivate
					// makes it.
					myRenderer.sprite = signIn;
					((PlayGamesPlatform) Social.Active).SignOut();
					
				}
			}
		}
		
		
		
	}
}
