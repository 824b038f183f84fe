/*
 * Sends a screen view and a level event through GoogleAnalytics.GAActivity, which
 * GoogleAnalytics.Awake must already have set.
 */
using UnityEngine;

public class GAScreenLog : MonoBehaviour
{
    public string screenName;

    private void Start()
    {
        GoogleAnalytics.GAActivity.Call("generateGAScreenView", this.screenName);
        GoogleAnalytics.GAActivity.Call("generateGAEvent", "UX", "LevelPlaying", string.Empty + AppController.selectedlevel, null);
    }

    private void Update()
    {
    }
}
