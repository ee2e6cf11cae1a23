using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class OverScript : MonoBehaviour
{
    public Text Score;
    public int S;
    public int test;
    public int test1;
    // Start is called before the first frame update
    void Start()
    {
        //getting the score of the scene preivous
        S = Red.Score;

        //printing the score
        Score.text = "Your Score is :" + S.ToString();
    }



    //loads main game
    public void nextScene1()
    {
        SceneManager.LoadScene("MainGame");
    }


    //loads home screen
    public void Menu1()
    {

        // This is lost right away because loading the scene destroys this object.
        test1++;
        SceneManager.LoadScene("play");
    }


}
