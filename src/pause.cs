using UnityEngine;

/// <summary>
/// Pauses the fight. combat hides its buttons while isPaused is true, and the main menu button
/// leaves time stopped, because mainmenu resets Time.timeScale in its Start.
/// </summary>
public class pause : MonoBehaviour {

    /// <summary>
    /// Reference to the pause GUI Skin containing the styles "pause" and "mainmenu"
    /// </summary>
    public GUISkin pauseskin;
    public static bool isPaused;
    private GUIStyle pausebutton;
    private GUIStyle mainmenu;

    // Use this for initialization
    void Start () {
        // Static, so a fight left through the pause menu would otherwise start paused.
        isPaused = false;
        pausebutton = pauseskin.GetStyle("pause");
        mainmenu = pauseskin.GetStyle("mainmenu");
    }

    void OnGUI()
    {
        if (GUI.Button(new Rect(Screen.width / 2.2f, Screen.height / 50, Screen.width / 11, Screen.height / 10), string.Empty, pausebutton))
        {
            isPaused = !isPaused;
            Time.timeScale = isPaused ? 0f : 1f;
        }
        if (isPaused && GUI.Button(new Rect(Screen.width / 2.5f, Screen.height / 2.4f, Screen.width / 5, Screen.height / 10), string.Empty, mainmenu))
        {
            Application.LoadLevel("mainmenu");
        }
    }
}
