/*
 * Sets up the classroom for the selected level by picking a background sprite, a teacher-table
 * prefab and a teacher prefab from indices based on the level number. It then runs a repeating
 * cycle that spawns a ghost pickup on a random student. Update arms one cycle whenever chk is
 * false, powerup spawns the ghost at that student's position, and destroypowerup hides it five
 * seconds later and clears chk so the next cycle starts. The students are read from
 * AppController.studentanimation and AppController.counter.
 */
using UnityEngine;

public class changebg : MonoBehaviour {

	public GameObject ghost;

	private GameObject position;
	private GameObject ghostclone;
	private int gp;
	private bool chk;
	private bool chk2;
	private int timer;
	public GameObject[] teachers;
	public GameObject[] teachertables;
	private int teachermodulus;
	public Sprite[] allbg;
	private int modulus;
	void Awake(){
		AppController.isDialogue = false;
		AppController.currentScore = 100;

		// Background and table share one index taken from the level's last digit: level 1 uses 0,
		// level 11 uses 4, level 20 uses 6 and level 3 uses 2.
		modulus = AppController.selectedlevel%10;	
		if (AppController.selectedlevel == 1 && modulus == 1) {
						this.gameObject.GetComponent<SpriteRenderer> ().sprite = allbg [0];
						Instantiate (teachertables [0], new Vector3 (-0.09f, 2.5f, 0f), Quaternion.identity);
				} else if (AppController.selectedlevel > 1 && modulus == 1) {
						this.gameObject.GetComponent<SpriteRenderer> ().sprite = allbg [modulus + 3];
						Instantiate (teachertables[modulus+3], new Vector3 (-0.09f, 2.5f, 0f), Quaternion.identity);
				} else if (modulus == 0) {
						Instantiate (teachertables [modulus + 6], new Vector3 (-0.09f, 2.5f, 0f), Quaternion.identity);
						this.gameObject.GetComponent<SpriteRenderer> ().sprite = allbg [modulus + 6];
				} else {
						this.gameObject.GetComponent<SpriteRenderer> ().sprite = allbg [modulus - 1];
						Instantiate (teachertables [modulus - 1], new Vector3 (-0.09f, 2.5f, 0f), Quaternion.identity);
				}
		Debug.Log ("teachertable" + modulus);
		// Teachers repeat every five levels, so level 7 uses teachers[2].
		teachermodulus = AppController.selectedlevel % 5;
		Instantiate(teachers[teachermodulus], new Vector3(-0.25f, 3.74f, 0f), Quaternion.identity);
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(!chk){
			timer = Random.Range(3, 8);
			chk2 = true;
			chk = true;
		}
		if(chk2){
			// The student index runs from 1 up to counter minus 1, because the integer
			// Random.Range excludes its upper bound.
			gp = Random.Range(1, AppController.counter);
			Invoke("powerup", timer);
			chk2 = false;
		}
	}

	void powerup()
	{
		ghostclone = Instantiate(ghost, AppController.studentanimation[gp].transform.position, Quaternion.identity) as GameObject;
		Invoke("destroypowerup", 5f);
	}

	void destroypowerup()
	{
		ghostclone.SetActive(false);
		chk = false;
	}
}
