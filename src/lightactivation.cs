using UnityEngine;

public class lightactivation : MonoBehaviour {
	public GameObject light;
	public GameObject dialog;
	public int level;
	public bool isEnd;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void activation()
	{
		// The light is always shown, but the dialog is only shown when this is not the end.
		light.SetActive (true);
		if(!isEnd)
		{
		dialog.SetActive (true);
		}
	}
	void activation2()
	{
		if(!isEnd)
		{
		Application.LoadLevel (level);
		}
	}
}
