/*
 * Shows a help screen: a text panel, a back button that loads "mainmenu", and labelled move
 * buttons. Each move button cross-fades this object's Animation component to the named clip over
 * 0.1 seconds. A held block button sends "Covered" or "Uncovered" to this object. Styles are read
 * from helpbutton by name in Start. Time.timeScale is set to 1 in Update and on every OnGUI pass,
 * so animations run at normal speed even if an earlier scene left time stopped.
 */
using UnityEngine;

public class help : MonoBehaviour {

    /// <summary>
    /// Reference to the help GUI Skin containing the different styles for the atributes
    /// </summary>
    public GUISkin helpbutton;

    /// <summary>
    /// private atributes
    /// </summary>
    private GUIStyle rightuppercut;
    private GUIStyle leftuppercut;
    private GUIStyle jab;
    private GUIStyle cross;
    private GUIStyle block;
    private GUIStyle back;
    private GUIStyle texture;

    /// <summary>
    /// Use this for initialization
    /// </summary>
	void Start () {
        // Each name must match a custom style in the helpbutton skin.
        rightuppercut = helpbutton.GetStyle("rightuppercut");
        leftuppercut = helpbutton.GetStyle("leftuppercut");
        jab = helpbutton.GetStyle("jab");
        cross = helpbutton.GetStyle("cross");
        block = helpbutton.GetStyle("block");
        back = helpbutton.GetStyle("back");
        texture = helpbutton.GetStyle("texture");
    }

    /// <summary>
    /// Update is called once per frame
    /// </summary>
    void Update () {
        // timeScale is global and is not reset by a scene load, so this undoes a stopped or slowed
        // value left over from another scene.
        Time.timeScale = 1;
    }

    void OnEnable()
    {

    }


    void OnGUI()
    {
        // An empty label, used only to draw the "texture" style's background as the help panel.
        GUI.Label(new Rect(10, 10, Screen.width / 2, Screen.height / 1.04f), string.Empty, texture);

        if (GUI.Button(new Rect(Screen.width / 1.32f, Screen.height / 1.2f, Screen.width / 5, Screen.height / 10), string.Empty, back))
        {
            Application.LoadLevel("mainmenu");
        }
        if (GUI.Button(new Rect(Screen.width / 20, Screen.height / 3, Screen.width / 16, Screen.height / 10), "RIGHTUPPERCUT", rightuppercut))
        {
            // The clip name must match a clip on this object's Animation component. 0.1 is the
            // fade length in seconds.
            GetComponent<Animation>().CrossFade("uppercutright", 0.1f);
        }
        if (GUI.Button(new Rect(Screen.width / 20, Screen.height / 2.30f, Screen.width / 16, Screen.height / 10), "LEFTUPPERCUT", leftuppercut))
        {
            GetComponent<Animation>().CrossFade("uppercutleft", 0.1f);
        }
        if (GUI.Button(new Rect(Screen.width / 20, Screen.height / 1.85f, Screen.width / 16, Screen.height / 10), "JAB", jab))
        {
            GetComponent<Animation>().CrossFade("jab", 0.1f);
        }
        if (GUI.Button(new Rect(Screen.width / 20, Screen.height / 1.565f, Screen.width / 16, Screen.height / 10), "CROSS", cross))
        {
            GetComponent<Animation>().CrossFade("cross", 0.1f);
        }
        // RepeatButton is true on each pass while held, so one of the two messages is sent on
        // every OnGUI call.
        if (GUI.RepeatButton(new Rect(Screen.width / 20, Screen.height / 1.35f, Screen.width / 16, Screen.height / 10), "BLOCK", block))
        {
            gameObject.SendMessage("Covered");
            Time.timeScale = 1;
        }
        else
        {
            gameObject.SendMessage("Uncovered");
            Time.timeScale = 1;
        }
    }
}
