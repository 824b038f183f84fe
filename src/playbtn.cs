/*
 * On click with no dialogue open, runs Utility.SoundPollInitCall and then loads the scene at build
 * index 2.
 */
using UnityEngine;

public class playbtn : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        if (Utility.isClicked_2D(collider2D) && !AppController.isDialogue)
        {

            Utility.SoundPollInitCall();
            Application.LoadLevel(2);
            return;
        }
    }

}
