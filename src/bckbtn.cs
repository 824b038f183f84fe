/*
 * On a click within the given layer, clears the dialogue state. It then quits the app when RateUs
 * is 0 or unset, and otherwise just hides the quit dialog.
 */
using UnityEngine;

public class bckbtn : MonoBehaviour
{
    public LayerMask layer;
    public GameObject quitdialog;

    private void Start()
    {
    }

    private void Update()
    {
        if (Utility.isClicked_2Dlayer(collider2D, this.layer))
        {
            AppController.isDialogue = false;
            

            
            if (PlayerPrefs.GetInt("RateUs") == 0)
            {
                Application.Quit();
            }
            else
            {
                this.quitdialog.SetActive(false);
                AppController.isDialogue = false;
                
            }
        }
    }

}
