// A plain stand-in for the Unity engine, not the engine: touches that the host hands in.
namespace UnityEngine
{
    public enum TouchPhase
    {
        Began
    }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    // The touches that the host set for the current frame; cleared at the frame's end.
    public static class Input
    {
        static Touch[] touches = new Touch[0];

        public static int touchCount
        {
            get { return touches.Length; }
        }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }

        public static void SetTouches(params Touch[] frameTouches)
        {
            touches = frameTouches;
        }
    }
}
