using UnityEngine;
// this script is only for making sure the Backsound is correct 
// when brought to another scene without the script loading the 
// the backsound could not be changed from that original statement
public class SelectPlayerMusic : MonoBehaviour
{
    public AudioSource BackSound;
    private bool ActiveSound;
    // Start is called before the first frame update
    void Start()
    {
        // The sound setting is read once at Start and then applied again every frame. A change
        // made in this scene does not take effect until the scene is loaded again.
        ActiveSound = PlayGame.sound;
        BackSound.Play();
        
    }

    // Update is called once per frame
    void Update()
    {
        if (ActiveSound)
        {
            BackSound.mute = false;
        }
        else
        {
            BackSound.mute = true;
        }

    }
}
