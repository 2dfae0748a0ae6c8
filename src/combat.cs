/*
 * Draws fight buttons while pause.isPaused is false and turns presses into SendMessage calls on
 * this GameObject. Four buttons send "Attack" with a move name, and the block button sends
 * "Covered" while held and "Uncovered" otherwise. Button looks come from styles that Start reads
 * out of myskin, so Start must run before OnGUI draws them.
 */
using UnityEngine;

public class combat : MonoBehaviour {
    public GUISkin myskin;
    private GUIStyle rightuppercut;
    private GUIStyle leftuppercut;
    private GUIStyle leftpunch;
    private GUIStyle rightpunch;
    private GUIStyle block;
    private GameObject LVLManager;
    public Texture btnTexture;
    Touch touch;
    // Use this for initialization
    void Start()
    {
        // Style names must match the custom style names defined in the assigned skin.
        rightuppercut = myskin.GetStyle("rightuppercut");
        leftpunch = myskin.GetStyle("leftpunch");
        rightpunch = myskin.GetStyle("rightpunch");
        leftuppercut = myskin.GetStyle("leftuppercut");
        block = myskin.GetStyle("block");
    }

    // Update is called once per frame
    void Update()
    {


        if (Input.touchCount > 0)
        {
            for (int i = 0; i < Input.touchCount; i++)
            {


                Touch touch = Input.touches[0];
                if (Input.GetTouch(i).phase == TouchPhase.Began && GetComponent<GUITexture>().HitTest(touch.position))
                {
                }
            }
        }
    }
    void OnGUI()
    {
        GUI.skin = myskin;
        if (pause.isPaused == false)
        {

            GUI.DrawTexture(new Rect(0f, 0f, 100f, 100f), btnTexture);

            // x and y are set by dividing by a float. At 1000 by 600 this button sits at about
            // (934, 472), so its 62-pixel width ends near the right edge.
            if (GUI.Button(new Rect(Screen.width / 1.07f, Screen.height / 1.27f, Screen.width / 16, Screen.height / 10), string.Empty, rightuppercut))
            {
                 gameObject.SendMessage("Attack", "uppercutright");
           }

            if (GUI.Button(new Rect(Screen.width / 1.285f, Screen.height / 1.27f, Screen.width / 16, Screen.height / 10), string.Empty, leftuppercut))
            {
           gameObject.SendMessage("Attack", "uppercutleft");
            }

            if (GUI.Button(new Rect(Screen.width / 1.17f, Screen.height / 1.5f, Screen.width / 16, Screen.height / 10), string.Empty, leftpunch))
            {
           gameObject.SendMessage("Attack", "jab");
            }

            if (GUI.Button(new Rect(Screen.width / 1.17f, Screen.height / 1.11f, Screen.width / 16, Screen.height / 10), string.Empty, rightpunch))
            {
         gameObject.SendMessage("Attack", "cross");
            }
            //  Defend
            if (GUI.RepeatButton(new Rect(Screen.width / 1.18f, Screen.height / 1.29f, Screen.width / 13, Screen.height / 8), string.Empty, block))
            {
                // RepeatButton is true on every GUI pass while held. OnGUI runs several times per
                // frame, so "Covered" is sent repeatedly, and "Uncovered" is sent on every pass
                // where the button is not held, including passes with no input at all.
                gameObject.SendMessage("Covered");
            }
            else
                gameObject.SendMessage("Uncovered");
            
        }
    }
}
