using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class SelectPlayer : MonoBehaviour
{
    // objects and buttons for the different shapes
    public GameObject P1;
    public GameObject P2;
    public GameObject P3;
    public GameObject P4;
    public GameObject P5;
    public GameObject P6;

    public UnityEngine.UI.Button B1;
    public UnityEngine.UI.Button B2;
    public UnityEngine.UI.Button B3;
    public UnityEngine.UI.Button B4;
    public UnityEngine.UI.Button B5;
    public UnityEngine.UI.Button B6;


    // Start is called before the first frame update

    //positions of the transforms
    public Vector3 position1;
    Vector3 position2;
    Vector3 position3;
    Vector3 position4;
    Vector3 position5;
    Vector3 position6;
    float y1;

   //taking a camera on wolrd coordinates transofmed to screen
    public Camera cam;






    void Start()
    {
        //setting orientation of the game to landscape
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        //Get the Screen positions transforms of the 2D position onto to the world to screeen
        position1 = Camera.main.WorldToScreenPoint(P1.transform.position);
        position2 = Camera.main.WorldToScreenPoint(P2.transform.position);
        position3 = Camera.main.WorldToScreenPoint(P3.transform.position);
        position4 = Camera.main.WorldToScreenPoint(P4.transform.position);
        position5 = Camera.main.WorldToScreenPoint(P5.transform.position);
        position6 = Camera.main.WorldToScreenPoint(P6.transform.position);

        //setting the buttons that are attched to the images so they are in the right spot
        B1.transform.position = position1;
        // Each button is moved to the screen point of its ball image, so it lines up with the
        // image at any screen size.
        B2.transform.position = position2;
        B3.transform.position = position3;
        B4.transform.position = position4;
        B5.transform.position = position5;
        B6.transform.position = position6;
        //this worked better then i expected, I made the images huge because of the 
        //retnia of my phone 3.xx so this is the best way i could have done this without
        //reworking the whole solution 
    }





    // Update is called once per frame
    void Update()
    {

    
       







    }




}
