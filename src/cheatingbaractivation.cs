/*
 * Drives one cheating spot in a level. While a Player-tagged collider overlaps it at the pointer
 * position and AppController.isCheating is set, it shows an indicator, plays sound and sets the
 * bar animator's Limit from how many cheat steps have succeeded here. CheatingCountIncrement and
 * Cheatingincrement grow a shared bar (child 5 of boundrybar) by 1/questions per step. function2
 * catches the student once count reaches redLimit and raises AppController.alert2, which makes
 * Update send this spot's position to litparent. The round-end flags busted, success and Ctimeover
 * shut the spot down.
 */
using UnityEngine;


public class cheatingbaractivation : MonoBehaviour
{
		private bool selection;
		/// <summary>
		/// Static, so every spot shares it; Awake resets it to 0. It is the fraction written to the
		/// bar's x scale.
		/// </summary>
		static public float scalelevel = 0;
		private GameObject teacherradar ;
		public GameObject student;
		public GameObject[] bar;
		private GameObject cheatingbar;
		/// <summary>
		/// Cheat steps completed at this spot, compared with greenLimit, yellowLimit and redLimit
		/// in that rising order; it drains after five seconds without contact.
		/// </summary>
		private int count=0;
		public int greenLimit;
		public int yellowLimit;
		public int redLimit;
		private Animator barAnimator;
		private bool collission;
		private Vector3 mousepos;
		private bool isCheated;
		private bool stillcheating;
		private float questions;
		private float cooltimer;
		int i;

		void Awake ()
		{
				student = GameObject.Find ("head");
		// Maps the level to a questions entry: levels 1 and 2 get their own, then ranges widen
		// (3-6, 7-11, 12-17, up to 88-100). Level 15 takes the <= 17 branch, index 4.
		if (AppController.selectedlevel == 1) {
						questions = studentinstantiatedata.numberofquestions [0];
		} else if (AppController.selectedlevel == 2) {
			
						questions = studentinstantiatedata.numberofquestions [1];
				} else if (AppController.selectedlevel <= 6) {
			
						questions = studentinstantiatedata.numberofquestions [2];

				} else if (AppController.selectedlevel <= 11) {
						questions = studentinstantiatedata.numberofquestions [3];
				} else if (AppController.selectedlevel <= 17) {
						questions = studentinstantiatedata.numberofquestions [4];
				} else if (AppController.selectedlevel <= 24) {
						questions = studentinstantiatedata.numberofquestions [5];
				} else if (AppController.selectedlevel <= 32) {
						questions = studentinstantiatedata.numberofquestions [6];
				} else if (AppController.selectedlevel <= 41) {
						questions = studentinstantiatedata.numberofquestions [7];
				} else if (AppController.selectedlevel <= 51) {
						questions = studentinstantiatedata.numberofquestions [8];
				} else if (AppController.selectedlevel <= 62) {
						questions = studentinstantiatedata.numberofquestions [9];
				}	else if (AppController.selectedlevel <= 74) {
						questions = studentinstantiatedata.numberofquestions [10];
				} else if (AppController.selectedlevel <= 87) {
						questions = studentinstantiatedata.numberofquestions [11];
				} else if (AppController.selectedlevel <= 100) {
						questions = studentinstantiatedata.numberofquestions [12];
				}
				cheatingbar = GameObject.Find ("boundrybar");
				barAnimator = GetComponent<Animator> ();
				scalelevel=0;

		}

		void Start ()
		{

		}
	
		void OnTriggerEnter2D (Collider2D other)
		{
		if (other.CompareTag ("Player")) {
			
			mousepos = Utility.getPositionVector2();
			// Contact counts only when the pointer is over this spot's own collider, not merely
			// when the colliders touch.
			if(collider2D== Physics2D.OverlapPoint(mousepos))
			{
			collission = true;
			// Lift the entering object and its first two children to order 13; exit restores 10
			// and 7.
			other.renderer.sortingOrder=13;
			other.transform.GetChild(0).gameObject.renderer.sortingOrder=13;
			other.transform.GetChild(1).gameObject.renderer.sortingOrder=13;

				}
			}
		


		}

		void OnTriggerExit2D (Collider2D other)
		{
				audio.Stop ();	
				collission = false;
				other.renderer.sortingOrder =10;
				other.transform.GetChild(0).gameObject.renderer.sortingOrder=7;
				other.transform.GetChild(1).gameObject.renderer.sortingOrder=7;
		this.gameObject.transform.GetChild (8).gameObject.SetActive (false);

		}

		// Update is called once per frame
		void Update ()
		{
		// cooltimer measures time without contact. Past five seconds, count drops by one every
		// frame until it reaches zero.
		if (collission) {
			cooltimer=0.0f;
			
		}
		else if (!collission)
		{
			cooltimer+=  Time.deltaTime;
		}
		if(cooltimer>5.0f && count>0)
		{
			count--;

		}
				if(AppController.success)
				{
			gameObject.renderer.sortingOrder=12;
				
				}
				// Once the round ends in any way, hide child 8, disable the head object's collider
				// and clear the global cheating flag.
				if (AppController.busted || AppController.success || AppController.Ctimeover) {

						this.gameObject.transform.GetChild (8).gameObject.SetActive (false);
						student.collider2D.enabled=false;
						AppController.isCheating=false;
				}
		teacherradar = GameObject.Find ("litparent");

		//for stop cheating message
				if (AppController.alert2 && stillcheating) {
						teacherradar.SendMessage ("changerotation", this.gameObject.transform.position);
						stillcheating = false;
				}
				if (collission && !(AppController.busted) && AppController.isCheating) {

			
						// isCheated keeps the indicator from reappearing after this spot has been
						// caught.
						if (!this.gameObject.transform.GetChild (0).gameObject.activeInHierarchy && !isCheated) {

								this.gameObject.transform.GetChild (0).gameObject.SetActive (true);
						}
		

				}else if (this.gameObject.transform.GetChild (0).gameObject.activeInHierarchy && !AppController.isCheating) {
			audio.Stop();	
						barAnimator.SetInteger ("Limit", 5);

			this.gameObject.transform.GetChild (0).gameObject.SetActive (false);
				}
		if(!AppController.isCheating)
		{
			barAnimator.SetInteger ("Limit", 5);
			
			this.gameObject.transform.GetChild (0).gameObject.SetActive (false);
					        }
		}

		void CheatingCountIncrement ()
		{
				// Choose the popup by band: with limits 3, 6 and 9, a count of 4 spawns bar[1]. At
				// count 9 or more no popup spawns, but count and the bar still grow.
				if (count < greenLimit) {
						Debug.Log ("problemdetected");
						Instantiate (bar [0], new Vector3 (this.gameObject.transform.position.x - 0.4f, this.gameObject.transform.position.y + 1.0f, 0), Quaternion.identity);
				} else if (count < yellowLimit) {
						Instantiate (bar [1], new Vector3 (this.gameObject.transform.position.x - 0.4f, this.gameObject.transform.position.y + 1.0f, 0), Quaternion.identity);
				
				} else if (count < redLimit) {
						Instantiate (bar [2], new Vector3 (this.gameObject.transform.position.x - 0.4f, this.gameObject.transform.position.y + 1.0f, 0), Quaternion.identity);
						this.gameObject.transform.GetChild (8).gameObject.SetActive (true);
				}
				count++;
				// Each step adds 1/questions, e.g. 0.05 for 20 questions. The scale is written
				// only while it is still below 1, so the last write may reach or pass 1.
				scalelevel += 1f / questions;

				if (cheatingbar.transform.GetChild (5).gameObject.transform.localScale.x < 1.0f) {
						cheatingbar.transform.GetChild (5).gameObject.transform.localScale = new Vector3 (scalelevel, 1, 0);
				}
		
				selection = false;
				AppController.isStudentdelected = false;
				barAnimator.SetInteger ("Limit", 5);

		
		}

		void Cheatingincrement ()
		{
				scalelevel += 1f / questions;
				if (cheatingbar.transform.GetChild (5).gameObject.transform.localScale.x < 1.0f) {
						cheatingbar.transform.GetChild (5).gameObject.transform.localScale = new Vector3 (scalelevel, 1, 0);
				}
		
		}

		void function2 ()
		{
				if (collission && !(AppController.success)) {
						// Parses as (selection && isStudentdelected) || !isStudentdelected, so
						// selection becomes true unless another spot already holds the selection.
						if (selection && AppController.isStudentdelected || !AppController.isStudentdelected) {
						selection = true;
				}
				AppController.isStudentdelected = true;
						if (count < greenLimit) {
								if (AppController.isSound) {
										audio.Play ();
								}
								barAnimator.SetInteger ("Limit", 1);										
								
						} else if (count < yellowLimit) {
								if (AppController.isSound) {
										audio.Play ();
								}
								barAnimator.SetInteger ("Limit", 2);
				
								
				
						} else if (count < redLimit) {
								if (AppController.isSound) {
										audio.Play ();
								}
								barAnimator.SetInteger ("Limit", 3);
						} else {

								// Count has reached redLimit, so the student is caught. Children 5
								// and 6 replace the indicator for two seconds, alert2 is raised
								// and contact is dropped until the next trigger enter.
								audio.Stop ();
								barAnimator.SetInteger ("Limit", 5);
								isCheated = true;
								stillcheating = true;
								this.gameObject.transform.GetChild (0).gameObject.SetActive (false);
								this.gameObject.transform.GetChild (5).gameObject.SetActive (true);
								this.gameObject.transform.GetChild (6).gameObject.SetActive (true);

								Invoke ("stopcrying", 2.0f);
								AppController.alert2 = true;
								collission = false;
						}
				}
		}

		void stopcrying ()
		{
				this.gameObject.transform.GetChild (5).gameObject.SetActive (false);
				this.gameObject.transform.GetChild (6).gameObject.SetActive (false);
		}

		void animation2 ()
		{
				// i advances on every call, so successive calls hide the animated students one by
				// one in array order.
				if (i<AppController.counter) {
						AppController.studentanimation [i].SetActive (false);

				}
				i++;
		}
}
