/*
 * Draws a modal immediate-mode GUI box that tells the player how many more plays unlock an item,
 * for as long as AppController.showPurchaseDialogue is true. On each OnGUI pass it raises
 * AppController.isDialogue, which click handlers elsewhere check so they ignore input, and then
 * draws the box. The box's close button clears both flags, which hides it. Sizes and positions are
 * scaled through AppController.getMWidth and getMHeight from skin textures and fixed base values.
 * The object persists across scene loads.
 */
using UnityEngine;

public class InAppDialogue : MonoBehaviour {
  public GUISkin newSkin;
  private string inAppText;
  // Use this for initialization
  void Start () {
    DontDestroyOnLoad (gameObject);

  }
  
  private void UnlockDialogue () {

		if (AppController.toPlay > 1) {
				inAppText = "Play " + AppController.toPlay + " more times\n to unlock this item .";
		}
		else{
			inAppText = "Play " + AppController.toPlay + " more times\n to unlock this item .";	
		}
		// Centres the box on screen using the size of the label background: half its scaled width
		// to the left of centre, and half its height plus 50, scaled together, above centre.
		Rect buybox = new Rect (Screen.width / 2 - AppController.getMWidth (newSkin.GetStyle ("label").normal.background.width / 2),
		                      Screen.height / 2 -AppController.getMHeight(newSkin.GetStyle ("label").normal.background.height /2 + 50),
		                      	AppController.getMWidth(newSkin.GetStyle ("label").normal.background.width),
		                        AppController.getMHeight(newSkin.GetStyle ("label").normal.background.height));
		GUI.BeginGroup (buybox, string.Empty, newSkin.GetStyle ("label"));
		// The font size is a scaled 50, rounded up to whole points.
		newSkin.customStyles [2].fontSize = Mathf.CeilToInt (AppController.getMWidth (50f));
		newSkin.customStyles [2].normal.textColor = Color.white;
		// Rects inside BeginGroup are relative to the box's top-left corner, not to the screen.
		GUI.Label(new Rect (AppController.getMWidth (60f), AppController.getMHeight (280f), 0, 0),
		          inAppText,
		          newSkin.customStyles [2]);
		if (GUI.Button( new Rect (AppController.getMWidth (100f),
		                                           AppController.getMHeight (10f),
		                                           AppController.getMWidth(newSkin.customStyles [0].normal.background.width + 100),
		                                           AppController.getMHeight (newSkin.customStyles [0].normal.background.height + 100)),
		                                           string.Empty, 
		                                            newSkin.customStyles [0]))
		{
		}	

		if (GUI.Button( new Rect (
						AppController.getMWidth (280f),
					    AppController.getMHeight (420f),
		                AppController.getMWidth (newSkin.customStyles [1].normal.background.width + 10),
		                AppController.getMHeight (newSkin.customStyles [1].normal.background.height + 10)),
			            string.Empty,
		                newSkin.customStyles [1]))
		{
			
			// The click sound plays before the flags are cleared.
			Utility.SoundPollInitCall();
			AppController.isDialogue = false;
			AppController.showPurchaseDialogue = false;
		}
		GUI.EndGroup();
}
  void OnGUI()
  {

   // isDialogue is set again on every pass while the box shows, not only once.
   if(AppController.showPurchaseDialogue)
   {
     AppController.isDialogue=true;
     UnlockDialogue();
   }
  }
  // Update is called once per frame
  void Update () {
	  
  }
}
