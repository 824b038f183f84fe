using UnityEngine;

public class studentactivationHead : MonoBehaviour {
	public Sprite secndsprite;		//Secondary sprite -head

	void Awake(){

		//Change secondary sprite if selected
		if (AppController.studentselected==1)
		{
			// The opposite 0.09 shift to the front-row body, for the alternate head.
			gameObject.transform.localPosition=new Vector3(transform.localPosition.x-0.09f,transform.localPosition.y,transform.localPosition.z);
			gameObject.GetComponent<SpriteRenderer>().sprite=secndsprite;
		}	
	}
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
