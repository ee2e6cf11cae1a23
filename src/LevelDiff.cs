using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelDiff : MonoBehaviour
{
    //naming the scores to put HighScores on the button
    public Text Easy;
    public Text Medium;
    public Text Hard;

    private int EasyScore;
    private int MediumScore;
    private int HardScore;
    // Start is called before the first frame update
    void Start()
    {
        //setting the score
        EasyScore = PlayerPrefs.GetInt("HighScoreEasy");
        MediumScore = PlayerPrefs.GetInt("HighScoreMedium");
        HardScore = PlayerPrefs.GetInt("HighScoreHard");

        //printing the score
        Easy.text = "Easy HighScore: " + EasyScore.ToString();
        Medium.text = "Medium HighScore: " + MediumScore.ToString();
        Hard.text = "Hard HighScore: " + HardScore.ToString();


    }

    // Update is called once per frame
    void Update()
    {

    }

    //assinging each button a difficulty
    //the difficulties effect the Random X position and positions in between
    //difference of rand x and rand y gap score and speed require higher and 
    /// higher skill and higher navigation of the blocks in order to leave the game
    public void EasyLevel()
    {
        //These differences are planned and changed each difficulty
        //i did not set up balance well and therefore each level get's extremely hard compared to the 
        //previous, there is some balance between level one and two but level three is possiable just not realistic
        PlayGame.DiffNum = 1;

        // DiffNum is static, so it survives loading SelectPlayer and is read later by blockMaker,
        // Red and the platforms.
        SceneManager.LoadScene("SelectPlayer");
    }

    /// <summary>
    /// Medium sets DiffNum 2, which gives the middle platform spacing and the Speed2 force in Red.
    /// </summary>
    public void MediumLevel()
    {
        PlayGame.DiffNum = 2;

        SceneManager.LoadScene("SelectPlayer");
    }

    /// <summary>
    /// Hard sets DiffNum 3, which gives the tightest platform spacing and the force that keeps
    /// rising in Red.
    /// </summary>
    public void HardLevel()
    {
        PlayGame.DiffNum = 3;

        SceneManager.LoadScene("SelectPlayer");
    }

}
