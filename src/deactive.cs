using UnityEngine;

public class deactive : MonoBehaviour {
	public GameObject dialoge;
	// Use this for initialization
	void Start () {
		// The dialog appears 3 seconds after start, and then this object hides itself.
		Invoke ("active", 3.0f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void active()
	{
		dialoge.SetActive (true);
		this.gameObject.SetActive (false);
	}
}
