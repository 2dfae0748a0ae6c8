using UnityEngine;

/// <summary>
/// Draws the logo texture in the upper-left area, sized to 40% of the screen.
/// </summary>
public class logo : MonoBehaviour {
    public Texture logo1;

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
     void OnGUI()
     {
         // Fractions of Screen keep the placement the same across resolutions.
         GUI.DrawTexture(new Rect(Screen.width / 20, Screen.height / 50, Screen.width / 2.5f, Screen.height / 2.5f), logo1);
     }
}
