/*
 * Fills a four-column grid with desks at random on start, and places a randomly chosen student
 * prefab under each desk.
 */
using UnityEngine;

public class tableinstantiate : MonoBehaviour
{

		public GameObject[] hurdles;
		private Vector2 pos;
		private int coin;
		private int countNotTable;
		public GameObject[] student;
		private float width = 1.8f;
		private float height = 1.2853416f;

		void Start ()
		{
				// Uses rows 1, 3 and 5 with a gap row between them. Cell centres are at x = -2.7,
				// -0.9, 0.9 and 2.7, and y about -4.07, -1.50 and 1.07.
				for (int i = 1; i < 6; i=i+2) {
						bool chk=false;

						for (int j = 0; j<4; j++) {
				
								pos.y = i * height - 6 + height / 2;
								pos.x = j * width - 3.6f + width / 2;
								
				// The bottom-left cell always stays empty.
				if (i == 1 && j == 0) {
										continue;
								}
								coin = Random.Range (0, 2);
								if (coin == 0) {
				chk=true;
										countNotTable++;

								}
								else if (coin == 1) {
					// In the last column a desk goes in only if this row already has an empty
					// cell, so no row gets four desks.
					if (j!=3 || chk){

										countNotTable = 0;
										Instantiate (hurdles [0], new Vector3 (pos.x, pos.y, 0), Quaternion.identity);
										// Integer Random.Range excludes the top, so coin is 1-99.
										// Values 1-4 pick student[0], 5-15 student[1], 16-35
										// student[2] and 36-99 student[3].
										coin = Random.Range (1, 100);
										if (coin < 5) {
												Instantiate (student [0], new Vector3 (pos.x, pos.y - 0.5f, 0), Quaternion.identity);
										} else if (coin <= 15) {
												Instantiate (student [1], new Vector3 (pos.x, pos.y - 0.5f, 0), Quaternion.identity);
										} else if (coin <= 35) {
												Instantiate (student [2], new Vector3 (pos.x, pos.y - 0.5f, 0), Quaternion.identity);
										} else if (coin <= 100) {
												Instantiate (student [3], new Vector3 (pos.x, pos.y - 0.5f, 0), Quaternion.identity);
										}
					}
								}
				// countNotTable is not reset between rows, so the third counted empty cell in a
				// run, even across rows, gets a desk anyway.
				if (countNotTable == 3) {
					      
										countNotTable=0;
										Instantiate (hurdles [0], new Vector3 (pos.x, pos.y, 0), Quaternion.identity);
										
										coin = Random.Range (1, 100);
										if (coin < 5) {
												Instantiate (student [0], new Vector3 (pos.x, pos.y - 0.5f, 0), Quaternion.identity);
										} else if (coin <= 15) {
												Instantiate (student [1], new Vector3 (pos.x, pos.y - 0.5f, 0), Quaternion.identity);
										} else if (coin <= 35) {
												Instantiate (student [2], new Vector3 (pos.x, pos.y - 0.5f, 0), Quaternion.identity);
										} else if (coin <= 100) {
												Instantiate (student [3], new Vector3 (pos.x, pos.y - 0.5f, 0), Quaternion.identity);
										}
								}	
								
								
						}
				}
		}
	
		// Update is called once per frame
		void Update ()
		{

	
		}


}
