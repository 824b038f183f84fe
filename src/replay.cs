using UnityEngine;

/// <summary>
/// Restart button. It clears every static game flag before loading, because statics survive scene
/// loads.
/// </summary>
public class replay : MonoBehaviour {
	public LayerMask layer;
	public int level;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		//If clicked, load the selected level
		if(Utility.isClicked_2Dlayer(collider2D,layer))
		{
			//Change all levels of initial states and results back to the initial state
			AppController.Ctimeover=false;
			AppController.pass = false;
			AppController.isPause = false;
			AppController.result.Clear();
			AppController.alert2 = false;
			AppController.success = false;
			AppController.busted=false;
			AppController.isDialogue=false;
			AppController.isCheating=false;
			AppController.counter=0;
			// Restores time in case the restart was pressed while paused.
			Time.timeScale = 1;
			// A fresh array of 20 slots replaces references to objects from the scene being
			// unloaded.
			AppController.studentanimation = new GameObject[20];
			
			Application.LoadLevel(level);
		}
	}
}
