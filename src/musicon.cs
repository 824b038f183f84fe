/*
 * Toggles background music on this object's AudioSource when its collider is clicked and no
 * dialogue is open. The off object is shown while music is off. Awake applies the current
 * AppController.isMusic state, so playback is right before the first frame.
 */
using UnityEngine;

public class musicon : MonoBehaviour
{
    public GameObject off;
    private SpriteRenderer spritechange;

    private void Awake()
    {
        this.spritechange = GetComponent<SpriteRenderer>();
        if (AppController.isMusic)
        {
            this.off.SetActive(false);
            this.spritechange.enabled = true;
            audio.Play();
          
        }
        else
        {
            this.off.SetActive(true);
            audio.Stop();
 
        }
    }
    private void Start()
    {
       
    }

    private void Update()
    {
        if (Utility.isClicked_2D(collider2D) && !AppController.isDialogue)
        {
            // The click sound follows the sound setting, not the music setting.
            if (AppController.isSound)
            {
                SoundPoolInit.activity.Call<int>("playSound", 0, false);
            }
            if (AppController.isMusic)
            {
                this.off.SetActive(true);
                AppController.isMusic = false;
                audio.Stop();
                
            }
            else
            {
                this.off.SetActive(false);
                this.spritechange.enabled = true;
                audio.Play();
                AppController.isMusic = true;
                
            }
        }
    }

}
