using UnityEngine;

/// <summary>
/// Awards a score when the level ends. chk makes sure only one outcome, with its logging and grade
/// save, runs per scene.
/// </summary>
public class scoring : MonoBehaviour {
	public GameObject a;				//Score four
	public GameObject b;				//Score three
	public GameObject c;				//Score two
	public GameObject d;				//Score one

	public GameObject dialoge;			//Diaoges to be activated
	public GameObject score;			//Score to be displayed
	public GameObject timeover;			//Dialoge for when time is over

	public GameObject fb;				//Sharing and logging to facebook with the scores
	public GameObject ach;				//Sharing and logging to facebook about the achievements

	public GameObject cryingstudent;	//Crying student to be displayed
	public GameObject gameOverObject;	//Game Over object

	private bool chk=false;				//Limiting one instance of score
	// Use this for initialization
	void Awake(){

	}

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () {

		//Show the crying student when busted
		if (AppController.busted) 
		{
			cryingstudent.SetActive(true);
			gameOverObject.SetActive(true);
		}

		//Score calculation depending on the trial before success
		if (AppController.success && !chk) 
		{
			// A complete cheat always scores 100, whatever seat was reached.
			AppController.currentScore=100;
			PetLog.LogBustedbumber(0);
			PetLog.LogConstantIncrement(2);
			PetLog.Logfirstlevel();
			PetLog.LogPlayLevel(AppController.selectedlevel,"Level_played");
			if(AppController.isSound)
			audio.Play();
			chk=true;

			//log grades if greater than already or not passed yet
			if(PlayerPrefs.GetInt("level"+AppController.selectedlevel)>2||PlayerPrefs.GetInt("level"+AppController.selectedlevel)==1)
			GameLog.LogGrades(AppController.selectedlevel,2);
			//unlock next level
			if(!PlayerPrefs.HasKey("level"+(AppController.selectedlevel+1)))
			GameLog.LogGrades(AppController.selectedlevel+1,1);

			// Delay equals AppController.counter in seconds. Replay resets it to 0.
			Invoke("resultdisplay",AppController.counter);
			fb.SetActive(true);
			ach.SetActive(true);

			//activate dialouge
			dialoge.transform.GetChild(4).gameObject.SetActive(true);
			gameOverObject.SetActive(true);
		}
		//Isn't success
		if (AppController.Ctimeover) 
		{
			//If got to the seat of final position(a)
			if(gameObject.collider2D.bounds.Intersects(a.collider2D.bounds)&&!chk)
			{
				PetLog.LogBustedbumber(0);
				PetLog.LogConstantIncrement(2);
				AppController.pass = true;
				if(AppController.isSound)
				audio.Play();
				chk=true;
				AppController.currentScore=80;

				if(PlayerPrefs.GetInt("level"+AppController.selectedlevel)>2||PlayerPrefs.GetInt("level"+AppController.selectedlevel)==1)
					GameLog.LogGrades(AppController.selectedlevel,2);

				if(!PlayerPrefs.HasKey("level"+(AppController.selectedlevel+1)))
					GameLog.LogGrades(AppController.selectedlevel+1,1);

				Invoke("resultdisplay",3f);

				fb.SetActive(true);
				ach.SetActive(true);
				dialoge.transform.GetChild(4).gameObject.SetActive(true);
			}
			//If got to the seat of final position(b)
			else if(gameObject.collider2D.bounds.Intersects(b.collider2D.bounds)&&!chk)
			{
				AppController.currentScore=70;
				PetLog.LogBustedbumber(0);
				AppController.pass = true;
				if(AppController.isSound)
				audio.Play();
				chk=true;

				// The same rule as above, for grade 3.
				if(PlayerPrefs.GetInt("level"+AppController.selectedlevel)>3||PlayerPrefs.GetInt("level"+AppController.selectedlevel)==1)
					GameLog.LogGrades(AppController.selectedlevel,3);
				
				if(!PlayerPrefs.HasKey("level"+(AppController.selectedlevel+1)))
					GameLog.LogGrades(AppController.selectedlevel+1,1);

				Invoke("resultdisplay",3f);

				fb.SetActive(true);
				ach.SetActive(true);
				dialoge.transform.GetChild(3).gameObject.SetActive(true);
			}
			//If got to the seat of final position(c)
			else if(gameObject.collider2D.bounds.Intersects(c.collider2D.bounds)&&!chk)
			{
				AppController.currentScore=60;
				PetLog.LogBustedbumber(0);
				AppController.pass = true;
				if(AppController.isSound)
				audio.Play();
				chk=true;

				if(PlayerPrefs.GetInt("level"+AppController.selectedlevel)>4||PlayerPrefs.GetInt("level"+AppController.selectedlevel)==1)
					GameLog.LogGrades(AppController.selectedlevel,4);

				if(!PlayerPrefs.HasKey("level"+(AppController.selectedlevel+1)))
					GameLog.LogGrades(AppController.selectedlevel+1,1);

				Invoke("resultdisplay",3f);

				fb.SetActive(true);
				ach.SetActive(true);
				dialoge.transform.GetChild(5).gameObject.SetActive(true);
			}
			//If got to the seat of final position(d)
			else if(gameObject.collider2D.bounds.Intersects(d.collider2D.bounds)&&!chk)
			{
				AppController.currentScore=50;
				PetLog.LogBustedbumber(0);
				AppController.pass = true;
				if(AppController.isSound)
				audio.Play();
				chk=true;

				if(PlayerPrefs.GetInt("level"+AppController.selectedlevel)>5||PlayerPrefs.GetInt("level"+AppController.selectedlevel)==1)
					GameLog.LogGrades(AppController.selectedlevel,5);

				if(!PlayerPrefs.HasKey("level"+(AppController.selectedlevel+1)))
					GameLog.LogGrades(AppController.selectedlevel+1,1);
				
				Invoke("resultdisplay",3f);	

				fb.SetActive(true);
				ach.SetActive(true);
				dialoge.transform.GetChild(6).gameObject.SetActive(true);
			}
			else if(!chk)
			{
				AppController.currentScore=0;
				Invoke("resultdisplay",2f);
				timeover.SetActive(true);
			}

			// This runs every timeover frame, even after chk is set.
			gameOverObject.SetActive(true);
		}
	}

	//Display result and set the scene to dialogue
	void resultdisplay()
	{
		AppController.isDialogue=true;
		dialoge.SetActive(true);
		score.SetActive(true);
	}
}
