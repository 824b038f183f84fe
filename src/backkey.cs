/*
 * Escape (also Android's back button) loads scene index level unless a dialogue is open.
 */
using UnityEngine;

public class backkey : MonoBehaviour {
	public int level;
	// Use this for initialization
	void Start () {
	
	}
	void Update () {

		if (Input.GetKeyDown(KeyCode.Escape)&& !AppController.isDialogue)
		{

			Application.LoadLevel (level);
		}
		}
}
