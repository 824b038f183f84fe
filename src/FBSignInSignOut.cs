/*
 * Toggles a Facebook session from a sprite button. A click on this object's collider logs in when
 * nobody is logged in and logs out otherwise. The sprite follows the session state. Clicks are
 * ignored until the SDK is initialized and while AppController.isDialogue is true.
 */
using Facebook.MiniJSON;
using UnityEngine;

public class FBSignInSignOut : MonoBehaviour {
	
	public Sprite signIn;
	public Sprite signOut;

	/// <summary>
	/// Fetched from this GameObject in Awake; every sprite change goes through it, so the object
	/// needs a SpriteRenderer.
	/// </summary>
	SpriteRenderer myRenderer;
	protected string lastResponse = string.Empty;
	
	void Awake(){
		
		myRenderer = this.GetComponent<SpriteRenderer>();
		
		FB.Init(OnInitComplete, OnHideUnity);
		
		// FB.Init reports completion later through OnInitComplete, which sets the sprite again
		// once a restored session is known.
		if ( ! FB.IsLoggedIn ){
			
			myRenderer.sprite = signIn;
			
		}
		else{
			
			myRenderer.sprite = signOut;
			
		}
		
	}
	void OnInitComplete()
	{
		Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
		// signOut shows while logged in, because a click would then log out.
		myRenderer.sprite = FB.IsLoggedIn ? signOut : signIn;
	}
	
	void OnHideUnity(bool isGameShown)
	{
		Debug.Log("Is game showing? " + isGameShown);
	}
	
	// Use this for initialization
	void Start () {
		
		if (FB.IsInitialized)
		{
		}
		
	}
	
	
	
	// Update is called once per frame
	void Update () {
		// Handle input
		
		if (FB.IsInitialized && AppController.isDialogue==false)
		{
			
			if ( Input.GetMouseButtonDown( 0))
			{
				
				Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				Vector2 touchPos = new Vector2(wp.x, wp.y);
				
				
				// OverlapPoint returns a single collider at the point, so the click counts only
				// when that collider is this object's own.
				if ( collider2D == Physics2D.OverlapPoint(touchPos))
				{  
					
					GoogleAnalytics.GAActivity.Call("generateGAEvent" ,"UX", "FBBtns", "FBMainMenu", null);
					
					if ( ! FB.IsLoggedIn)
						FB.Login("email,public_profile,user_friends", LoginCallback);
					else
					{
						
						FB.Logout();
						// Logout takes no callback here, so the sprite is switched right away.
						myRenderer.sprite = signIn;
						
					}
					
				}
			}
		}
		
	}
	
	#region Login
	
	// For more details on Login see:
	// https://developers.facebook.com/docs/facebook-login/v2.2
	
	void LoginCallback(FBResult result)
	{
		if (!string.IsNullOrEmpty(result.Error))
			lastResponse = "Error Response:\n" + result.Error;
		else if (!FB.IsLoggedIn)
		{
			lastResponse = "Login cancelled by Player";
			// A cancelled login runs FB.Init again, and its OnInitComplete resets the sprite from
			// the session state.
			FB.Init(OnInitComplete, OnHideUnity);
			
		}
		else
		{
			lastResponse = "Login was successful!";
			GoogleAnalytics.GAActivity.Call("generateGAEvent" ,"UX", "FBBtns", "FBSignInSuccess", null);
			myRenderer.sprite = signOut;
			
			Debug.Log(lastResponse);
			
		}
		
	}
	
	#endregion
	
}
