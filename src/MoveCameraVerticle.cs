/*
 * Drags the attached camera vertically with pointer input read through Utility, keeping y between
 * the inspector values minpos and maxpos.
 */
using UnityEngine;

public class MoveCameraVerticle : MonoBehaviour {
	public float minpos;
	public float maxpos;
	private Vector3 mouseOrigin;
	private bool isPanning;
	public float panSpeed = 0.5f;
	public float HouseSpeed=0.1f;
	public float RoomSpeed=0.05f;
	public float CloudsSpeed=0.9f;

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
		
		if(isPanning)		
		{
			
			// mouseOrigin is set only on touch-down, so this offset is measured from that point,
			// not from the last frame.
			Vector3 pos = Camera.main.ScreenToViewportPoint(Utility.getPositionVector3(1) -  mouseOrigin);
		

			if(transform.position.y>=minpos)
			{
			if(transform.position.y<=maxpos)
			{
			Vector3 move = -new Vector3(0, pos.y*panSpeed, 0);
				// Shorten the step so it stops on the bound; e.g. with maxpos 10 at y = 9.8, a
				// move of 0.5 becomes 0.2.
				if(transform.position.y + move.y > maxpos) {
					move.y = maxpos - transform.position.y;

				}
				if(transform.position.y + move.y < minpos) {
					move.y = minpos - transform.position.y;

				}
			transform.Translate(move, Space.Self); 
		}
	}
}
}
}
