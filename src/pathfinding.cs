/*
 * Moves the player's student between seats in response to a single touch. A press finds a route
 * from its current cell to the touched cell and walks it, and a release finds a route to cell (0,
 * 0) and then returns the student to where it stood. path writes its best route into lastResult,
 * which downpath and uppath hand to AppController.result, and downmovement or upmovement step
 * through that list, one cell every 0.2 seconds, from Update. Finishing an outward trip sets
 * AppController.isCheating, and releasing the touch clears it.
 */
using UnityEngine;
using System.Collections;

public class pathfinding : MonoBehaviour {

	private Vector2 destination;
	/// <summary>
	/// Static, so every instance shares it; x holds the row and y the column, as destination does.
	/// </summary>
	public static Vector2 currentpos;
	private bool xincrement;
	private bool xdecrement;
	private Vector3 mouseposition;
	private int i;
	private float time = 0.2f;
	public ArrayList lastResult;
	private ArrayList node = new ArrayList();
	private float width;
	private float height;
	private float stime;
	private Vector2 initpos;
	public int row;
    public int colm;
	private float multiplier;
	private int a, b;
	Animator studentanimator;
	bool isupMoving, isdownMoving;
	float differencetime;
	/// <summary>
	/// Static and overwritten by each instance's Start; a cell value of 0 is free and any other
	/// value blocks the route.
	/// </summary>
	public static int[,] grid;
	/// <summary>
	/// Makes the first route of each new search replace lastResult, even when the previous search
	/// found a shorter one.
	/// </summary>
	private bool newCalculationStarted;
	// Use this for initialization
	void Start () {
		Debug.Log("AppController.counter " + AppController.counter);

		int modulus = AppController.selectedlevel % 15;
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
		initpos = this.gameObject.transform.position;
		studentanimator = GetComponent<Animator>();
		// With row 6 and colm 4 these equal the 1.8 by 1.2853416 cells used to place tables and
		// students; multiplier 5 turns 0 to 0.2 seconds into a Lerp fraction of 0 to 1.
		width=7.2f/colm;
		height=7.71205f/row;
		multiplier = 1/time;
	}
	
	// Update is called once per frame
	void Update () {
		// Emptying the route makes any move in progress take its finishing branch on the next
		// frame.
		if (AppController.busted || AppController.success) {
			studentanimator.SetInteger("controller", 0);
			AppController.result.Clear();
		}
		if (Input.touchCount == 1 && !AppController.isDialogue) {
			if(Utility.isTouched())
			{
				Input.multiTouchEnabled = false;
				if (Utility.getTouched_Phase2D (0) == TouchPhase.Began && !AppController.isDialogue && !AppController.busted && !AppController.success) {
					if(AppController.isSound)
						soundHandLer.playClip(0,true);
					downpath ();
				}
			}
			if (Utility.getTouched_Phase2D(0) == TouchPhase.Ended)
			{
				AppController.isCheating = false;
				if (!AppController.busted && !AppController.success && !AppController.isDialogue) {
					if(AppController.isSound)
						soundHandLer.playClip(0,true);
					uppath();
				}
			}
        }

		if (isdownMoving) {
			this.gameObject.renderer.sortingOrder = 13;
			this.gameObject.transform.GetChild(0).renderer.sortingOrder = 13;
			this.gameObject.transform.GetChild(1).renderer.sortingOrder = 13;
			downmovement ();
		}
		if (isupMoving) {
			upmovement ();
		}
	}
	void downpath()
	{	i = 0;
		newCalculationStarted = true;
		stime = Time.time;
		mouseposition = Utility.getPositionVector2();
		// Truncation picks the cell: a touch at (0, 0) gives column 3.6/1.8 = 2 and row 6/1.285 =
		// 4.67, which truncates to 4.
		destination.y=(int)((mouseposition.x+3.6f)/width);
		destination.x=(int)((mouseposition.y+6f)/height);
		Debug.Log("destination="+ destination.x + "," + destination.y);
		int touchedRow = (int)destination.x;
		int touchedColumn = (int)destination.y;
		// A touch beyond the last row or column is outside the board and starts no move.
		if (touchedRow >= row || touchedColumn >= colm)
			return;
		// When the touched cell is occupied, the target becomes the cell one row lower, so the
		// route ends just below the seat.
		if(grid[touchedRow, touchedColumn] != 0)
			{
				destination.x--;
			}		
		// After a move the object sits 0.3 to the side of and 0.4 below a cell centre, which still
		// truncates to that cell.
		currentpos.x=(int)((this.gameObject.transform.position.y+6)/height);
		currentpos.y=(int)((this.gameObject.transform.position.x+3.6f)/width);
		
		a=(int)currentpos.x;
		b=(int)currentpos.y;
		Debug.Log ("start="+a+","+b);
		// The return value is unused; the route arrives through lastResult, which keeps its
		// earlier list if no route reaches the destination.
		path (a, b, grid, new ArrayList ());
		// Both names now refer to one list, so clearing AppController.result also empties
		// lastResult.
		AppController.result = lastResult;
		isupMoving = false;
		isdownMoving = true;
	}
	
	void uppath()
	{	i = 0;
		newCalculationStarted = true;
		stime = Time.time;
		// The return trip always targets cell (0, 0), and upmovement places the object at initpos
		// once the route ends.
		destination = new Vector2(0, 0);
		mouseposition = Utility.getPositionVector2();
		currentpos.x=(int)((this.gameObject.transform.position.y+6)/height);
		currentpos.y=(int)((this.gameObject.transform.position.x+3.6f)/width);
		a=(int)currentpos.x;
		b=(int)currentpos.y;
		path (a, b, grid, new ArrayList ());
		AppController.result = lastResult;
		isdownMoving = false;
		isupMoving = true;
	}


	void downmovement(){
		// A route of n cells has n - 1 steps and i is the step being walked; an empty or one-cell
		// route goes straight to the finishing branch.
		if(i<AppController.result.Count-1)
		{	
			// A higher target row shows the main sprite and the first two children with animation
			// 1, a lower one shows the third child with animation 2, and an equal row keeps the
			// current look.
			if(destination.x>currentpos.x && !AppController.busted && !AppController.Ctimeover)
			{	
				this.gameObject.GetComponent <SpriteRenderer>().enabled = true;
				this.gameObject.transform.GetChild (0).gameObject.SetActive (true);
				this.gameObject.transform.GetChild (1).gameObject.SetActive (true);
				this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				studentanimator.SetInteger("controller", 1);
			}
			else if(destination.x<currentpos.x)
			{
				this.gameObject.GetComponent <SpriteRenderer>().enabled = false;
				this.gameObject.transform.GetChild (0).gameObject.SetActive (false);
				this.gameObject.transform.GetChild (1).gameObject.SetActive (false);
				this.gameObject.transform.GetChild (2).gameObject.SetActive (true);
				studentanimator.SetInteger("controller", 2);
			}
			// For example, 0.1 seconds into a step gives 0.1 × 5 = 0.5, halfway between the two
			// cells.
			differencetime = Time.time - stime;
			if(differencetime <= time)
			{
				// A target to the right draws the student 0.3 left of the cell centre, and any
				// other target draws it 0.3 right.
				if(destination.y > currentpos.y){
					this.gameObject.transform.position = new Vector3(Mathf.Lerp(((Vector2)AppController.result[i]).y*width-3.6f+width/2-0.3f, ((Vector2)AppController.result[i+1]).y*width-3.6f+width/2-0.3f, differencetime*multiplier), Mathf.Lerp(((Vector2)AppController.result[i]).x*height-6+height/2-0.4f, ((Vector2)AppController.result[i+1]).x*height-6+height/2-0.4f, differencetime*multiplier), 0);
				}else{
					this.gameObject.transform.position = new Vector3(Mathf.Lerp(((Vector2)AppController.result[i]).y*width-3.6f+width/2+0.3f, ((Vector2)AppController.result[i+1]).y*width-3.6f+width/2+0.3f, differencetime*multiplier), Mathf.Lerp(((Vector2)AppController.result[i]).x*height-6+height/2-0.4f, ((Vector2)AppController.result[i+1]).x*height-6+height/2-0.4f, differencetime*multiplier), 0);
				}
			} else {
				// Moving on by exactly time, rather than to now, keeps the steps evenly spaced.
				stime = stime + time;
				i++;
				if (AppController.busted && AppController.Ctimeover)
					AppController.result.Clear();
				// Time left over from the previous step starts the next one: 0.25 seconds gives
				// (0.25 - 0.2) × 5 = 0.25 of the way in.
				if (i < AppController.result.Count - 1) {
					if(destination.y > currentpos.y){
						this.gameObject.transform.position = new Vector3(Mathf.Lerp(((Vector2)AppController.result[i]).y*width-3.6f+width/2-0.3f, ((Vector2)AppController.result[i+1]).y*width-3.6f+width/2-0.3f, (differencetime-time)*multiplier), Mathf.Lerp(((Vector2)AppController.result[i]).x*height-6+height/2-0.4f, ((Vector2)AppController.result[i+1]).x*height-6+height/2-0.4f, (differencetime-time)*multiplier), 0);
					}else{
						this.gameObject.transform.position = new Vector3(Mathf.Lerp(((Vector2)AppController.result[i]).y*width-3.6f+width/2+0.3f, ((Vector2)AppController.result[i+1]).y*width-3.6f+width/2+0.3f, (differencetime-time)*multiplier), Mathf.Lerp(((Vector2)AppController.result[i]).x*height-6+height/2-0.4f, ((Vector2)AppController.result[i+1]).x*height-6+height/2-0.4f, (differencetime-time)*multiplier), 0);
					}
				}	
			}
		} else {
			soundHandLer.stopSound();
			i = 0;
			isdownMoving = false;
			// The student counts as cheating from here until the touch ends, even after a cleared
			// route.
			AppController.isCheating = true;
			if (!AppController.busted) {
				this.gameObject.GetComponent <SpriteRenderer>().enabled = true;
				this.gameObject.transform.GetChild (0).gameObject.SetActive (true);
				this.gameObject.transform.GetChild (1).gameObject.SetActive (true);
				this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				studentanimator.SetInteger("controller", 0);
						}
			AppController.result.Clear();
		}
	}

	void upmovement(){
		if(i<AppController.result.Count-1)
		{	
			if(destination.x>currentpos.x && !AppController.busted)
			{	
				this.gameObject.GetComponent <SpriteRenderer>().enabled = true;
				this.gameObject.transform.GetChild (0).gameObject.SetActive (true);
				this.gameObject.transform.GetChild (1).gameObject.SetActive (true);
				this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				studentanimator.SetInteger("controller", 1);
			}
			else if(destination.x<currentpos.x)
			{
				this.gameObject.GetComponent <SpriteRenderer>().enabled = false;
				this.gameObject.transform.GetChild (0).gameObject.SetActive (false);
				this.gameObject.transform.GetChild (1).gameObject.SetActive (false);
				this.gameObject.transform.GetChild (2).gameObject.SetActive (true);
				studentanimator.SetInteger("controller", 2);
			}
			differencetime = Time.time - stime;
			if(differencetime <= time)
			{
				this.gameObject.transform.position = new Vector3(Mathf.Lerp(((Vector2)AppController.result[i]).y*width-3.6f+width/2-0.3f, ((Vector2)AppController.result[i+1]).y*width-3.6f+width/2-0.3f, differencetime*multiplier), Mathf.Lerp(((Vector2)AppController.result[i]).x*height-6+height/2-0.4f, ((Vector2)AppController.result[i+1]).x*height-6+height/2-0.4f, differencetime*multiplier), 0);
			} else {
				stime = stime + time;
				i++;
				if (AppController.busted)
					AppController.result.Clear();
				if (i < AppController.result.Count - 1) {
					this.gameObject.transform.position = new Vector3(Mathf.Lerp(((Vector2)AppController.result[i]).y*width-3.6f+width/2-0.3f, ((Vector2)AppController.result[i+1]).y*width-3.6f+width/2-0.3f, (differencetime-time)*multiplier), Mathf.Lerp(((Vector2)AppController.result[i]).x*height-6+height/2-0.4f, ((Vector2)AppController.result[i+1]).x*height-6+height/2-0.4f, (differencetime-time)*multiplier), 0);
				}					
			}
		} else {
			soundHandLer.stopSound();
			isupMoving = false;
			// The object goes back to its Start position only if the round ended in neither busted
			// nor success.
			if (!AppController.busted && !AppController.success)
				this.gameObject.transform.position = initpos;
			i = 0;
			if (!AppController.busted) {
				this.gameObject.GetComponent <SpriteRenderer>().enabled = true;
				this.gameObject.transform.GetChild (0).gameObject.SetActive (true);
				this.gameObject.transform.GetChild (1).gameObject.SetActive (true);
				this.gameObject.transform.GetChild (2).gameObject.SetActive (false);
				studentanimator.SetInteger("controller", 0);
						}
			this.gameObject.renderer.sortingOrder = 4;
			this.gameObject.transform.GetChild(0).renderer.sortingOrder = 4;
			this.gameObject.transform.GetChild(1).renderer.sortingOrder = 4;
			AppController.result.Clear();
		}
	}

	//this function will receive all neighoburing nodes which doesn't have any hurdle in it
	private ArrayList path(int x, int y, int[,] grid, ArrayList nodeLocal)
	{
		// Each recursive call overwrites finalPath and it is never read, so the search reports
		// only through lastResult.
		ArrayList finalPath = null;		
		// The cell must be inside the grid, free and not already on the route being built; the
		// last test keeps the search from looping.
		if ((x < row) && (y < colm) && (x >= 0) && (y >= 0) && (grid[x, y] == 0) && (!nodeLocal.Contains(new Vector2(x, y))))
		{	
			//this node can be opened
			//create node
			Vector2 node = new Vector2(x, y);
			
			//Add it to our current node list
			nodeLocal.Add(node);
			
			//If we are at our destination
			//return the current list
			if (destination != node)
			{
				//Else try all possibilities using recursion
				finalPath = path(x + 1, y, grid, nodeLocal);
				finalPath = path(x - 1, y, grid, nodeLocal);
				finalPath = path(x, y + 1, grid, nodeLocal);
				finalPath = path(x, y - 1, grid, nodeLocal);				
				
				//return nothing because this route didn't work
				nodeLocal.RemoveAt(nodeLocal.Count - 1);
				
				// Removing the cell before returning lets other routes pass through it, so every
				// simple route gets tried.
				return null;
			}
			//destination hit!	
			else
			{				
				// The first route of a new search, or any strictly shorter one, replaces
				// lastResult: from (0, 1) to (2, 1) in a free column, (0,1), (1,1), (2,1) is found
				// first and longer detours are ignored.
				if(newCalculationStarted || lastResult == null || lastResult.Count > nodeLocal.Count)
				{
					newCalculationStarted = false;
					// The copy is needed because nodeLocal keeps changing as the search
					// backtracks.
					lastResult = new ArrayList (nodeLocal);
					nodeLocal.RemoveAt (nodeLocal.Count - 1);
				} else {
					nodeLocal.RemoveAt (nodeLocal.Count - 1);
				}
				
				return nodeLocal;
			}
		}
		//Outofbounds or this node already exists  or there is a hurdle in this node
		return null;
	}
	
	
}
