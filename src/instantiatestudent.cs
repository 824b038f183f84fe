/*
 * Places student prefabs on the level's 6-by-4 seating grid and stores each one in
 * AppController.studentanimation at index AppController.counter, then increments the counter so
 * later scripts can pick and count students. The seat codes come from the level's student data,
 * and each cell's horizontal offset comes from the level's table layout.
 */
using UnityEngine;

[System.Serializable]

public class instantiatestudent : MonoBehaviour {
	
	public GameObject student1;
	public GameObject student2;
	public GameObject student3;
	public GameObject student4;
	private Vector2 pos;
	static public int[,] student;
	private int[,] position;
	[HideInInspector]
    private float width=1.8f;
	private float height = 1.2853416f;
	public GameObject[] allstudents;
	// Use this for initialization
	void Start () 
	{
		student = studentinstantiatedata.studentinformation [AppController.selectedlevel-1];
		// Table layouts repeat every fifteen levels: level 1 uses 0, levels 6 and 16 both use 5,
		// level 15 uses 14 and level 4 uses 3.
		int modulus = AppController.selectedlevel % 15;
		if (AppController.selectedlevel == 1 && modulus == 1) {
						position = tableinstantiatedata.tableinformation[0];
				} else if (AppController.selectedlevel > 1 && modulus == 1) {
						position = tableinstantiatedata.tableinformation[modulus+4];
				} else if(modulus ==0){
						position = tableinstantiatedata.tableinformation[14];
				}
				else{
						position = tableinstantiatedata.tableinformation[modulus-1];
				}
		for (int a = 0; a < 6; a++) {//row
			for (int b = 0; b < 4; b++) {//column
				
				// Row a sets the vertical coordinate and column b the horizontal one, and a table
				// value of 1 shifts the seat half a column right: row 0, column 0 gives x -3.6, or
				// -2.7 with the shift, and y -5.36 before the 0.5 drop applied when placing.
				pos.x = a * height -6 + height/2;
				pos.y = b * width -3.6f + width*position[a,b]/2;
				
				// Codes 5, 2, 3 and 4 select student1 to student4, and any other code leaves the
				// seat empty.
				if(student[a, b] == 5)
				{
					AppController.studentanimation[AppController.counter] = Instantiate(student1, new Vector3(pos.y, pos.x-0.5f, 0), Quaternion.identity) as GameObject;
					AppController.counter = AppController.counter + 1;
				}
				if(student[a, b] == 2)
				{
					AppController.studentanimation[AppController.counter] = Instantiate(student2, new Vector3(pos.y, pos.x-0.5f, 0), Quaternion.identity) as GameObject;	
					AppController.counter = AppController.counter + 1;
				}
				if(student[a, b] == 3)
				{
					AppController.studentanimation[AppController.counter] = Instantiate(student3, new Vector3(pos.y, pos.x-0.5f, 0), Quaternion.identity) as GameObject;
					AppController.counter = AppController.counter + 1;
				}
				if(student[a, b] == 4)
				{
					AppController.studentanimation[AppController.counter] = Instantiate(student4, new Vector3(pos.y, pos.x-0.5f, 0), Quaternion.identity) as GameObject;
					AppController.counter = AppController.counter + 1;
				}
				
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
