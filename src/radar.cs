using UnityEngine;

/// <summary>
/// Teacher's stare sweep. Each stare is a scheduled warning followed two seconds later by an
/// animator pattern, and any Player-tagged collider touched outside its recorded cell ends the
/// level.
/// </summary>
public class radar : MonoBehaviour {
	public GameObject warning;								//Warning that alerts the teacher that a stare is going to happen

	private Vector2 studentposition=new Vector2(0,0);		//Student position 
	private Vector2 destination;							//Index of the block the collided object is in
	private float timer;									//Timer between the next radar checkup
	/// <summary>
	/// Cell size in world units. Index = (coord + offset) / size truncated, so x = 0.0 maps to (0 +
	/// 3.6) / 1.44 = 2.5, column 2.
	/// </summary>
	private float width=1.4399999f;							//Used for calculation for the index of the block the student is in
	private float height=1.2853416f;

	public GameObject bar;									//The loading bar for the cheating
	public GameObject smile;								//Smiling head sprite. Changed when the teacher catches the student cheating
	public GameObject dialoge;								//Game dialoges after catch
	public GameObject lids;									//blinking eyes
	private Vector3 scaler;									//loading bar scale

	public GameObject head;									//Student head
	public GameObject rithand;								//Student hand

	private int radarNo;									//Cases to assign radar count and stare patterns
	private int straightNum;								//Counter for straight stare
	private int currstraight;								//Number of straight stare already happened
	private int movingNum;									//Counter for moving side to side stare
	private int currMoving;									//Number of moving stare already happened
	private int wholeNum;									//Counter for looking the whole class stare
	private int currWhole;									//Number of looking the whole class stare already happened

	private bool alert=true;								//Change alert warning of the teacher

	void Awake(){
		//Assign the number of each stare once per the entire level
		straitstares ();
		moving ();
		whole ();

		//Assign the timer depending on the level
		if (AppController.selectedlevel == 1) {
			// Level bands for the stare interval are 1, 2-3, 4-7, 8-15, 16-31, 32-63, 64-95 and
			// 96-100. A level outside 1-100 leaves timer at 0.
			timer=studentinstantiatedata.timeBetweenStares[0];
		}
		else if(AppController.selectedlevel<=3)
			timer=studentinstantiatedata.timeBetweenStares[1];
		else if(AppController.selectedlevel<=7)
			timer=studentinstantiatedata.timeBetweenStares[2];
		else if(AppController.selectedlevel<=15)
			timer=studentinstantiatedata.timeBetweenStares[3];
		else if(AppController.selectedlevel<=31)
			timer=studentinstantiatedata.timeBetweenStares[4];
		else if(AppController.selectedlevel<=63)
			timer=studentinstantiatedata.timeBetweenStares[5];
		else if(AppController.selectedlevel<=95)
			timer=studentinstantiatedata.timeBetweenStares[6];
		else if(AppController.selectedlevel<=100)
			timer=studentinstantiatedata.timeBetweenStares[7];	
		// Target scale of the cheating bar. Update compares against it exactly, so the bar must be
		// set to exactly (1,1,0) for success to fire.
		scaler = new Vector3 (1,1,0);
	}

	// Use this for initialization
	void Start () {
	}

	//If any of the radar line collides with the student
	void OnTriggerEnter2D(Collider2D other){

		//Calculate row and column pair
		destination.y=(int)((other.gameObject.transform.position.x+3.6f)/width);
		// Row comes from y and column from x, the opposite of the field names. With y = 0, (0 +
		// 6.4) / 1.2853416 truncates to row 4.
		destination.x=(int)((other.gameObject.transform.position.y+6.4f)/height);

		//If the student index and the collided pair mismatches, the student is busted
		if (studentposition!=destination && other.CompareTag("Player")) {
					// Freezing and disabling the animator stops the sweep so it cannot trigger a
					// second catch.
					gameObject.GetComponent<Animator> ().speed = 0;
					gameObject.GetComponent<Animator> ().enabled = false;
					AppController.busted=true;
					PetLog.LogBustedbumber(1);

					//student sprite changes
					other.GetComponent<SpriteRenderer>().enabled=false;
					other.transform.GetChild(0).gameObject.SetActive(false);
					other.transform.GetChild(1).gameObject.SetActive(false);
					other.transform.GetChild(2).gameObject.SetActive(true);
					// The sprite is loaded by its Resources path, so moving or renaming that asset
					// breaks this lookup.
					smile.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("malecharacter/front/cry");
					lids.GetComponent<SpriteRenderer>().enabled=true;
					AppController.currentScore =0;
					// The three-second delay lets the crying sprite show before the dialogue
					// replaces the radar.
					Invoke("dialouge",3f);
				}
	}

	// Update is called once per frame
	void Update () {

		//Finish the level if the cheating is complete
		if (bar.transform.localScale == scaler) {
			// The scale is changed before deactivating, so it only matters if this object is
			// reactivated later.
			gameObject.transform.localScale = new Vector3(1.5f,1.5f,0);
			AppController.success=true;

			//student sprite changes
			head.GetComponent<SpriteRenderer>().enabled=false;
			head.transform.GetChild(0).gameObject.SetActive(false);
			head.transform.GetChild(1).gameObject.SetActive(false);
			head.transform.GetChild(2).gameObject.SetActive(true);
						
			rithand.GetComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>("malecharacter/front/success");
			gameObject.SetActive(false);
			AppController.result.Clear();	
		}

		//Deactivate radar the time is over or the game has been done
		if (AppController.Ctimeover || AppController.success) 
			{
				gameObject.SetActive(false);
			}

		//Stop the time
		if (AppController.isPause) 
		{
			// Pausing only freezes the time scale. Invokes already scheduled are still pending and
			// run once time resumes.
			Time.timeScale = 0;
		}

		//Deactivate the radar if the student is busted
		if (AppController.busted) 
				{
					// This runs every frame while busted, so it queues a new deactivate call each
					// frame until the object goes inactive.
					Invoke("deactivate",1);
				}

		//Invoke warining-randomize radar-stop warning-reactivate the radar
		if (alert && !AppController.isPause) {
			// The warning appears two seconds before the stare. A timer below 2 gives a negative
			// delay, so the warning fires at once.
			Invoke("warningteacher",timer-2);
			Invoke("activation",timer);
			// Resetting to 0 returns the animator to idle before the next pattern number is set.
			gameObject.GetComponent<Animator>().SetInteger("radarlimit", 0);
			// Cleared so only one warning and stare pair is scheduled at a time. Only scale() sets
			// it back to true.
			alert=false;
		}
	}

	//Stop the sound and allow the alert again
	void scale()
	{
		audio.Stop();
		alert=true;
	}

	//Alert the teacher of the stare
	void warningteacher()
	{
		warning.SetActive(true);
	}

	//Activate the teacher at the right moment according to the number assigned
	void activation()
	{
		//1~4
		radarNo=Random.Range(1,5);

		//Play animation if the straight stare hasn't met the limit
		if (radarNo == 1 || radarNo == 2) {
						// Values 1 and 2 both draw on the straight-stare quota, so straight stares
						// come up twice as often as the other patterns.
						if (currstraight < straightNum) {
								warning.SetActive (false);
								gameObject.GetComponent<Animator> ().SetInteger ("radarlimit", radarNo);
								audio.Play ();
								currstraight++;
						} else {		//Otherwise randomize again
								// Redraws when this pattern's quota is used up. If all three
								// quotas are exhausted, this recursion never ends.
								activation();
						}
		} 

		//Play animation if the whole class stare hasn't met the limit
		else if (radarNo == 3) {
						if (currWhole < wholeNum) {
								warning.SetActive (false);
								gameObject.GetComponent<Animator> ().SetInteger ("radarlimit", radarNo);
								audio.Play ();
								currWhole++;
						} else {
							activation();
						}
		} 

		//Play animation if the moving stare hasn't met the limit
		else if (radarNo == 4) {
						if (currMoving < movingNum) {
								warning.SetActive (false);
								gameObject.GetComponent<Animator> ().SetInteger ("radarlimit", radarNo);
								audio.Play ();
								currMoving++;
						} else {
							activation();
						}
		}
	}

	//Call busted dialoge
	void dialouge()
	{
		gameObject.SetActive (false);
		dialoge.SetActive(true);
		// Child 1 is the busted dialogue. Child 4 is the same child that scoring activates on
		// success.
		if(AppController.busted)
			dialoge.transform.GetChild(1).gameObject.SetActive(true);
		else dialoge.transform.GetChild(4).gameObject.SetActive(true);
	}

	//Deactivate the radar
	void deactivate()
	{
		gameObject.SetActive (false);
	}
	

	/*Assign number of certain stare per the level*/
	//If a tutorial involves the stare, it is assigned of its tutorial number first.
	void straitstares()
	{
		// Straight-stare bands are 1, 2-7, 8-15, 16-31, 32-63, 64-95 and 96-100.
		if (AppController.selectedlevel == 1) {
			straightNum=tableinstantiatedata.straight[0];
	} else if (AppController.selectedlevel <= 7) {
			straightNum=tableinstantiatedata.straight[1];
	} else if(AppController.selectedlevel<=15)
			straightNum=tableinstantiatedata.straight[2];
	else if(AppController.selectedlevel<=31)
			straightNum=tableinstantiatedata.straight[3];
	else if(AppController.selectedlevel<=63)
			straightNum=tableinstantiatedata.straight[4];
	else if(AppController.selectedlevel<=95)
			straightNum=tableinstantiatedata.straight[5];
	else if(AppController.selectedlevel<=100)
			straightNum=tableinstantiatedata.straight[6];			
	}
	
	/// <summary>
	/// Moving-stare bands are 1-7, 8-15, 16-31, 32-63, 64-95 and 96-100.
	/// </summary>
	void moving()
	{
		if (AppController.selectedlevel <= 7) {
			movingNum = tableinstantiatedata.moving [0];
	} else if (AppController.selectedlevel <= 15)
			movingNum = tableinstantiatedata.moving [1];
		else if (AppController.selectedlevel <= 31)
			movingNum = tableinstantiatedata.moving [2];
		else if (AppController.selectedlevel <= 63)
			movingNum = tableinstantiatedata.moving [3];
		else if (AppController.selectedlevel <= 95)
			movingNum = tableinstantiatedata.moving [4];
		else if (AppController.selectedlevel <= 100)
			movingNum = tableinstantiatedata.moving [5];			
	}

	/// <summary>
	/// Whole-class bands are 1-3, 4-31, 32-95 and 96-100. A level above 100 leaves the count at 0.
	/// </summary>
	void whole()
	{
		if (AppController.selectedlevel <= 3) {
			wholeNum = tableinstantiatedata.whole [0];
	} else if (AppController.selectedlevel <= 31)
			wholeNum = tableinstantiatedata.whole [1];
		else if (AppController.selectedlevel <= 95)
			wholeNum = tableinstantiatedata.whole [2];
		else if (AppController.selectedlevel <= 100)
			wholeNum = tableinstantiatedata.whole [3];			
	}
}
