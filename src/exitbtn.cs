/*
 * Needs two clicks to quit when rated is 0. The first click sets rated to 1 and only logs, and any
 * later click quits.
 */
using UnityEngine;

public class exitbtn : MonoBehaviour
{
    private void Start()
    {
    }

    private void Update()
    {
        if (Utility.isClicked_2D(collider2D))
        {
            if (PlayerPrefs.GetInt("rated") == 0)
            {
                PlayerPrefs.SetInt("rated", 1);
                Debug.Log("please rate it");
               
            }
            else
            {
                Application.Quit();
            }
          
        }
    }
}
