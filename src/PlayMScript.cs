/*
 * Keeps a 2D physics body bouncing: on each frame it is at or below y = -3, it gets an upward push
 * with a random sideways part, which is turned inward past x = ±11.
 */
using UnityEngine;

public class PlayMScript : MonoBehaviour
{

    public Rigidbody2D rb;

    // Use this for initialization
    void Start()
    {

        rb = GetComponent<Rigidbody2D>();

    }

    // Update is called once per frame
    void Update()
    {

        float positionY;
        positionY = transform.position.y;

        float positionX;
        positionX = transform.position.x;

        // Integer overload, so this gives a whole number from -80 to 79, with the upper bound
        // excluded.
        float pushX = Random.Range(-80,80);

        if (positionY <= -3f)
        {
            if (positionX < -11f)
            {
                pushX = 40f;
            }
            if (positionX > 11f)
            {
                pushX = -40f;
            }
            Vector3 force = new Vector3(pushX, 100, 0);
            // This runs on every frame while the body stays low, so pushes add up until it rises
            // above -3.
            rb.AddForce(force);
        }

    }
}
