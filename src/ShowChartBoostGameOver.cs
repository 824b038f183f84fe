using UnityEngine;

public class ShowChartBoostGameOver : MonoBehaviour {
  
    /// <summary>
    /// ChartBoostCall runs in Awake, so it happens before CacheChartBoostCall in Start.
    /// </summary>
    void Awake(){
       
        Utility.ChartBoostCall();
    }
    

    // Use this for initialization
    void Start () {
    
		Utility.CacheChartBoostCall();
GoogleAnalytics.GAActivity.Call("generateGAScreenView" ,"FailPassShown");      
           // Each flag is checked on its own, so one screen can send several PassFail events. A
           // result with pass false sends LevelFailed once, busted or not.
           if(AppController.busted)
	  		GoogleAnalytics.GAActivity.Call("generateGAEvent" ,"UX", "PassFail", "LevelFailed", null);
	        if(AppController.success)
	  		GoogleAnalytics.GAActivity.Call("generateGAEvent" ,"UX", "PassFail","LevelA+", null);
	        if(AppController.pass)
	  		GoogleAnalytics.GAActivity.Call("generateGAEvent" ,"UX", "PassFail","LevelPassed", null);
	        if(!AppController.pass && !AppController.busted)
	  		GoogleAnalytics.GAActivity.Call("generateGAEvent" ,"UX", "PassFail","LevelFailed", null);

    }
	
    // Update is called once per frame
    void Update () {
	  

	  
     }
}
