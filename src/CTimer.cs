/*
 * Counts a level timer down each physics step unless AppController reports a pause or time-over.
 * It disables its object once the level succeeds, is busted, or the timer hits zero, which also
 * sets AppController.Ctimeover. OnGUI draws the two-digit seconds text and publishes it through
 * the static totalTime.
 */
using UnityEngine;

	public class CTimer : MonoBehaviour {
		
		public GameObject timeOver;
		public float timer;
		public GUIStyle testFont ;
		private string secondsText;
		public static string totalTime;
		public Vector2 timerPosition;
		private bool GameEnd;


		void Start(){
			GameEnd = false;
		}
		void Update(){
		}
	void FixedUpdate (){
		// Plays the clip whenever it is not already playing once under three seconds remain.
		if(timer < 3 && !audio.isPlaying){
			audio.Play();
		}
		if(!GameEnd){
			if(!AppController.Ctimeover && !AppController.isPause){               
			timer -= Time.deltaTime;			
			}
		}
			
			if(AppController.success || AppController.busted){
				GameEnd = true;
				gameObject.SetActive (false);
			}
		
			if(timer <= 0.0f)
			{
				AppController.Ctimeover = true;	
				gameObject.SetActive (false);
			}
		
		// The cast truncates toward zero, so 7.9 becomes 7 and shows as "07", while 12.3 shows as
		// "12".
		var seconds = (int)timer ; 	
		secondsText =  seconds.ToString(); 
		if(secondsText.Length == 1){
				secondsText = "0"+secondsText;
					}
		
	}
	
	void OnGUI(){
		testFont.fontSize = (int)AppController.getMWidth(55.0f);
		totalTime = secondsText;
		GUI.Label(new Rect(AppController.getMWidth(timerPosition.x), AppController.getMHeight(timerPosition.y), 0, 0), totalTime,testFont);		
		}
	}
