/*
 * Draws a full-screen car-select menu on every GUI pass. Arrow buttons step the static playercount
 * between 0 and 3. For that index, a row of colour swatches puts a matching material on that car's
 * renderer and stores the swatch's position in a static colour field. Only the car for the current
 * index is left active. Because these fields are static, they survive the scene load started by
 * the play button, and carselector reads playercount in its Start to pick which player object to
 * instantiate.
 */
using UnityEngine;
public class CarSelection1 : MonoBehaviour {

    //public vars
    public Texture rightarrow = null;
    public Texture leftarrow = null;
    public Texture noleft = null;
    public Texture noright = null;
    public Texture back = null;
    public Texture play = null;
    public Texture Background = null;
    public Texture black = null;
    /// <summary>
    /// Swatch images; each row draws a subset of them, in its own order.
    /// </summary>
    public Texture blue = null;
    public Texture green = null;
    public Texture orange = null;
    public Texture red = null;
    public Texture yellow = null;
    public Texture violet = null;
    public Texture white = null;
    public Texture pink = null;

    /// <summary>
    /// Cars shown one at a time; the switch at the end of OnGUI keeps only the car matching
    /// playercount active.
    /// </summary>
    public GameObject car1;
    public GameObject car2;
    public GameObject car3;
    public GameObject car4;
    GameObject car5;
    /// <summary>
    /// Materials grouped per car; a swatch only ever assigns a material from the group of the car
    /// its row belongs to.
    /// </summary>
    public Material car1black;
    public Material car1blue;
    public Material car1green;
    public Material car1orange;
    public Material car1red;
    public Material car1yellow;
    public Material car2black;
    public Material car2blue;
    public Material car2green;
    public Material car2orange;
    public Material car2red;
    public Material car2violet;
    public Material car3blue;
    public Material car3green;
    public Material car3pink;
    public Material car3white;
    public Material car4black;
    public Material car4blue;
    public Material car4green;
    public Material car4orange;
    public Material car4red;
    public Material car4violet;
    public Material car4yellow;

    /// <summary>
    /// Each colour value is the swatch's position in its row, not a shared colour code. For
    /// example, 5 means yellow for car1 but violet for car2, and car3 uses only 0 to 3, with 0
    /// meaning white.
    /// </summary>
    public static int car1color;
    /// <summary>
    /// Index of the car being shown and edited. It is static, so it keeps its value across scene
    /// loads.
    /// </summary>
    public static int playercount;
    public static int car2color;
    public static int car3color = 0;
    public static int car4color;

    /// <summary>
    /// Use this for initialization
    /// </summary>
    void Start()
    {
    }

    /// <summary>
    /// Update is called once per frame
    /// </summary>
    void Update()
    {

    }

    void OnGUI()
    {
        // Drawn first so that every button drawn after it appears on top.
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), Background);

        // Clamped before use so that the arrow, swatch and switch branches below, which handle
        // only 0 to 3, always find a matching case.
        if (playercount < 0)
        {
            playercount = 0;
        }
        if (playercount > 3)
        {
            playercount = 3;
        }

        #region arrows function

        //arrows function
        if (playercount == 0)
        {
            // At index 0, the button's result is ignored, so clicking the greyed arrow does
            // nothing. It is also a different size (width/12 by height/8) from the live arrow. The
            // x value uses integer division: at width 1000 it is 500 - 250 - 200 = 50.
            GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4 - Screen.width / 5, Screen.height / 4 + Screen.height / 6, Screen.width / 12, Screen.height / 8), noleft, GUIStyle.none);

        }
        else
            if (GUI.Button(new Rect(Screen.width / 2 - Screen.width / 4 - Screen.width / 5, Screen.height / 4 + Screen.height / 6, Screen.width / 8, Screen.height / 10), leftarrow, GUIStyle.none) && playercount > 0)
            {
                // The arrow is only live when playercount is above 0, so this cannot go below 0.
                playercount--;
            }

        // At index 3, the right arrow is drawn but its click is ignored, which keeps the index
        // from passing 3.
        if (playercount == 3)
        {
            GUI.Button(new Rect(Screen.width / 2 + Screen.width / 4 + Screen.width / 12, Screen.height / 4 + Screen.height / 6, Screen.width / 12, Screen.height / 8), noright, GUIStyle.none);
        }
        else
            if (GUI.Button(new Rect(Screen.width / 2 + Screen.width / 4 + Screen.width / 7, Screen.height / 4 + Screen.height / 6, Screen.width / 8, Screen.height / 10), rightarrow, GUIStyle.none) && playercount < 4)
            {
                playercount++;
            }
          
        //back and play button
        if (GUI.Button(new Rect(Screen.width / 20, Screen.height / 1.2f, Screen.width / 6, Screen.height / 10), back, GUIStyle.none))
        {
            // Scene loads do not reset the static fields, so the chosen index and colours are kept
            // on return.
            Application.LoadLevel("mainmenu");
        }
        if (GUI.Button(new Rect(Screen.width / 1.4f, Screen.height / 1.2f, Screen.width / 4, Screen.height / 10), play, GUIStyle.none))
        {
            // Loads the scene where carselector instantiates the player for the current
            // playercount.
            Application.LoadLevel("scene");
        }
        #endregion

        #region CarSetSkin
        //button
        float objsizex = Screen.width / 16;
        // Screen.width and Screen.height are ints, so each division truncates before the result
        // becomes a float. At width 1000, objsizex is 62, not 62.5.
        float objsizey = Screen.height / 10;
        // Start x of the first swatch. At width 1000 it is 500 - 250 - 200 - 10 + 200 = 240. The
        // other five swatches sit at 325, 408, 491, 575 and 657, about 83 to 85 apart, with each
        // swatch 62 wide.
        float orgx = Screen.width / 2 - Screen.width / 4 - Screen.width / 5 - Screen.width / 100 + Screen.width / 5;
        float orgy = Screen.height / 12;


        //stage 1
        if (playercount == 0)
        {
            //row 1
            if (GUI.Button(new Rect(orgx, orgy, objsizex, objsizey), black, GUIStyle.none))
            {
                // GUI.Button returns true only in the pass that completes a click. The material
                // then changes at once on the visible car, and the index is recorded for later
                // scenes.
                car1.GetComponent<Renderer>().material = car1black;
                car1color = 0;
            }

            if (GUI.Button(new Rect(Screen.width / 8 + Screen.width / 5, orgy, objsizex, objsizey), blue, GUIStyle.none))
            {
                car1.GetComponent<Renderer>().material = car1blue;
                car1color = 1;
            }

            if (GUI.Button(new Rect(Screen.width / 8 + Screen.width / 12 + Screen.width / 5, orgy, objsizex, objsizey), green, GUIStyle.none))
            {
                car1.GetComponent<Renderer>().material = car1green;
                car1color = 2;
            }

            if (GUI.Button(new Rect(Screen.width / 4 + Screen.width / 24 + Screen.width / 5, orgy, objsizex, objsizey), orange, GUIStyle.none))
            {
                car1.GetComponent<Renderer>().material = car1orange;
                car1color = 3;
            }

            if (GUI.Button(new Rect(Screen.width / 4 + Screen.width / 8 + Screen.width / 5, orgy, objsizex, objsizey), red, GUIStyle.none))
            {
                car1.GetComponent<Renderer>().material = car1red;
                car1color = 4;
            }

            if (GUI.Button(new Rect(Screen.width / 4 + Screen.width / 6 + Screen.width / 24 + Screen.width / 5, orgy, objsizex, objsizey), yellow, GUIStyle.none))
            {
                car1.GetComponent<Renderer>().material = car1yellow;
                car1color = 5;
            }
        }
       
        //stage 2
        else if (playercount == 1)
        {
            //row 2
            if (GUI.Button(new Rect(orgx, orgy, objsizex, objsizey), black, GUIStyle.none))
            {
                // Same layout as row 1, but car2's sixth swatch is violet instead of yellow.
                car2.GetComponent<Renderer>().material = car2black;
                car2color = 0;
            }

            if (GUI.Button(new Rect(Screen.width / 8 + Screen.width / 5, orgy, objsizex, objsizey), blue, GUIStyle.none))
            {
                car2.GetComponent<Renderer>().material = car2blue;
                car2color = 1;
            }

            if (GUI.Button(new Rect(Screen.width / 8 + Screen.width / 12 + Screen.width / 5, orgy, objsizex, objsizey), green, GUIStyle.none))
            {
                car2.GetComponent<Renderer>().material = car2green;
                car2color = 2;
            }

            if (GUI.Button(new Rect(Screen.width / 4 + Screen.width / 24 + Screen.width / 5, orgy, objsizex, objsizey), orange, GUIStyle.none))
            {
                car2.GetComponent<Renderer>().material = car2orange;
                car2color = 3;
            }

            if (GUI.Button(new Rect(Screen.width / 4 + Screen.width / 8 + Screen.width / 5, orgy, objsizex, objsizey), red, GUIStyle.none))
            {
                car2.GetComponent<Renderer>().material = car2red;
                car2color = 4;
            }

            if (GUI.Button(new Rect(Screen.width / 4 + Screen.width / 6 + Screen.width / 24 + Screen.width / 5, orgy, objsizex, objsizey), violet, GUIStyle.none))
            {
                car2.GetComponent<Renderer>().material = car2violet;
                car2color = 5;
            }
        }
        //stage 3
        else if (playercount == 2)
        {
            //row 3
            if (GUI.Button(new Rect(Screen.width / 4 + Screen.width / 24, orgy, objsizex, objsizey), white, GUIStyle.none))
            {
                // This row uses its own x positions without the width/5 offset. At width 1000, the
                // four swatches sit at 291, 375, 457 and 541.
                car3.GetComponent<Renderer>().material = car3white;
                car3color = 0;
            }

            if (GUI.Button(new Rect(Screen.width / 8 + Screen.width / 4, orgy, objsizex, objsizey), blue, GUIStyle.none))
            {
                car3.GetComponent<Renderer>().material = car3blue;
                car3color = 1;
            }

            if (GUI.Button(new Rect(Screen.width / 6 + Screen.width / 6 + Screen.width / 8, orgy, objsizex, objsizey), green, GUIStyle.none)) 
            {
                car3.GetComponent<Renderer>().material = car3green;
                car3color = 2;
            }

            if (GUI.Button(new Rect(Screen.width / 4 + Screen.width / 6 + Screen.width / 8, orgy, objsizex, objsizey), pink, GUIStyle.none))
            {
                car3.GetComponent<Renderer>().material = car3pink;
                car3color = 3;
            }
        }
        //stage 4
        else if (playercount == 3)
        {
            //row 4
            if (GUI.Button(new Rect(orgx, orgy, objsizex, objsizey), black, GUIStyle.none))
            {
                // Same first six swatches as row 1. A seventh is added below.
                car4.GetComponent<Renderer>().material = car4black;
                car4color = 0;
            }

            if (GUI.Button(new Rect(Screen.width / 8 + Screen.width / 5, orgy, objsizex, objsizey), blue, GUIStyle.none))
            {
                car4.GetComponent<Renderer>().material = car4blue;
                car4color = 1;
            }

            if (GUI.Button(new Rect(Screen.width / 8 + Screen.width / 12 + Screen.width / 5, orgy, objsizex, objsizey), green, GUIStyle.none))
            {
                car4.GetComponent<Renderer>().material = car4green;
                car4color = 2;
            }

            if (GUI.Button(new Rect(Screen.width / 4 + Screen.width / 24 + Screen.width / 5, orgy, objsizex, objsizey), orange, GUIStyle.none))
            {
                car4.GetComponent<Renderer>().material = car4orange;
                car4color = 3;
            }

            if (GUI.Button(new Rect(Screen.width / 4 + Screen.width / 8 + Screen.width / 5, orgy, objsizex, objsizey), red, GUIStyle.none))
            {
                car4.GetComponent<Renderer>().material = car4red;
                car4color = 4;
            }

            if (GUI.Button(new Rect(Screen.width / 4 + Screen.width / 6 + Screen.width / 24 + Screen.width / 5, orgy, objsizex, objsizey), yellow, GUIStyle.none))
            {
                car4.GetComponent<Renderer>().material = car4yellow;
                car4color = 5;
            }

            // The extra swatch sits one width/12 step past the sixth: at width 1000, 657 + 83 =
            // 740. Only car4 has a colour value of 6.
            if (GUI.Button(new Rect(Screen.width / 4 + Screen.width / 6 + Screen.width / 24 + Screen.width / 5 + Screen.width / 12, orgy, objsizex, objsizey), violet, GUIStyle.none))
            {
                car4.GetComponent<Renderer>().material = car4violet;
                car4color = 6;
            }
        }
        #endregion

        #region createobjects
        // Runs on every OnGUI call after the arrows, so a click that changes playercount shows the
        // new car in the same pass.
        switch (playercount)
        {
            case 0:
                car1.SetActive(true);
                car2.SetActive(false);
                car3.SetActive(false);
                car4.SetActive(false);
                break;
            case 1:
                car1.SetActive(false);
                car2.SetActive(true);
                car3.SetActive(false);
                car4.SetActive(false);
                break;
            case 2:
                car1.SetActive(false);
                car2.SetActive(false);
                car3.SetActive(true);
                car4.SetActive(false);
                break;
            case 3:
                car1.SetActive(false);
                car2.SetActive(false);
                car3.SetActive(false);
                car4.SetActive(true);
                break;
        }
        #endregion



    }
}
