using UnityEngine;

public class roadmovement : MonoBehaviour {
	/// <summary>
	/// Not read by any shown code.
	/// </summary>
	public Vector3[] positions;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {



	
	}


	}
