using UnityEngine;

public class ghostpowerup : MonoBehaviour {

	public GameObject head;
	public Sprite ghostsprite;
	public Sprite headsprite;
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter2D (Collider2D other) 
	{
		if(other.CompareTag("Player"))
		{
			AppController.isGhost = true;
			Debug.Log("hi i am ghost");
		}
	}

	// Update is called once per frame
	void Update () {
		// This runs every frame while the ghost is active; the 5-second Invoke is queued only once,
		// so the head comes back 5 seconds after the pick-up.
		if (AppController.isGhost && !AppController.busted && !AppController.success) {
			Debug.Log("ghost aprite change");
			head.collider2D.enabled = false;
			head.transform.GetChild(0).gameObject.SetActive(false);
			head.transform.GetChild(1).gameObject.SetActive(false);
			head.GetComponent<SpriteRenderer>().sprite = ghostsprite;
			if (!IsInvoking("ghostdeactivation"))
				Invoke("ghostdeactivation", 5f);
		}
	
	}

	/// <summary>
	/// Undoes each change made in Update and clears isGhost, which stops further scheduling.
	/// </summary>
	void ghostdeactivation()
	{
		Debug.Log("head sprite change");
		head.collider2D.enabled = true;
		head.transform.GetChild(0).gameObject.SetActive(true);
		head.transform.GetChild(1).gameObject.SetActive(true);
		head.GetComponent<SpriteRenderer>().sprite = headsprite;
		AppController.isGhost = false;
	}
}
