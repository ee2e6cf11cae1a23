using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


//This script is the same as player_script and selectPlayer script
//it just detects what ball you click on and gets the info for the next scene
//and shows all the lks and the number of times you pressed on certain balls
// if this was updated after I knew git I would of changed all of the code to 
// one sceneManager script but unfortunately my h1 i made is to big to change
// This will make me change all of my scripts and by changing something big it will wreak havoc
// throughout the scene so thats why this doesnt have one script for all the players

public class Player1_Script : MonoBehaviour
{

    // Start is called before the first frame update

    private int ScoreEasy;
    private int ScoreMedium;
    private int ScoreHard;
    private int NumOfPlay;
    //how long to teleport
    public float time;
    //GUI for writing text
    public GUIStyle t;

    //buttons
    public Text B2;
    public Text B3;
    public Text B4;
    public Text B5;
    public Text B6;

    void Start()
    {
        
        // These thresholds must match the checks in the nextScene methods and in
        // Red.CharacterUnlock, or a ball shows as open but will not load.
        ScoreHard = PlayerPrefs.GetInt("HighScoreHard");
        ScoreMedium = PlayerPrefs.GetInt("HighScoreMedium");
        ScoreEasy = PlayerPrefs.GetInt("HighScoreEasy");
        NumOfPlay = PlayerPrefs.GetInt("NumOfPlay");

        if(ScoreHard < 500)
        {
            B4.text = "Locked";
        }
        if (ScoreMedium < 600)
        {
            B3.text = "Locked";
        }
        if (ScoreEasy < 1000)
        {
            B2.text = "Locked";
        }
        // Ball 6 needs 400 plays and ball 5 needs 200, so under 200 both are locked and from 200
        // to 399 only ball 6 is.
        if (NumOfPlay < 400)
        {
            B6.text = "Locked";
            if (NumOfPlay < 200)
            {
                B5.text = "Locked";
            }
        }







    }

    // Update is called once per frame
    void Update()
    {

       
    }
    //various buttons
    public void nextScene1()
    {
        
        // Ball 1 is always free to pick.
        PlayGame.PlayerInfo = 1;

        SceneManager.LoadScene("MainGame");
    }
    public void nextScene2()
    {
       
        // A locked button just does nothing; no message is shown.
        if (ScoreEasy >= 1000)
        {
            PlayGame.PlayerInfo = 2;
            SceneManager.LoadScene("MainGame");
        }
    }
    public void nextScene3()
    {
        
        if (ScoreMedium >= 600)
        {
            PlayGame.PlayerInfo = 3;
            SceneManager.LoadScene("MainGame");
        }
    }
    public void nextScene4()
    {

        if (ScoreHard >= 500)
        {
            PlayGame.PlayerInfo = 4;
            SceneManager.LoadScene("MainGame");
        }
    }


    public void nextScene5()
    {
        // NumOfPlay goes up by one each time the main game starts, in Red.Start.
        if(NumOfPlay >= 200)
        {
            PlayGame.PlayerInfo = 5;
            SceneManager.LoadScene("MainGame");
        }
    }


    public void nextScene6()
    {
        if (NumOfPlay >= 400)
        {
            PlayGame.PlayerInfo = 6;
            SceneManager.LoadScene("MainGame");
        }
    }







}
