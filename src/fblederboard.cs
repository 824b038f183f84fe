/*
 * On click, plays the click sound if sound is on and swaps itself for secondobj. Once this object
 * is inactive, its Update no longer runs.
 */
using UnityEngine;

public class fblederboard : MonoBehaviour
{
    public GameObject secondobj;

    private void Start()
    {
    }

    private void Update()
    {
        if (Utility.isClicked_2D(collider2D))
        {
            if (AppController.isSound)
            {
                SoundPoolInit.activity.Call<int>("playSound", 0, false);
            }
            this.secondobj.SetActive(true);
            gameObject.SetActive(false);
        }
    }

}
