using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Runtime.ConstrainedExecution;
using UnityEngine.Advertisements;

public class Red : MonoBehaviour
{

    // sounds I could play sound by collider and clicking the bost and slow buttons
    public AudioSource boostSound;
    public AudioSource slowSound;
    //this gameObject could be useful but i ended up not needing it 
    public GameObject playerball;

    //speed out of 10 is the max speed defult speed is 2
    public int speed;
    //I used test alot throughout this game well more like Sayajin
    //testing is the whole point of life and also my db's sake who needs a better name?
    //just kidding but really thats all im doing
    public int test;
    //Score that changes depending on the distance ball traveled
    public static int Score;
    //the Velocity and the positions of the players, position X
    //is what a derived my score from
    public Rigidbody2D rb;
    private int rotationSpeed;
    private int x;
    public float positionX;
    public float positiony;
    // The speed is going to increase every second, these are the variables 
    // and the invokeation to do it
    private double speedAmount;
    private int boost;
    //sets there for the all the scores and numbers that are live updated
    public Text textScore;
    public Text Back;
    public Text Front;
    //side one of the buttons for boost and slow
    private int NumB;
    private int NumS;
    //unfortunatly the btn_tips.text didnt work
    //so i had to do another button holder as a variale
    private int NumT;
//finally some highscores
    private int HighScoreEasy;
    private int HighScoreMedium;
    private int HighScoreHard;
    //just holds PlayerInfo to the scene
    private int PlayerInfo;
    //This is an easter egg of the way to the ball
    //in game numoftimesplayed / how many times you died 
    public int NumOfPLay;
    //This pop up advertisment is an add, not good for money
    // but i started it at the time and feel like i got to finish it
    private int AdNum;
    //i couldnt turn off the ball but you needed it for front ball renderer
    //this is how i made the target ball blank
    private Renderer rend;
    //it too much to write so i typed out u here
    private float ScoreU;
    //the actual balls look array
    public Material ball1;
    public Material ball2;
    public Material ball3;
    public Material ball4;
    public Material ball5;
    public Material ball6;
    //text prefabs for the instructions and the unlock messages
    public Text InstructLeft;
    public Text InstructRight;
    public Text InstructMid;
    //these flags are not realistic at all, too much time spent to realise these
    //took this long but originally i had this flag so that you are less likely to have
    // the same platform position thryoughout an entire game but most of the time that is 
    // what happens so I had to screen out the player being teleported for the instructions page,
    // IM SORRY I DidnT BUILD THIS PROPERLY !!!!!
    private bool flag;


        // these flags are also not planning be adding more speeds for more and more difficulties
        // but of course running out of time made me do this instead of better infra structure of the game
    private int Speed1;
    private int Speed2;
    //some shapes
    private Vector3 T1;
    private Vector3 T2;
    private Vector3 T3;
    //this is how im unlocking the new skin of the game
    private int check2;
    private int check3;
    private int check4;
    private int check5;
    private int check6;

    //sound i made two sound checks just for consinstency
    private bool ActiveSound;


    // Start is called before the first frame update
    void Start()
    {
        //this reading and printing of the highscore really made my game better
        //allowing them to compete against themselves
        ActiveSound = PlayGame.sound;


        //check for unlocking character
        {
            // main use 
            // defult is set to 1 but 
            check2 = 1;
            check3 = 1;
            check4 = 1;
            check5 = 1;
            check6 = 1;
            //retrieving data if all conditions are met
            check2 = PlayerPrefs.GetInt("check2");
            // PlayerPrefs.GetInt returns 0 for a missing key, so these reads always replace the 1
            // set just above.
            check3 = PlayerPrefs.GetInt("check3");
            check4 = PlayerPrefs.GetInt("check4");
            check5 = PlayerPrefs.GetInt("check5");
            check6 = PlayerPrefs.GetInt("check6");


        }



        //this is where the vector shapes go onto the Screens
        //I used Transform.translate to do some of these
       { 
            T1 = new Vector3(100, -100, 0);
            T2 = new Vector3(0, -100, 0);
            T3 = new Vector3(-100, -100, 0);
        }


        // this is for the easter egg, i really need to turn off the stop watch
        // thats what this whole thing is, its really animoying and not good

        NumOfPLay = PlayerPrefs.GetInt("NumOfPlay");
        // The play count is saved as soon as the run starts, before any result, so quitting early
        // still counts as a play.
        NumOfPLay++;
        PlayerPrefs.SetInt("NumOfPlay", NumOfPLay);


        //this is the pop up ad some of it i didn't even type or comment i simply
        // added what i needed and does not stick out as obtrusive as the ones i planned
        AdNum = PlayerPrefs.GetInt("AdNum");
        AdNum++;
        // AdNum goes up by one each run and is reset only after an ad is actually shown, so a
        // count past 5 left by a run with no ad ready still shows one.
        PlayerPrefs.SetInt("AdNum", AdNum);
        print(NumOfPLay);

        //these are just a bunch if variables that i required 
        test = 0;
        speed = 2;
        Speed1 = 2;
        Speed2 = 2;
        // Score is static, so it is cleared here; otherwise the last run's score would carry into
        // the new one.
        Score = 0;

        //this gets the rb velocity so i can add force
        rb = GetComponent<Rigidbody2D>();

        //sets up the boost for the buttons
        boost = 4;

        //this calls the increased speed method every 2 seconds
        InvokeRepeating("jumpNum", 0f, 2f);

        //defult boost and 
        NumS = 4;
        // Boost and Slow counts both start at 4 and move in opposite directions with each tap, so
        // their sum stays 8.
        NumB = 4;


        ScoreU = 0;
        //these are the highscore calls might be able to put it into on
        // but I had a lot of issues with trial and error with this
        // and setting up playerprefs variables because player prefs 
        // kept printing the same high score, this is like a stack
        if (PlayGame.DiffNum == 1)
        {
            // Only the current difficulty's high score is loaded. The other two stay 0, but they
            // are only compared under their own DiffNum.
            HighScoreEasy = PlayerPrefs.GetInt("HighScoreEasy");
        }
        if (PlayGame.DiffNum == 2)
        {
            HighScoreMedium = PlayerPrefs.GetInt("HighScoreMedium");
        }
        if (PlayGame.DiffNum == 3)
        {
            HighScoreHard = PlayerPrefs.GetInt("HighScoreHard");
        }




        //all this for the render is to change the Player ball to null or something so a blank
        rend = GetComponent<Renderer>();
        rend.enabled = true;


        //getting the info of the other scene
        PlayerInfo = PlayGame.PlayerInfo;


        //print the Instruction text if a certain boolean and transfrom is right
        //i mentioned these earlier
        if (PlayGame.test & positionX < 50)
        {
            //using flags and stuff
            //one that the character won't teleport the teleporting is in selectplayer
            flag = false;

            //i instantiate the prefabs i made in editor but i was going to get the btn_tips.text
            //to work and set it as a string list or something for a paraellel or serial computing
            //i could have printed the btn_tips.text over i message loop
            GameObject canvas = GameObject.Find("Canvas");
            Text t1 = Instantiate(InstructLeft, T1, Quaternion.identity);
            t1.transform.SetParent(canvas.transform, false);
            t1.text = "Tap the Left to slow down";
            Destroy(t1.gameObject, 10);


            Text t2 = Instantiate(InstructMid, T2, Quaternion.identity);
            t2.transform.SetParent(canvas.transform, false);
            t2.text = "Try to dodge the blocks and jump over the holes.";
            Destroy(t2.gameObject, 10);

            Text t3 = Instantiate(InstructRight, T3, Quaternion.identity);
            t3.transform.SetParent(canvas.transform, false);
            t3.text = "Tap the right for a speed boost";
            Destroy(t3.gameObject, 10);

        }



        //ball shape and ball render after loading the new scene
        if (PlayerInfo == 1)
        {
            rend.sharedMaterial = ball1;
        }
        if (PlayerInfo == 2)
        {
            rend.sharedMaterial = ball2;
        }
        if (PlayerInfo == 3)
        {
            rend.sharedMaterial = ball3;
        }
        if (PlayerInfo == 4)
        {
            rend.sharedMaterial = ball4;
        }
        if (PlayerInfo == 5)
        {
            rend.sharedMaterial = ball5;
        }
        if (PlayerInfo == 6)
        {
            rend.sharedMaterial = ball6;
        }


        //and last of all start

    }

    // Update is called once per frame
    void Update()
    {
        //block unlocking charcter
        //if score is x then player gets to play other character
        CharacterUnlock();


        //method for score in red scripts
        ScoreUpdate();
        //y and x changing to show player position on Screen
        positionX = transform.position.x;
        positiony = transform.position.y;

        //printing the score
        textScore.text = "Score: " + Score.ToString();
        Back.text = "Slow: " + NumS.ToString();
        Front.text = "Boost: " + NumB.ToString();


       {
            //if game stops then the load over game scene
            if(positiony < -1)
            {
                //pop up ad skip
                if(AdNum >= 5 & Advertisement.IsReady())
                {
                    AdNum = 0;
                    PlayerPrefs.SetInt("AdNum", AdNum);
                    Advertisement.Show();
                }
                SceneManager.LoadScene("Over");
            }
        }

        //more unrealistic hard coding
        float middle = Screen.width;
        middle /= 2;
        //tocuh in the middle fowarcast touch holder
        Touch touch = Input.touchCount > 0 ? Input.GetTouch(0) : default(Touch);
        //touch position
        float p;
        p = touch.position.x;

        //storing highscore with playerprefs
        if (Score > HighScoreEasy & PlayGame.DiffNum == 1)
        {
            HighScoreEasy = Score;
            PlayerPrefs.SetInt("HighScoreEasy", HighScoreEasy);
        }
        if (Score > HighScoreMedium & PlayGame.DiffNum == 2)
        {
            HighScoreMedium = Score;
            PlayerPrefs.SetInt("HighScoreMedium", HighScoreMedium);
        }
        if (Score > HighScoreHard & PlayGame.DiffNum == 3)
        {
            HighScoreHard = Score;
            PlayerPrefs.SetInt("HighScoreHard", HighScoreHard);
        }

        if( Input.touchCount == 1)
        {

              {
            // touch boost and slowdown on the right and left
            // this worked alot better and smoothly then my original
            // approch by using buttons
            // rb.adding force makes the ball roll with object collids

            if (p > middle & boost < 8 & Input.touchCount == 1 & touch.phase == TouchPhase.Began)
            {
                NumB--;
                // Boost adds one to the slow count and slow adds one to the boost count, so each
                // tap unlocks the opposite tap.
                NumS++;
                boost = boost + 1;
                rb.velocity = new Vector2(13, 1);
                if(PlayGame.SoundEffects)
                {
                    boostSound.Play();
                }



            }

            // A left-side tap needs boost above 0. It sets x velocity to -3 and keeps the current
            // y.
            if (p < middle & boost > 0 & Input.touchCount == 1 & touch.phase == TouchPhase.Began)
            {
                NumB++;
                NumS--;
                boost--;
                rb.velocity = new Vector2(-3, rb.velocity.y);
                if (PlayGame.SoundEffects)
                {
                    slowSound.Play();
                }

            }
            
        }
        

        
        }
    }


    public void FixedUpdate()
    {
        //These are starting differences that distruct an abismal experience
        //turns out some people still like it so that is fine
        if (PlayGame.DiffNum == 1)
        {



            // The force is pushed every physics step, and it grows over time because jumpNum
            // raises the speed fields.
            Vector3 force = new Vector3(Speed1, 0, 0);
            rb.AddForce(force);
        }
        if (PlayGame.DiffNum == 2)
        {


            Vector3 force = new Vector3(Speed2, 0, 0);
            rb.AddForce(force);
        }
        if (PlayGame.DiffNum == 3)
        {



            Vector3 force = new Vector3(speed, 0, 0);
            rb.AddForce(force);

        }
    }







    //At the speed of light this make the speed increase every 2 seconds
    //the speed amount of .5 is ever second
    public void jumpNum()
    {

        speedAmount += .5;
        if (Speed1 < 5)
        {
            // Going up by one every 2 seconds, Speed1 goes 3, 4, 5 and stops at 5; Speed2 goes up
            // to 8.
            Speed1 += 1;
        }
        if (Speed2 < 8)
        {
            Speed2++;
        }

        // speedAmount goes up by 0.5 per call, so it hits exactly 1 every second call, about every
        // 4 seconds. The <= 10 check lets speed reach 11.
        if (speedAmount == 1)
        {
            speedAmount = 0;
            if (speed <= 10)
            {


                speed++;
            }











        }
    }
    //collision skill issue

    private void OnTriggerEnter2D(Collider2D collision)
    {
        //pic ad
        if (AdNum >= 5 & Advertisement.IsReady())
        {
            AdNum = 0;
            PlayerPrefs.SetInt("AdNum", AdNum);
            Advertisement.Show();
        }
        //this is for player dies and teleports to the over scene
        //it was a task on the roadmap to add artistic deaths for the ball
        // and implementing one would of been too tough in the amount of time i had
        // I like when i break things to eventually fix them but it could break throughout the game so its
        // best i just play through the game simutaniously with the script change and scene change

        //also the reason i did not use a takedamage or a shaking script is because i would need to create
        // a new object in order to have comparing tags. but due to time it works just as well.
        SceneManager.LoadScene("Over");
    }
    //score update
    public void ScoreUpdate()
    {
        // Score only goes up and is the x position cut to an int, so x 12.9 gives 12. Moving
        // backward never lowers it.
        if (Score < transform.position.x)
        {

            ScoreU = transform.position.x;
            Score = (int)ScoreU;
        }

    }

    //more character unlocks but using players prefs it could only be one or the other
    public void CharacterUnlock()
    {
        check2 = PlayerPrefs.GetInt("check2");
        check3 = PlayerPrefs.GetInt("check3");
        check4 = PlayerPrefs.GetInt("check4");
        check5 = PlayerPrefs.GetInt("check5");
        check6 = PlayerPrefs.GetInt("check6");

        // Each message shows once: its flag is stored as 5 the first time its threshold is reached.
        if ( Score >= 1000 & PlayGame.DiffNum == 1 & check2 != 5)
        {
            PlayerPrefs.SetInt("check2", 5);
            GameObject canvas = GameObject.Find("Canvas");
            Text t2 = Instantiate(InstructMid, T2, Quaternion.identity);
            t2.transform.SetParent(canvas.transform, false);
            t2.text = "You Unlock A New Character!";
            t2.color = Color.red;

            Destroy(t2.gameObject, 10);
        }

        if (Score >= 600 & PlayGame.DiffNum == 2 & check3 != 5)
        {
            PlayerPrefs.SetInt("check3", 5);
            GameObject canvas1 = GameObject.Find("Canvas");
            Text t2 = Instantiate(InstructMid, T2, Quaternion.identity);
            t2.transform.SetParent(canvas1.transform, false);
            t2.text = "You Unlock A New Character!";
            t2.color = Color.red;
            Destroy(t2.gameObject, 10);
        }
        if (Score >= 500 & PlayGame.DiffNum == 3 & check4 != 5)
        {
            PlayerPrefs.SetInt("check4", 5);
            GameObject canvas2 = GameObject.Find("Canvas");
            Text t2 = Instantiate(InstructMid, T2, Quaternion.identity);
            t2.transform.SetParent(canvas2.transform, false);
            t2.text = "You Unlock A New Character!";
            t2.color = Color.red;

            Destroy(t2.gameObject, 10);
        }
        if (NumOfPLay == 200 & check5 != 5)
        {
            PlayerPrefs.SetInt("check5", 5);
            GameObject canvas2 = GameObject.Find("Canvas");
            Text t2 = Instantiate(InstructMid, T2, Quaternion.identity);
            t2.transform.SetParent(canvas2.transform, false);
            t2.text = "You Unlock A New Character";
            t2.color = Color.red;

            Destroy(t2.gameObject, 10);
        }
        if (NumOfPLay == 400 & check6 != 5)
        {
            PlayerPrefs.SetInt("check6", 5);
            GameObject canvas2 = GameObject.Find("Canvas");
            Text t2 = Instantiate(InstructMid, T2, Quaternion.identity);
            t2.transform.SetParent(canvas2.transform, false);
            t2.text = "You Unlock A New Character";
            t2.color = Color.red;

            Destroy(t2.gameObject, 10);
        }



    }
}
