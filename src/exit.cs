/*
 * Opens the quit dialog when Escape is pressed and no dialogue is open.
 */
using UnityEngine;

public class exit : MonoBehaviour
{
    public GameObject quitdialoge;

    private void Start()
    {
    }

    private void Update()
    {
        if (!AppController.isDialogue && Input.GetKeyDown(KeyCode.Escape))
        {
            // Set first, so later frames ignore Escape until something clears it.
            AppController.isDialogue = true;
            
            // Child order matters: child 3 is enabled when RateUs is 0 or unset, and child 2
            // otherwise.
            if (PlayerPrefs.GetInt("RateUs") == 0)
            {
                this.quitdialoge.transform.GetChild(3).gameObject.SetActive(true);
            }
            else
            {
                this.quitdialoge.transform.GetChild(2).gameObject.SetActive(true);
            }
            this.quitdialoge.SetActive(true);
        }
    }

}
