/*
 * Seeds first-run PlayerPrefs defaults in Awake and loads the highest unlocked level into
 * AppController.passedlevel, which defaults to 1.
 */
using UnityEngine;

public class levelunlockchk : MonoBehaviour
{
    private void Awake()
    {
        if (!PlayerPrefs.HasKey("rated"))
        {
            PlayerPrefs.SetInt("rated", 0);
        }
        if (!PlayerPrefs.HasKey("camposy"))
        {
            PlayerPrefs.SetFloat("camposy", 0f);
        }
        // GameLog.LogGrades(1, 1) runs whenever the level1 key is absent.
        if (!PlayerPrefs.HasKey("level1"))
        {
            GameLog.LogGrades(1, 1);
        }
        if (!PlayerPrefs.HasKey("unlocked"))
        {
            PlayerPrefs.SetInt("unlocked", 1);
            PlayerPrefs.Save();
            AppController.passedlevel = 1;
        }
        else
        {
            AppController.passedlevel = PlayerPrefs.GetInt("unlocked");
        }
    }

    private void Start()
    {
    }

    private void Update()
    {
    }
}
