using UnityEngine;

public class spritemovement : MonoBehaviour {

	/// <summary>
	/// Indexed as grid[row, column]. Rows 0 and 6 are fully blocked, so up and down never step
	/// outside a border.
	/// </summary>
	public static int[,] grid = {
		{1,1,1,1,1},	//0
		{0,0,0,0,0},	//1
		{1,1,0,1,1},	//2
		{0,0,0,0,0},	//3
		{1,1,0,1,1},	//4
		{0,0,0,0,0},	//5
		{1,1,1,1,1},	//6
	};	//A cell of 1 is where the student cannot move
	
	private Vector3 localposition;				//Local position of the student head
	public int row;								//Number of rows
	public int colm;							//Number of columns
	private double width;						//Width of each grid
	private double height;						//Height of each grid
	private int x;								//Index of row which student is currently in
	private int y;								//Index of column which student is currently in

	// Use this for initialization
	void Start () {
		// Cell size is the board size divided by the inspector counts. row and colm must be
		// nonzero.
		height = 7.71205/row;
		width = 7.2/colm;
	}

	// Update is called once per frame
	void Update () {
		//Mouse click for testing only
		if (Input.GetMouseButtonDown (0)) {
					Debug.Log("working");
				}
		
		
		//Moving with keyboard
		if (Input.GetKeyDown ("right")) {
						// The same cell formula as radar, with row taken from y and column from x.
						y = (int)((transform.position.x + 3.6) / width);
						x = (int)((transform.position.y + 6.4) / height);
						Debug.Log (x);
						// The last column has no column to its right, and the first none to its left.
						if (y + 1 < grid.GetLength (1) && grid [x, y+1] == 0) {
								localposition = transform.position;
								// A move is one world unit, which differs from the cell size, so
								// repeated moves can drift from cell centres.
								gameObject.transform.position = new Vector3 (localposition.x + 1, localposition.y, localposition.z);
						}

				}
		if (Input.GetKeyDown ("left")) {
						y = (int)((transform.position.x + 3.6) / width);
						x = (int)((transform.position.y + 6.4) / height);
						Debug.Log (x);
						if (y > 0 && grid [x, y-1] == 0) {
								localposition = transform.position;
								gameObject.transform.position = new Vector3 (localposition.x - 1, localposition.y, localposition.z);
						}
				}

		if (Input.GetKeyDown ("up")) {
						y = (int)((transform.position.x + 3.6) / width);
						x = (int)((transform.position.y + 6.4) / height);
						Debug.Log (y);
						if (grid [x + 1, y] == 0) {
								localposition = transform.position;
								gameObject.transform.position = new Vector3 (localposition.x, localposition.y + 1, localposition.z);
						}
				}
		if (Input.GetKeyDown ("down")) {
						y = (int)((transform.position.x + 3.6) / width);
						x = (int)((transform.position.y + 6.4) / height);
						Debug.Log (y);
						if (grid [x - 1, y] == 0) {
								localposition = transform.position;
								gameObject.transform.position = new Vector3 (localposition.x, localposition.y - 1, localposition.z);
						}
				}
	}
}
