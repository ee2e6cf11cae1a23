using UnityEngine;

public class followscript : MonoBehaviour
{

    //this script is for the camera on the background
    // the camera is terrible at going fast and my game is just going fast so I 
    // tried to make the camera follow better by making the background
    //The parrallax in my game
    public GameObject ball1;
    public Vector3 offset1;
    // Start is called before the first frame update
    void Start()
    {
        // The offset is measured once at Start, so the object keeps its starting distance from
        // ball1 from then on.
        offset1 = transform.position - ball1.transform.position;



    }

    // Update is called once per frame
    void Update()
    {
        // Only position is copied, so rotation of the ball does not carry over.
        transform.position = ball1.transform.position + offset1;




    }
}
