/*
 * Spawns one hurdle prefab on every cell marked 1 in the level's table layout, choosing the prefab
 * by the level's last digit. The layout is picked with the same fifteen-level rule that the
 * student and path scripts use.
 */
using UnityEngine;

public class instantiatetable : MonoBehaviour {
	
	public GameObject[] hurdles;
	int modulus, mod2;
	Vector2 pos;
	int[,] grid;
	private float width=1.8f;
	private float height=1.2853416f;
	void Awake(){
		mod2 = AppController.selectedlevel % 10;
		modulus = AppController.selectedlevel % 15;
	}
	// Use this for initialization
	void Start () {
		if (AppController.selectedlevel == 1 && modulus == 1) {
						grid = tableinstantiatedata.tableinformation [0];
				} else if (AppController.selectedlevel > 1 && modulus == 1) {
						grid = tableinstantiatedata.tableinformation [modulus+4];
				} else if(modulus ==0){
						grid = tableinstantiatedata.tableinformation [14];
				}
				else{
						grid = tableinstantiatedata.tableinformation [modulus-1];
				}
			for (int a = 0; a < 6; a++) {//row
			for (int b = 0; b < 4; b++) {//column
				
				pos.x = a * height - 6 + height/2;
				// Marked cells are shifted half a column (0.9) right, the same offset students
				// get, but hurdles skip the students' 0.5 downward drop.
				pos.y = b * width -3.6f + width*grid[a,b]/2;
				if(grid[a,b] == 1){
					Instantiate(hurdles[mod2], new Vector3(pos.y, pos.x, 0), Quaternion.identity);
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
