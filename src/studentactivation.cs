using UnityEngine;

public class studentactivation : MonoBehaviour {
	public bool isFront;				//Checks whether the student is in front row or not
	public Sprite secndsprite;			//Secondary sprite such as hair color

	void Awake(){
		//Change secondary sprite if selected
		if (AppController.studentselected==1)
		{
			// Front-row bodies shift 0.09 right to line up with the alternate sprite.
			if(isFront)
				gameObject.transform.localPosition=new Vector3(transform.localPosition.x+0.09f,transform.localPosition.y,transform.localPosition.z);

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
