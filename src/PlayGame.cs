using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PlayGame : MonoBehaviour
{
    //used to set highscore
    private int score;
    // takes player info from the class to the next scene
    public static int PlayerInfo;
    // used to create the bounce
    public static bool test;
    // used to decide different block movments, platforms, score, etc
    public static int DiffNum;
    //set both soundeffects and backsounds to change mid game
    //They become on or off they can't be both on or off at the same time
    public static bool sound;
    //done the same for backsound
    public Toggle SoundButton;
    public Toggle SoundEffectsButton;
    // different soundeffects based on the different objects in the game
    public static bool SoundEffects;
    public AudioSource BackSound;
   
 

    // Start is called before the first frame update
    void Start()
    {
        //Changes the Orientation to landscapeLeft
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        //setting the highscore changes based on level
        score = PlayerPrefs.GetInt("HighScore");
        // used to create the bounce with the ball i sunk alot of money
        // into the ball objects if graphic desing and modeling comes into play 
        test = false;
        
        // The toggles start from the static flags, which are false on a fresh launch, so sound
        // starts off until it is switched on.
        SoundEffectsButton.isOn = SoundEffects;
        SoundButton.isOn = sound;
        // BackSound starts playing here even when muted; Update then sets mute each frame from the
        // toggle.
        BackSound.Play();

    }



    // Update is called once per frame
    void Update()
    {
        //PLayer settings script sussed out
        if (SoundButton.isOn)
        {
            sound = true;

        } else
        {
            sound = false;
        }


        if (SoundEffectsButton.isOn)
        {
            SoundEffects = true;

        } else
        {
            SoundEffects = false;
        }

        if(sound)
        {
            BackSound.mute = false;
        } else
        {
            BackSound.mute = true;
        }
    }


    //button for play game
    public void nextScene()
    {
        // Playing goes through DiffLevel, where LevelDiff sets DiffNum and then opens
        // SelectPlayer.
        SceneManager.LoadScene("DiffLevel");
    }
    //button for Instructions
    public void Intruct()
    {
        // The instructions run is always Easy with ball 1. test = true tells Red to show the hint
        // texts.
        PlayerInfo = 1;
        test = true;
        DiffNum = 1;
        SceneManager.LoadScene("MainGame");
    }
}
