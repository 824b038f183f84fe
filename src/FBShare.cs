using System;
using System.Collections.Generic;
using Facebook.MiniJSON;
using UnityEngine;


/// <summary>
/// Share button. A tap logs in first if needed, then posts a feed with the grade stored for the
/// selected level. Taps are ignored until FB.Init completes.
/// </summary>
public class FBShare : MonoBehaviour
{
    // For more details on the feed please see:
    // https://developers.facebook.com/docs/sharing/reference/feed-dialog/v2.0

    /// <summary>
    /// To Field ID.
    /// If nule it defaults to the person using the app.
    /// </summary>
    public string FeedToId = string.Empty;

    /// <summary>
    /// The Link field.
    /// </summary>
    public string FeedLink = string.Empty;

    /// <summary>
    /// The Link Name field.
    /// </summary>
    public string FeedLinkName = string.Empty;

    /// <summary>
    /// The Link Caption field.
    /// </summary>
    public string FeedLinkCaption = string.Empty;

    /// <summary>
    /// The Link Description field.
    /// </summary>
    public string FeedLinkDescription = string.Empty;

    /// <summary>
    /// The Link Picture field.
    /// </summary>
    public string FeedPicture = string.Empty;

    /// <summary>
    /// The Link Media Source field.
    /// </summary>
    public string FeedMediaSource = string.Empty;

    /// <summary>
    /// The Link Action Name field.
    /// If this link field is set an Link Action Link must also be set.
    /// </summary>
    public string FeedActionName = string.Empty;

    /// <summary>
    /// The Link Action Link field.
    /// If this link field is set an Link Action Name must also be set.
    /// </summary>
    public string FeedActionLink = string.Empty;

    /// <summary>
    /// A text that gets sent back to the app on login if there is one.
    /// Its use is undefined in all other cases.
    /// </summary>
    public string FeedReference = string.Empty;

    protected string lastResponse = string.Empty;
    protected Texture2D lastResponseTexture;
    
    // If set then the Feed dialog will be called with a list of properties.
    // This is here you want to do some advanced stuffs, for most
    // sharing calls that are not needed.
    public bool IncludeFeedProperties = false;
    
    private static string currentScore;
    private string Grade;
    
    public static void SetCurrentScore( string score){
      
      currentScore = score;
      
    }
    void Start()
    {
        FB.Init(OnInitComplete, OnHideUnity);
        InitializeFBFeed();
    }
    /// <summary>
    /// Maps the stored value under "level" + selectedlevel to a grade: 2 is A+, 3 is A, 4 is B, 5
    /// is C. For example, level 3 with 4 stored gives "...level 3 and got a B!". Any other value
    /// keeps the previous Grade, which is null on the first share and prints as nothing.
    /// </summary>
    void SetFeedLinkDescription(){
      
      if(PlayerPrefs.GetInt("level" + AppController.selectedlevel)==2)
	Grade="an A+";
      if(PlayerPrefs.GetInt("level" + AppController.selectedlevel)==3)
	Grade="an A";
      if(PlayerPrefs.GetInt("level" + AppController.selectedlevel)==4)
	Grade="a B";
      if(PlayerPrefs.GetInt("level" + AppController.selectedlevel)==5)
	Grade="a C";
      
      FeedLinkDescription = "I cheated my way out of level " + AppController.selectedlevel + " and got " + Grade + "! Beat that, bookworms!";

    }
      
    void InitializeFBFeed(){
            
      // Uses the first entry of PetLog.feedPictureLink, so that array needs at least one element.
      FeedPicture =  PetLog.feedPictureLink[0];
      
    }

    void Update()
    {
      
        // Handle input
        if (FB.IsInitialized) {

	  if ( Input.GetMouseButtonDown( 0))
            {
	    
	      
	    // Camera.main finds the camera tagged MainCamera. The tap is turned into a world point to
	    // test against this object's 2D collider.
	    Vector3 wp = Camera.main.ScreenToWorldPoint(Input.mousePosition);
	    Vector2 touchPos = new Vector2(wp.x, wp.y);
	    
	    
	    // OverlapPoint returns a single collider, so another collider at the same point can stop
	    // this one from matching.
	    if ( collider2D == Physics2D.OverlapPoint(touchPos))
	      {  
		
	      GoogleAnalytics.GAActivity.Call("generateGAEvent" ,"UX", "FBBtns", "FBShareFeed", null);

	      // After a successful login, LoginCallback posts the feed, so one tap both logs in and
	      // shares.
	      if ( ! FB.IsLoggedIn)
		FB.Login("email,public_profile,user_friends", LoginCallback);
	      else
		 CallFBFeed();
            }    
	    }
         }
      
    }
    
    void OnGUI()
    {
    }

#region FB.Init() example

    void OnInitComplete()
    {
        Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
    }

    void OnHideUnity(bool isGameShown)
    {
        Debug.Log("Is game showing? " + isGameShown);
    }

#endregion

    #region Login

    // For more details on Login see:
    // https://developers.facebook.com/docs/facebook-login/v2.2

    void LoginCallback(FBResult result)
    {
        // A cancelled login runs FB.Init again and posts nothing.
        if (!String.IsNullOrEmpty(result.Error))
            lastResponse = "Error Response:\n" + result.Error;
        else if (!FB.IsLoggedIn)
        {
            lastResponse = "Login cancelled by Player";
            FB.Init(OnInitComplete, OnHideUnity);
        }
        else
        {
            lastResponse = "Login was successful!";
	    GoogleAnalytics.GAActivity.Call("generateGAEvent" ,"UX", "FBBtns", "FBSignInSuccess", null);
	    CallFBFeed();
	    Debug.Log(lastResponse);
         }

    }

    #endregion

    #region Feed

    // For more details on sharing from the feed dialog see:
    // https://developers.facebook.com/docs/sharing/reference/feed-dialog/v2.0

    void CallFBFeed()
    {
      
      // The description is rebuilt on every share, so it follows the level selected at that
      // moment.
      SetFeedLinkDescription();

      Dictionary<string, string[]> feedProperties = null;
      if (IncludeFeedProperties)
      {
            
            
      }
      FB.Feed(
	  // default the to the user
	  toId: FeedToId,
	  // send a link
	  link: FeedLink,
	  linkName: FeedLinkName,
	  linkCaption: FeedLinkCaption,
	  linkDescription: FeedLinkDescription,
	  picture: FeedPicture,
	  mediaSource: FeedMediaSource,
	  actionName: FeedActionName,
	  actionLink: FeedActionLink,
	  reference: FeedReference,
	  properties: feedProperties,
	  callback: Callback);

    }
    #endregion
    
#region Shared Callback
    // After FB returns a value into result this function is called.
    protected void Callback(FBResult result)
    {
        lastResponseTexture = null;
        // Some platforms return the empty string instead of null.
        if (!String.IsNullOrEmpty(result.Error))
	  {
	    
            lastResponse = "Error Response:\n" + result.Error;
	    Debug.Log("lastResponse " + lastResponse);
	  }
        else if (!String.IsNullOrEmpty(result.Text))
	  {
	    
            lastResponse = "Success Response:\n" + result.Text;
	    Debug.Log("lastResponse " + lastResponse);
	    
	    // deserialize the JSON object returned by the feed dialog.
	    var jsonObj = Json.Deserialize(result.Text) as Dictionary<string, object>;
	    object postId;
	    // fetching a value which gives a post_id uploaded.
	    if(jsonObj.TryGetValue ("id", out postId))
	      {
		Debug.Log("success");
                PetLog.LogSetDone("isFaceBookShare");
	      }
   

	  }
        else if (result.Texture != null)
	  {
            lastResponseTexture = result.Texture;
            lastResponse = "Success Response: texture\n";
	    Debug.Log("lastResponse " + lastResponse);

	  }
        else
	  {
            lastResponse = "Empty Response\n";
            Debug.Log("lastResponse " + lastResponse);

	  }
    }
#endregion
}
