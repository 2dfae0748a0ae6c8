using UnityEngine;

/// <summary>
/// Spawns the prefab for the character chosen on the selection screen.
/// </summary>
public class carselector : MonoBehaviour 
{
    public GameObject player1;
    public GameObject player2;
    public GameObject player3;
    public GameObject player4;
    public GameObject carcheck;
	
    public int playernumber; //receives the playernumber from CarSelection1 class

	// Use this for initialization
	void Start () 
    {
        // If no selection was ever made, the static defaults to 0, so player1 is spawned. Values
        // outside 0..3 spawn nothing.
        playernumber = CarSelection1.playercount;
        if (playernumber == 0)
        {
            Instantiate(player1);
        }
        else if(playernumber == 1)
        {
            Instantiate(player2);
        }
        else if (playernumber == 2)
        {
            Instantiate(player3);
        }
        else if (playernumber == 3)
        {
            Instantiate(player4);
        }
        

	}
	
	// Update is called once per frame
	void Update () 
    {
        
	
	}
	
}
