/*
 * Toggles the global sound setting when its 2D collider is clicked and no dialogue is open. The
 * soundoff object is shown while sound is off.
 */
using UnityEngine;

public class Soundon : MonoBehaviour
{
    public GameObject soundoff;
    private SpriteRenderer spritechange;

    private void Start()
    {
       
        // Start sets the overlay from the current AppController.isSound value.
        this.spritechange = GetComponent<SpriteRenderer>();
        if (AppController.isSound)
        {
            this.spritechange.enabled = true;
            this.soundoff.SetActive(false);
            
        }
        else
        {
            this.soundoff.SetActive(true);
           
        }
    }

    private void Update()
    {
        if (Utility.isClicked_2D(collider2D) && !AppController.isDialogue)
        {
            if (AppController.isSound)
            {
                // The click sound plays only while sound is still on, so it plays when turning
                // sound off and not when turning it on.
                SoundPoolInit.activity.Call<int>("playSound", 0, false);
            }
            if (AppController.isSound)
            {
                this.soundoff.SetActive(true);
                AppController.isSound = false;
                
            }
            else
            {
                this.soundoff.SetActive(false);
                this.spritechange.enabled = true;
                AppController.isSound = true;
                
            }
        }
    }

}
