using UnityEngine;

public class Player_Script : MonoBehaviour
{
    // different players objects 
    // the player balls naming convention is in order
    private int PlayerInfo;
    public GameObject Player1;
    public GameObject Player2;
    public GameObject Player3;
    public GameObject Player4;
    public GameObject Player5;
    public GameObject Player6;
    // Start is called before the first frame update
    void Start()
    {
        //getting info from selectplayer
        PlayerInfo = PlayGame.PlayerInfo;

        // Values outside 1 to 6 spawn no ball. Each ball is moved up 5 and forward 1 after
        // spawning.
        if(PlayerInfo == 1)
        {
            //instantiating the object
            GameObject obj = Instantiate(Player1);
            obj.transform.Translate(0, 5, 1);
        }

        if (PlayerInfo == 2)
        {
            GameObject obj = Instantiate(Player2);
            obj.transform.Translate(0, 5, 1);

        }
        if (PlayerInfo == 3)
        {
            GameObject obj = Instantiate(Player3);
            obj.transform.Translate(0, 5, 1);
        }
        if (PlayerInfo == 4)
        {
            GameObject obj = Instantiate(Player4);
            obj.transform.Translate(0, 5, 1);
        }
        if (PlayerInfo == 5)
        {
            GameObject obj = Instantiate(Player5);
            obj.transform.Translate(0, 5, 1);
        }
        if (PlayerInfo == 6)
        {
            GameObject obj = Instantiate(Player6);
            obj.transform.Translate(0, 5, 1);
        }


    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
