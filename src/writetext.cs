/*
 * Draws "LEVEL " followed by AppController.selectedlevel with OnGUI. The text is rebuilt each
 * frame, and font size and position are scaled through AppController's width and height helpers.
 */
using UnityEngine;

public class writetext : MonoBehaviour {
	
	public GUIStyle bubbleStyle;
	public int fontSize;
	public Color fontColor;
	private static string _bubbleTxt;
	public Vector2 rectPosition;
	void Awake(){
		bubbleStyle.normal.textColor = fontColor;
	}
	
	void Start(){
	
	}
	void Update(){
		_bubbleTxt = "LEVEL "+ AppController.selectedlevel;
	}
	void OnGUI(){
		bubbleStyle.fontSize = Mathf.FloorToInt(AppController.getMWidth(fontSize));
		GUI.Label(new Rect(AppController.getMWidth(rectPosition.x), AppController.getMHeight(rectPosition.y), 0, 0), _bubbleTxt,bubbleStyle);
	}
}
