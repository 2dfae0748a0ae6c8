/*
 * Builds a colour picker screen through Unity's immediate-mode GUI. Each OnGUI pass draws a
 * full-screen background, keeps the static index playercount within 0 to 3, and uses arrow buttons
 * to step it. An invisible button then paints the player with the material for the current index.
 * Separate buttons load the "mainmenu" or "scene" scene.
 */
using UnityEngine;

public class CarSelection : MonoBehaviour 
{
	public Texture rightarrow;
	public Texture leftarrow;
	public Texture noleft;
	public Texture noright;
	public Texture back;
	public Texture play;
	public Texture Background;
	public GameObject player;
	
	public Material playerblue;
	public Material playergreen;
	public Material playerred;
	public Material playeryellow;
	
	/// <summary>
	/// Static, so every instance shares this value and it stays set across scene loads. It maps 0
	/// to yellow, 1 to blue, 2 to green and 3 to red.
	/// </summary>
	public static int playercount;
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	void OnGUI()
	{
		
		
		// This is drawn first so that every later button renders on top of it.
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),Background);
		
		// Any value written into the static field is pulled back into 0 to 3 before it picks an
		// arrow or a material.
		if(playercount < 0)
		{
			playercount = 0;
		}
		
		if(playercount > 3)
		{
			playercount = 3;
		}
		
		// At index 0 the left arrow is drawn with the noleft texture and its click is ignored, so
		// the index cannot drop below 0.
		if(playercount == 0)
		{
			GUI.Button(new Rect(Screen.width/2 - Screen.width/4 - Screen.width/5, Screen.height/4 + Screen.height/6,Screen.width/12,Screen.height/8),noleft,GUIStyle.none);
		}
		
		else if((GUI.Button(new Rect(Screen.width/2 - Screen.width/4 - Screen.width/5, Screen.height/4 + Screen.height/6,Screen.width/8,Screen.height/10),leftarrow,GUIStyle.none)) && playercount > 0)
		{
			playercount--;
		}
		
		// At index 3 the right arrow is drawn with the noright texture and does nothing. For
		// example, clicking right at index 2 gives 3, and the next pass shows noright.
		if(playercount == 3)
		{
			GUI.Button(new Rect(Screen.width/2 + Screen.width/4 + Screen.width/12, Screen.height/4 + Screen.height/6,Screen.width/12,Screen.height/8),noright,GUIStyle.none);
		}
		
		else if(GUI.Button (new Rect((Screen.width/1.09f), Screen.height/4 + Screen.height/6,Screen.width/8,Screen.height/10),rightarrow,GUIStyle.none) && playercount < 4)
		{
			 playercount++;
		}

		if(GUI.Button( new Rect(Screen.width/20, Screen.height/1.2f,Screen.width/6,Screen.height/10),back,GUIStyle.none) == true)
		{
			Application.LoadLevel("mainmenu");
		}
		
		if(GUI.Button( new Rect(Screen.width/1.2f, Screen.height/1.2f,Screen.width/4,Screen.height/12),play,GUIStyle.none) == true)
		{
			Application.LoadLevel("scene");
		}
		
			// All four branches use the same rectangle with an empty label and no style, so there
			// is one invisible hotspot whose material depends on the index. The player must have a
			// Renderer component, or the assignment throws.
			if(playercount == 0)
			{
				if(GUI.Button(new Rect((Screen.width/2 - Screen.width/4 - Screen.width/5)-Screen.width/100 + Screen.width/5, Screen.height/12, Screen.width/16, Screen.height/10), "", GUIStyle.none))
				{
					player.GetComponent<Renderer>().material = playeryellow;
				}
			}
			
			else if(playercount == 1)
			{
				if(GUI.Button(new Rect((Screen.width/2 - Screen.width/4 - Screen.width/5)-Screen.width/100 + Screen.width/5, Screen.height/12, Screen.width/16, Screen.height/10), "", GUIStyle.none))
				{
					player.GetComponent<Renderer>().material = playerblue;
				}
			}
			
			else if(playercount == 2)
			{
				if(GUI.Button(new Rect((Screen.width/2 - Screen.width/4 - Screen.width/5)-Screen.width/100 + Screen.width/5, Screen.height/12, Screen.width/16, Screen.height/10), "", GUIStyle.none))
				{
					player.GetComponent<Renderer>().material = playergreen;
				}
			}
			
			else if(playercount == 3)
			{
				if(GUI.Button( new Rect((Screen.width/2 - Screen.width/4 - Screen.width/5)-Screen.width/100 + Screen.width/5, Screen.height/12,Screen.width/16,Screen.height/10), "", GUIStyle.none))
				{
					player.GetComponent<Renderer>().material = playerred;
				}
			}
	}
}
