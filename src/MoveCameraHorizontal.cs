/*
 * Drags the attached camera sideways with pointer input read through Utility, keeping its x
 * position between -9.3 and 9.3.
 */
using UnityEngine;

public class MoveCameraHorizontal : MonoBehaviour {

	private Vector3 mouseOrigin;
	private bool isPanning;
	public float panSpeed = 4f;
	public float LampSpeed=0.1f;
	public float WindowBgSpeed=0.05f;

	// Update is called once per frame
	void Update () {
		
		//this to move the camera
		if(Utility.isTouchedDown()) {
			mouseOrigin = Utility.getPositionVector3(0);
			isPanning = true;
		}
		
		if(!Utility.isTouched()) {
			isPanning = false;
		}
		
		if(isPanning)	{
			
			// mouseOrigin is set only on touch-down, so this offset is taken from that point
			// rather than from the previous frame.
			Vector3 pos = Camera.main.ScreenToViewportPoint(Utility.getPositionVector3(1) - mouseOrigin);
			if(transform.position.x>=-9.3f)
			{
				if(transform.position.x<=9.3f)
				{
				Vector3 move = -new Vector3(pos.x*panSpeed, 0, 0);
					// Shorten the step so it stops exactly on the edge; e.g. at x = 9.0 a move of
					// +0.5 becomes +0.3.
					if(transform.position.x + move.x > 9.3f) {
						move.x =  9.3f - transform.position.x;

					}
					if(transform.position.x + move.x < -9.3f) {
						move.x = -9.3f - transform.position.x;

					}

				transform.Translate(move, Space.Self); 

			}
		}
	}
 }
}
