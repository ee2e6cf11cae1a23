// A plain stand-in for the Unity engine, not the engine: objects, components and behaviours,
// with only the members that the game's scripts and the host call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        // A copy of a GameObject goes into the scene; for a component, the copy's component.
        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            foreach (Component c in original.components)
            {
                Component k = (Component)c.MemberwiseClone();
                k.gameObject = copy;
                if (k is Transform t)
                {
                    copy.components[0] = t;
                }
                else
                {
                    if (k is MonoBehaviour m)
                    {
                        m.started = false;
                    }
                    copy.components.Add(k);
                }
            }
            return copy;
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Component
        {
            GameObject copy = Instantiate(original.gameObject);
            copy.transform.position = position;
            return (T)copy.components[original.gameObject.components.IndexOf(original)];
        }

        // Takes a component off its object, or an object out of the scene, once t seconds have run.
        public static void Destroy(Object obj, float t = 0f)
        {
            Engine.destroys.Add((obj, Engine.time + t));
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        // A new GameObject stands in the scene.
        public GameObject(string name) : this(name, true)
        {
        }

        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            components.Add(new Transform { gameObject = this });
            if (inScene)
            {
                Engine.scene.Add(this);
            }
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T { gameObject = this };
            components.Add(c);
            return c;
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
            {
                if (c is T t)
                {
                    return t;
                }
            }
            return null;
        }

        public T[] GetComponents<T>() where T : class
        {
            List<T> found = new List<T>();
            foreach (Component c in components)
            {
                if (c is T t)
                {
                    found.Add(t);
                }
            }
            return found.ToArray();
        }

        // Looks in the scene only.
        public static GameObject Find(string name)
        {
            return Engine.scene.Find(o => o.name == name);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        public Vector3 position;

        public void Translate(float x, float y, float z)
        {
            position = position + new Vector3(x, y, z);
        }

        // Without worldPositionStays the position is kept relative to the new parent.
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (!worldPositionStays)
            {
                position = position + parent.position;
            }
        }
    }

    // Start, Update, FixedUpdate and OnTriggerEnter2D are found by name by the frame loop.
    public class MonoBehaviour : Component
    {
        internal bool started;

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.invokes.Add(new Engine.Invoke { target = this, method = methodName, due = Engine.time + time, rate = repeatRate });
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }
}
