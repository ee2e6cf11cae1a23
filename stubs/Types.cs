// A plain stand-in for the Unity engine, not the engine: the value types the scripts use.
namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0f);
        }

        public static implicit operator Vector2(Vector3 v)
        {
            return new Vector2(v.x, v.y);
        }
    }

    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }
    }

    // Rotation is not kept by the stand-in.
    public struct Quaternion
    {
        public static Quaternion identity
        {
            get { return new Quaternion(); }
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public static Color red
        {
            get { return new Color { r = 1f, a = 1f }; }
        }
    }

    public enum ScreenOrientation
    {
        LandscapeLeft
    }

    public static class Screen
    {
        /// <summary>
        /// Only stored in this stub; in Unity, setting it rotates the screen.
        /// </summary>
        public static ScreenOrientation orientation;
        /// <summary>
        /// Fixed at 1920 by 1080 in this stub, unlike Unity, where width and height report the
        /// actual screen.
        /// </summary>
        public static readonly int width = 1920;
        public static readonly int height = 1080;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        // The upper bound is left out.
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }
}
