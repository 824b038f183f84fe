using UnityEngine;

public class GAScreenLog : MonoBehaviour
{
    public string screenName;

    private void Start()
    {
        // Needs GoogleAnalytics.Awake to have set GAActivity first. The level is sent as a string.
        GoogleAnalytics.GAActivity.Call("generateGAScreenView", new object[]{this.screenName});
        GoogleAnalytics.GAActivity.Call("generateGAEvent", new object[]{"UX", "LevelPlaying", string.Empty + AppController.selectedlevel, null});
    }

    private void Update()
    {
    }
}
