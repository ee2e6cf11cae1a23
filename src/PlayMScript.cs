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

        float gs;
        gs = transform.position.y;

        float fs;
        fs = transform.position.x;

        // Int arguments give a whole number from -80 to 79; the upper bound is exclusive.
        float biln = Random.Range(-80,80);

        if (gs <= -3f)
        {
            // Beyond 11 on either side, the random push is replaced by one back toward centre.
            if (fs < -11f)
            {
                biln = 40f;
            }
            if (fs > 11f)
            {
                biln = -40f;
            }
            Vector3 zjkc = new Vector3(biln, 100, 0);
            rb.AddForce(zjkc);
        }

    }
}
