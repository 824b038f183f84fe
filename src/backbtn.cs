using UnityEngine;

public class backbtn : MonoBehaviour {
  public LayerMask layer;
  public int level;
  // Use this for initialization
  void Start () {
  }
  
  
  // Update is called once per frame
  void Update () {
    if(Utility.isClicked_2Dlayer(collider2D,layer))
    {
      if(AppController.isSound)
      {	
	Utility.SoundPollInitCall();	
      }
      // Time.timeScale carries over scene loads, so a paused game would stay paused after this
      // load without the reset.
      Time.timeScale= 1;
      
	AppController.pass=false;
	AppController.Ctimeover=false;
	// Static AppController state outlives scene loads, so it is reset before either load.
	// studentanimation gets a fresh array of 20 empty slots.
	AppController.result.Clear();
	AppController.alert2=false;
	AppController.success=false;
	AppController.busted=false;
	AppController.isDialogue = false;        	
	AppController.isCheating = false;	
	
	AppController.counter=0;
	AppController.studentanimation=new GameObject[20];
	AppController.isPause=false;
      
      // If Player in unlock world and clicks on back button then player ll go to worldselect.
      //else in other cases he ll gon to same level from where he clicked on next button.
      if(AppController.selectedlevel==100)
	Application.LoadLevel(9); // 9 is level select
      
      else
      {
	// The inspector value minus one is the scene loaded. For example, level 5 loads scene 4.
	level--;
	Application.LoadLevel(level);
      }
    }
  }
}
