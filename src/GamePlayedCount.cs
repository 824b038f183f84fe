/*
 * Loads the last unlocked scene into AppController. On first run it stores and uses 3 as the
 * default.
 */
using UnityEngine;

public class GamePlayedCount : MonoBehaviour
{
    private void Start()
    {
        if (!PlayerPrefs.HasKey("LastSceneUnloked"))
        {
            PlayerPrefs.SetInt("LastSceneUnloked", 3);
            AppController.LastSceneUnloked = 3;
        }
        else
        {
            AppController.LastSceneUnloked = PlayerPrefs.GetInt("LastSceneUnloked");
        }
    }

    private void Update()
    {
    }
}
