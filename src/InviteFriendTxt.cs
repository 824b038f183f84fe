/*
 * Draws a bubble telling the player how many more friends to invite. The text is rebuilt on Awake
 * and on each enable, and position and font size are scaled through AppController on every GUI
 * pass.
 */
using UnityEngine;

public class InviteFriendTxt : MonoBehaviour
{
    public string _bubbleTxt;
    public Color fontColor;
    public int fontSize;
    public GUIStyle bubbleStyle;
    public Vector2 rectPosition;

    private void Awake()
    {
        this.bubbleStyle.normal.textColor = this.fontColor;
        // The target is five friends per full ten levels, using integer division. For level 23
        // with 4 friends: 23/10=2, 2*5=10, 10-4=6. The result is not clamped.
        int friendsToInvite = AppController.selectedlevel / 10 * 5 - AppController.friendCount;
        this._bubbleTxt = "Invite " + friendsToInvite + " more \n\nfriends to play \n\nnext levels.";
    }

    private void OnEnable()
    {
        int friendsToInvite=AppController.selectedlevel/10 * 5 - AppController.friendCount;
        this._bubbleTxt = "Invite " + friendsToInvite + " more \n\nfriends to play \n\nnext levels.";
    }

    private void OnGUI()
    {
        this.bubbleStyle.fontSize = Mathf.FloorToInt(AppController.getMWidth(this.fontSize));
        GUI.Label(new Rect(AppController.getMWidth(this.rectPosition.x), AppController.getMHeight(this.rectPosition.y), 0f, 0f), this._bubbleTxt, this.bubbleStyle);
    }

    private void Start()
    {
    }

    private void Update()
    {
    }

}
