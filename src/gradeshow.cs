/*
 * Shows one level's grade sprite on the map from the value saved under "level" plus levelnumber.
 */
using UnityEngine;

public class gradeshow : MonoBehaviour {
	public int levelnumber;
	public Sprite[] grades;
	// Use this for initialization
	void Start () {
		// Saved values 2 to 5 map to grades[0] to grades[3]; e.g. 4 shows grades[2]. Values 0, 1
		// or above 5 leave the sprite as set in the scene.
		if(PlayerPrefs.GetInt("level"+levelnumber)==2)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite =grades[0];
			
		}
		else if(PlayerPrefs.GetInt("level"+levelnumber)==3)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite =grades[1];
			
		}
		else if(PlayerPrefs.GetInt("level"+levelnumber)==4)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite =grades[2];
			
		}
		else if(PlayerPrefs.GetInt("level"+levelnumber)==5)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite =grades[3];
			
		}

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
