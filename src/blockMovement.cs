using UnityEngine;

public class blockMovement : MonoBehaviour
{
    //cordinates of the y axis
    public float position;
    //if the different difficulties are random then this would be how my platforms would move
    public int upDown;
    /// <summary>
    /// This counts how many times the platform turned upward at the bottom. Nothing here reads it.
    /// </summary>
    public int test;
    // Start is called before the first frame update




    void Start()
    {

        //if the different difficulties are random then this would be how my platforms would move
        upDown = UnityEngine.Random.Range(0, 2);
    
    }

    // Update is called once per frame
    void Update()
    {
        //updates the position vector
        position = transform.position.y;

        //i planned to have the difficulties move at different speeds and time intervals
        // i got this working but it is not implemented because it is much harder and unbalanced
        // i don't think my game could handel it, i set up the project so i could easily just
        // add a bunch of difficulties and change the movement time and schedule if it worked well enough
        time();


        //this is what moves the platforms up and down
        if(position >= 15)
        {
            // A platform drifts down until y is at least 15, then back up from -2 or below, so it
            // swings between about -2 and 15.
            upDown = 0;
        } else if(position <= -2)
        {
            test++;
            upDown = 1;
        }









    }


    //this is the old game where the blocks are still moving
    public void time()
    {


        if(upDown == 0)
        {
            // The step is 0.05 units per frame with no Time.deltaTime, so speed depends on frame
            // rate.
            transform.Translate(0f, -.05f, 0f);

        } else if (upDown == 1)
        {
            transform.Translate(0f, .05f, 0f);
        }








    }







}
