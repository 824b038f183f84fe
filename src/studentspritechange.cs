/*
 * Plays the end-of-level effect once the cheatingbar object's scale equals (1, 1, 0) and
 * AppController.success is set. It hides the head sprite and its first two children and shows its
 * third. After one second it chains a puff animation through AppController.studentanimation up to
 * counter.
 */
using UnityEngine;

public class studentspritechange : MonoBehaviour {
	GameObject cheatingbar;
	public string path;
	Vector3 scale;
	GameObject student;
	bool chk;
	int i;
	public AudioClip puffSound;



	void Awake () {
	

	student = GameObject.Find ("head");
	cheatingbar = GameObject.Find ("cheatingbar");
	}
	// Use this for initialization
	void Start () {
	
		scale = new Vector3 (1, 1, 0);
	}
	
	// Update is called once per frame
	void Update () {

		// chk makes this block run only once per scene load.
		if (cheatingbar.transform.localScale == scale && !chk &&AppController.success) {
						AppController.result.Clear ();

						student.GetComponent<SpriteRenderer> ().enabled = false;
						student.transform.GetChild (0).gameObject.SetActive (false);
						student.transform.GetChild (1).gameObject.SetActive (false);
						student.transform.GetChild (2).gameObject.SetActive (true);
						Invoke ("animation", 1.0f);	

						chk = true;
				}
}
	void animation ()
	{


		
		if (i<AppController.counter) {
			GetComponent<AudioSource> ().clip = puffSound;
			GetComponent<AudioSource> ().loop = false;
			if (AppController.isSound) {
			audio.Play ();
			}
			AppController.studentanimation [i].GetComponent<Animator> ().SetTrigger ("puff");
						i++;
				// Each call puffs one student and reschedules itself. With counter 3 the puffs
				// land at 1.0, 1.7 and 2.4 s, and the call at 3.1 s resets i.
				Invoke ("animation", 0.7f);	
				
				
		} 
		else {
			i=0;
		}
	}
	void animation3 ()
	{
		
		if (i<AppController.counter) {
			AppController.studentanimation [i].GetComponent<Animator> ().SetTrigger ("puff");
			i++;
			Invoke ("animation3", 0.7f);	
			
			
		} 
	}	
		void animation2() {
				if (i<AppController.counter) {
						AppController.studentanimation [i].SetActive (false);
						
				}

		}

}
