// A plain stand-in for the Unity engine, not the engine: the components the scripts use.
// Nothing is drawn or heard; a renderer and an audio source only keep their state.
namespace UnityEngine
{
    public class Material : Object
    {
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material sharedMaterial;
    }

    public class AudioSource : Component
    {
        public bool mute;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }
    }

    // Kept only as a field of a script; nothing draws with it.
    public class GUIStyle
    {
    }

    // An orthographic camera: a fixed number of pixels a world unit, about the screen's centre.
    public class Camera : Component
    {
        const float pixelsPerUnit = 108f;

        public static Camera main
        {
            get
            {
                foreach (GameObject o in Engine.scene)
                {
                    Camera c = o.GetComponent<Camera>();
                    if (c != null)
                    {
                        return c;
                    }
                }
                return null;
            }
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 d = position - transform.position;
            return new Vector3(Screen.width / 2f + d.x * pixelsPerUnit, Screen.height / 2f + d.y * pixelsPerUnit, d.z);
        }
    }

    // A body of mass 1, moved by the frame loop's physics step.
    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        internal Vector2 force;

        public void AddForce(Vector2 f)
        {
            force = new Vector2(force.x + f.x, force.y + f.y);
        }
    }

    // An axis-aligned box of the given size centred on its object.
    public class Collider2D : Component
    {
        public Vector2 size = new Vector2(1f, 1f);
        public bool isTrigger;
    }
}
