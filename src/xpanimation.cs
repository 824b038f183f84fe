/*
 * Slides the object from its Awake position to targetposition, then destroys it.
 */
using UnityEngine;

public class xpanimation : MonoBehaviour {

	public Vector3 targetposition;
	private Vector3 initpos;
	private float starttime;
	// Use this for initialization
	void Awake () {
		initpos=gameObject.transform.position;
	}
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (initpos != targetposition) {
						// The blend advances a fixed 0.02 per frame, not per second, so the move
						// takes about 50 frames. If the start equals the target, the object stays
						// put.
						if (starttime <= 1) {
								gameObject.transform.position = new Vector3 (Mathf.Lerp (initpos.x, targetposition.x, starttime), Mathf.Lerp (initpos.y, targetposition.y, starttime), 0);
								starttime += 0.02f;
						} else {
								gameObject.SetActive(false);
								Destroy(gameObject);
						}
				}
	
	}
}
