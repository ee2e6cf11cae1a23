using System;
using UnityEngine;

//This script randomly creates blocks at random X and Y positions every frame
public class blockMaker : MonoBehaviour
{
    /// <summary>
    /// Nothing here ever destroys a platform or ground piece, so one new ground piece is added
    /// each time groundX moves, for the whole run.
    /// </summary>
    public GameObject objects;
    public GameObject ground;
    //int for x position
    public int x;
    //variables for random numbers
    private int randblocks;
    /// <summary>
    /// y is a float, but Random.Range(0, 10) gets int arguments, so heights are whole numbers from
    /// 0 to 9.
    /// </summary>
    private float y;
    private int score;
    //groundX is for the ground Objects but because i spawn them every frame they had to be different 
    public float groundX;
    //where the last ground piece went, so a frame that leaves groundX alone adds none
    private float lastGroundX = float.NaN;
    /// <summary>
    /// randX is drawn each frame from 0 to 5. Values 4 and 5 place a platform, 0 can open a gap, 2
    /// widens the ground, and 1 and 3 do nothing extra.
    /// </summary>
    private int randX;
 


    // Start is called before the first frame update
    void Start()
    {
        //setting my block at X = 10 because of the start of my game
        x = 10;
        //same with my ground 
        groundX = -5;


    }

    // Update is called once per frame
    void Update()
    {
        //for the random Y position of my blocks
        y = UnityEngine.Random.Range(0, 10); 
        //for each difficulty i had to use different
        // numbers for X
        randX = UnityEngine.Random.Range(0, 6);    
        //used for instantiating my platforms
        GameObject obj;
        //used to position my ground on the X
        float test;

        //first if is if ran if RandomX is above 3
        if (randX > 3)
        {
            //creation of my platform
            obj = Instantiate(objects);
            //for the x and y target
            test = UnityEngine.Random.Range(0, 2);
            //difficulty 1 is the mostspread out platforms that are more positively
            //spread out then the background platforms I didnt want my platforms to be 
            //dispersed but instead create small jumps that get farther depending on RandX
            
            if (PlayGame.DiffNum == 1)
            {
                // Each spawn moves x forward by a base gap plus randX, which is 4 or 5 here, so
                // Easy adds 14 or 15, Medium 11 or 12 and Hard 7 or 8.
                x = x + 10 + randX;
            
            }
            //difficulty 2 is bigger jumps then the background jumps
            if (PlayGame.DiffNum == 2)
            {
                x = x + 7 + randX;
            
            }
            //difficulty 3 is the closest platforms
            if (PlayGame.DiffNum == 3)
                {
                    x = x + 3 + randX;
                
                }


            //this is where my blocks are instantiated depending on the random number x        
            obj.transform.position = new Vector2(x, y);

            //this is where the background goes but in between all of the blocks
            groundX += 3;



        }

        //another if statement where my platforms are blocked to be only attached to the back the background
        if (randX < 1 & groundX >= 10)
        {
            //groundX moves the background ahead so the platform can catch up or vice versa
            groundX += 8;
            // This branch moves both the ground and the platform cursor forward, which leaves a
            // gap the ball has to cross. The groundX >= 10 guard keeps it out of the opening
            // stretch, since groundX starts at -5.
            x += 6;




        }

        //back ground instantiation so it is as big as the previous if
        // if i didn't do this my platforms would just dispear and when there is a jump 
        // this solves that but this only happens if the random x is between 1 and 3
        if (randX < 3 & randX > 1)
        {
            groundX += 3;

            


        }


        //instantiates the background depending on the gounX
        if (groundX != lastGroundX)
        {
            GameObject groundObj = Instantiate(ground);
            // The ground piece is placed at y 0, even on frames that spawn no platform.
            groundObj.transform.position = new Vector2(groundX, 0);
            lastGroundX = groundX;
        }
    


    }

    void FixedUpdate()
    {
        


    }


}
