using UnityEngine;

/// <summary>
/// The main menu and credits are two full-screen windows. The flags ismainmenu and iscredits are
/// switched so that exactly one is shown at a time.
/// </summary>
public class mainmenu : MonoBehaviour {

    /// <summary>
    /// Reference to the mainmenu GUI Skin containing the different styles for the atributes
    /// </summary>
    public GUISkin mainmenu1;

    /// <summary>
    /// private atributes
    /// </summary>
    private GUIStyle fight;
    private GUIStyle help;
    private GUIStyle credits;
    private GUIStyle exit;
    private GUIStyle back;
    private GUIStyle creditstex;
    private bool iscredits;
    private bool ismainmenu = true;


    /// <summary>
    /// Use this for initialization
    /// </summary>
   
    void Start () {
        // Resets timeScale, because a paused game can return here with time stopped.
        Time.timeScale = 1f;
        fight = mainmenu1.GetStyle("fight");
        help = mainmenu1.GetStyle("help");
        credits = mainmenu1.GetStyle("credits");
        exit = mainmenu1.GetStyle("exit");
        creditstex = mainmenu1.GetStyle("creditstex");
        back = mainmenu1.GetStyle("back");
        
    }


    /// <summary>
    /// Update is called once per frame
    /// </summary>
    void Update () {
       
    }
    void OnEnable()
    {
        
    }

    /// <summary>
    /// Called from the main thread
    /// </summary>
    void OnGUI()
    {
        Rect windowRect = new Rect(0, 0, Screen.width, Screen.height);
        if (ismainmenu)
            windowRect = GUI.Window(0, windowRect, DoMyWindow, string.Empty, null);

        Rect creditRect = new Rect(0, 0, Screen.width, Screen.height);
        if (iscredits)
            creditRect = GUI.Window(1, creditRect, DoCredit, string.Empty, creditstex);
    }

    /// <summary>
    /// Draws the content of the credits window
    /// </summary>
    void DoCredit(int windowID)
    {
        if (GUI.Button(new Rect(Screen.width / 1.225f, Screen.height / 1.24f, Screen.width / 6, Screen.height / 10), string.Empty, back))
        {
            // Setting the flags back takes effect on the next OnGUI call.
            ismainmenu = true;
            iscredits = false;
        }
  
    }

    /// <summary>
    /// Draws thecontent of the main mnu window
    /// </summary>
    void DoMyWindow(int windowID)
    {
        if (GUI.Button(new Rect(Screen.width / 20, Screen.height / 2.45f, Screen.width / 4, Screen.height / 12), string.Empty, fight))
        {
            // The level names must match scenes in the build settings, or the load fails.
            Application.LoadLevel("playerselection");
        }
        if (GUI.Button(new Rect(Screen.width / 20, Screen.height / 1.9f, Screen.width / 4, Screen.height / 12), string.Empty, help))
        {
            Application.LoadLevel("intro");
        }
        if (GUI.Button(new Rect(Screen.width / 20, Screen.height / 1.55f, Screen.width / 4, Screen.height / 12), string.Empty, credits))
        {
            ismainmenu = false;
            iscredits = true;
        }
        if (GUI.Button(new Rect(Screen.width / 20, Screen.height / 1.30f, Screen.width / 4, Screen.height / 12), string.Empty, exit))
        {
            // Application.Quit has no effect in the editor, and the print after it only logs.
            Application.Quit();
            print("Got a click in window with color " + GUI.color);
        }
        
    }

}
