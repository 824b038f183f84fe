/*
 * Points a warning indicator at a student once for each raised alert flag. changerotation shows
 * the warning and a still child sprite, chkstudent enlarges the child and turns the object toward
 * the student one second later, and lowscale shrinks and resets it after one more second.
 */
using UnityEngine;

public class cheatingalert : MonoBehaviour {

	private float angle;
	public GameObject warning;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void changerotation(Vector3 studentpos)
	{
		if (AppController.alert2)
		{
			AppController.alert2 = false;
			warning.SetActive(true);
			this.gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = true;
			this.gameObject.transform.GetChild(0).gameObject.GetComponent<Animator>().enabled = false;
			// Atan2 gets the x difference first, so the angle is measured from the vertical: a
			// student straight below gives 0, and one level with it on its left gives 90.
			angle = Mathf.Atan2(this.gameObject.transform.position.x - studentpos.x, this.gameObject.transform.position.y - studentpos.y)*Mathf.Rad2Deg;
			Invoke("chkstudent", 1f);
		}
	}


	void lowscale()
	{
		this.gameObject.transform.GetChild(0).gameObject.transform.localScale = new Vector3(0.2f, 0.2f, 0f);
		this.gameObject.transform.rotation = Quaternion.Euler(new Vector3(0, 0, 0));
		this.gameObject.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().enabled = false;
		this.gameObject.transform.GetChild(0).gameObject.GetComponent<Animator>().enabled = true;
	}

	void chkstudent()
	{
		this.gameObject.transform.GetChild(0).gameObject.transform.localScale = new Vector3(1f, 1f, 0f);
		this.gameObject.transform.rotation = Quaternion.Euler(new Vector3(0, 0, -angle));
		Invoke("lowscale", 1f);
		
	}
}
