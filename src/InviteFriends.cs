using UnityEngine;
using System;
using System.Collections.Generic;
using Facebook.MiniJSON;

/// <summary>
/// Invite button. It logs in if needed, opens the app request friend selector, and adds the number
/// of friends invited to a stored total.
/// </summary>
public class InviteFriends : MonoBehaviour 
{
	
	public GameObject parentDialogue;
	// For more details on this example please see:
	// https://developers.facebook.com/docs/games/services/gamerequests
	private string FriendSelectorTitle = "Cheating Tom";
  private string FriendSelectorMessage = "Help me cheat my way to the top of the class!";
  /// <summary>
  /// This JSON must parse to a list. It limits the selector to friends who do not yet use the app.
  /// </summary>
  private string FriendSelectorFilters = "[\"app_non_users\"]";
  private string FriendSelectorData = "{}";
  /// <summary>
  /// An empty value here is passed on as null, meaning no exclusions and no recipient limit.
  /// </summary>
  private string FriendSelectorExcludeIds = string.Empty;
  private string FriendSelectorMax = string.Empty;
	protected Texture2D lastResponseTexture;
	private Texture2D lastResponseTextureAPI;
	
	private string sampleResponse = "{\"request\":\"100000000000001\",\"to\":[\"100000000000002\",\"100000000000003\",\"100000000000004\"]}";
	
	protected string lastResponse = string.Empty;

	private static List<object> friends = null;
	
	
	void Start () 
    {
    }
	
        void Awake () 
        {

          FB.Init(OnInitComplete, OnHideUnity);


        }

               void OnInitComplete()
        {
          Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);
          
          if(FB.IsLoggedIn == true){
            
            Debug.Log("Already logged in");
            
            CallFBAPI();
            
          }
        }
        
        void OnHideUnity(bool isGameShown)
        {
          Debug.Log("Is game showing? " + isGameShown);
        }
	#region Login
	
	// For more details on Login see:
	// https://developers.facebook.com/docs/facebook-login/v2.2
	
	void LoginCallback(FBResult result)
	{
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
			CallAppRequestAsFriendSelector();
			
			Debug.Log(lastResponse);
			
		}
	}
	#endregion
    void CallFBAPI(){
      
    }
        // Adds the number of invited friends to the stored invite count.
  private static void DeserializeJSONFriends(string response){
      
      // Expects a JSON object with a "to" array of recipient ids. Without it (the selector closed
      // with no one chosen, or no text at all) no friend is counted.
      var responseObject= Json.Deserialize (response)  as Dictionary<string, object>;
     
	Debug.Log("responseObject : " + (responseObject == null ? 0 : responseObject.Count));
		List<object> recipients = new List<object>();
      if (responseObject != null && responseObject.ContainsKey("to"))
        recipients = (List<object>) responseObject["to"];
      int invitedCount = recipients.Count;
      // Adds to the saved total. For example, 4 stored and a response with 3 ids gives 7. A friend
      // invited twice is counted twice.
      AppController.friendCount = PlayerPrefs.GetInt("FriendInviteCount")  + invitedCount;
      PlayerPrefs.SetInt("FriendInviteCount",AppController.friendCount);
      PlayerPrefs.Save();
      Debug.Log(" as " + AppController.friendCount);
      Debug.Log("Found friends on FB, _friendCount ... " + invitedCount);
      
    
	}

	private void TestFBFriendsPoints(){
		
	}
	
	
	private void CallAppRequestAsFriendSelector()
        {	
		
		// If the user did not fill in optional data then it will be null
		int? maxRecipients = null;
		// A value that does not parse as a number is ignored, leaving no limit.
		if (FriendSelectorMax != string.Empty)
		{
			try
			{
				maxRecipients = Int32.Parse(FriendSelectorMax);
			}
			catch (Exception)
			{
			}
		}
		// If the user did not fill in optional data then it will be null
		string[] excludeIds = FriendSelectorExcludeIds == string.Empty ? null : FriendSelectorExcludeIds.Split(',');
		// If the user did not fill in optional data then it will be null
        List<object> filters = null;
        if (!String.IsNullOrEmpty(FriendSelectorFilters) )
        {
            try
            {
                filters = Json.Deserialize(FriendSelectorFilters) as List<object>;
            }
            catch
            {
                // Any parse failure surfaces as a plain Exception with this message.
                throw new Exception("JSON Parse error");
            }
        }
		
		FB.AppRequest(
			message: FriendSelectorMessage,
			to: null /* Filters are only for web browser */,
			filters: filters /* may be null */,
			excludeIds: excludeIds,
			maxRecipients: maxRecipients,
			data: FriendSelectorData,
			title: FriendSelectorTitle,
			callback: CallbackFriends
			);
	}
	
  void CallbackFriends(FBResult result) {
    
    Debug.Log("CallbackFriends");
        if (!String.IsNullOrEmpty(result.Error))
	  {
            lastResponse = "Error Response:\n" + result.Error;
	    Debug.Log("lastResponse" + lastResponse);
	  }
        else if (!String.IsNullOrEmpty(result.Text))
	  {
            lastResponse = "Success Response:\n" + result.Text;
	    Debug.Log("lastResponse" + lastResponse);

	    DeserializeJSONFriends(result.Text);
            
            // The dialog closes only after a response; error and empty responses leave it open.
            AppController.isDialogue = false;
                  
	    parentDialogue.SetActive(false);
      }
        else if (result.Texture != null)
	  {
            lastResponse = "Success Response: texture\n";
	    Debug.Log("lastResponse" + lastResponse);
	    DeserializeJSONFriends(result.Text);
            AppController.isDialogue = false;
	    parentDialogue.SetActive(false);

	  }
        else
	  {
            lastResponse = "Empty Response\n";
            Debug.Log("lastResponse" + lastResponse);

	  }
    }
	
	
	// Update is called once per frame
	void Update () 
        {
		// Handle input
		if (Utility.isClicked_2D(collider2D,true))
		{
			
				GoogleAnalytics.GAActivity.Call("generateGAEvent" ,"UX", "FBBtns", "InviteFriends", null);

			// After a successful login, LoginCallback opens the selector, so one tap both logs in
			// and invites.
			if ( ! FB.IsLoggedIn)
				FB.Login("public_profile,user_friends,email", LoginCallback);
			else
				CallAppRequestAsFriendSelector();
			
		}
		
	    }
	
}
