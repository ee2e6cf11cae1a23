// A plain stand-in for the Unity engine's player loop, not the engine. The host registers a
// builder for each scene, loads the first one and runs the frames; the physics step is a plain
// box test, not a physics engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float deltaTime = 0.02f;
        static readonly Vector2 gravity = new Vector2(0f, -9.81f);

        // The live objects: the scene.
        public static readonly List<GameObject> scene = new List<GameObject>();
        public static string sceneName { get; private set; }
        internal static double time { get; private set; }

        internal class Invoke
        {
            public MonoBehaviour target;
            public string method;
            public double due;
            public float rate;
        }

        internal static string pending;
        internal static readonly List<Invoke> invokes = new List<Invoke>();
        internal static readonly List<(Object obj, double due)> destroys = new List<(Object, double)>();
        static readonly HashSet<(Rigidbody2D, Collider2D)> overlaps = new HashSet<(Rigidbody2D, Collider2D)>();
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static long frames;

        public static void Register(string name, Action build)
        {
            builders[name] = build;
        }

        // Empties the scene and fills it from the builder registered under that name.
        public static void Load(string name)
        {
            pending = null;
            scene.Clear();
            invokes.Clear();
            destroys.Clear();
            overlaps.Clear();
            sceneName = name;
            builders[name]();
        }

        // An object kept out of the scene, never started or updated: Instantiate copies it in.
        public static GameObject Prefab(string name)
        {
            return new GameObject(name, false);
        }

        public static void Frame()
        {
            frames++;
            // Counted from whole frames, so that timers fall due on the frame they name.
            time = frames * 0.02;
            // Behaviours made during this frame wait for the next one, so one list serves it.
            List<MonoBehaviour> behaviours = Behaviours();
            foreach (MonoBehaviour m in behaviours)
            {
                if (!m.started)
                {
                    m.started = true;
                    Call(m, "Start");
                }
            }
            foreach (MonoBehaviour m in behaviours)
            {
                Call(m, "FixedUpdate");
            }
            Physics();
            foreach (MonoBehaviour m in behaviours)
            {
                Call(m, "Update");
            }
            foreach (Invoke i in invokes.ToArray())
            {
                if (i.due <= time + 1e-9 && scene.Contains(i.target.gameObject))
                {
                    i.due += i.rate;
                    Call(i.target, i.method);
                }
            }
            foreach ((Object obj, double due) d in destroys.ToArray())
            {
                if (d.due <= time + 1e-9)
                {
                    destroys.Remove(d);
                    if (d.obj is GameObject o)
                    {
                        scene.Remove(o);
                    }
                    else
                    {
                        Component c = (Component)d.obj;
                        c.gameObject.components.Remove(c);
                    }
                }
            }
            Input.SetTouches();
            if (pending != null)
            {
                Load(pending);
            }
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> found = new List<MonoBehaviour>();
            foreach (GameObject o in scene.ToArray())
            {
                found.AddRange(o.GetComponents<MonoBehaviour>());
            }
            return found;
        }

        // The scripts' messages are private: they are found by name.
        static void Call(MonoBehaviour m, string name, params object[] args)
        {
            MethodInfo method;
            if (!methods.TryGetValue((m.GetType(), name), out method))
            {
                method = m.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                methods[(m.GetType(), name)] = method;
            }
            if (method != null)
            {
                method.Invoke(m, args);
            }
        }

        // For each body: velocity += (gravity + forces) x dt, position += velocity x dt; then
        // it lands on a solid box it overlaps while moving down, and enters the triggers it
        // first overlaps.
        static void Physics()
        {
            List<Collider2D> colliders = new List<Collider2D>();
            List<Rigidbody2D> bodies = new List<Rigidbody2D>();
            foreach (GameObject o in scene)
            {
                foreach (Component c in o.components)
                {
                    if (c is Collider2D box)
                    {
                        colliders.Add(box);
                    }
                    if (c is Rigidbody2D rb)
                    {
                        bodies.Add(rb);
                    }
                }
            }
            foreach (Rigidbody2D rb in bodies)
            {
                Vector2 v = new Vector2(rb.velocity.x + (gravity.x + rb.force.x) * deltaTime,
                    rb.velocity.y + (gravity.y + rb.force.y) * deltaTime);
                rb.force = new Vector2();
                Vector3 p = rb.transform.position;
                p.x += v.x * deltaTime;
                p.y += v.y * deltaTime;
                Collider2D own = rb.GetComponent<Collider2D>();
                Vector2 size = own != null ? own.size : new Vector2();
                foreach (Collider2D c in colliders)
                {
                    if (c.gameObject == rb.gameObject)
                    {
                        continue;
                    }
                    Vector3 q = c.transform.position;
                    bool overlap = Math.Abs(p.x - q.x) < (size.x + c.size.x) / 2 && Math.Abs(p.y - q.y) < (size.y + c.size.y) / 2;
                    if (!overlap)
                    {
                        overlaps.Remove((rb, c));
                    }
                    else if (c.isTrigger)
                    {
                        if (overlaps.Add((rb, c)))
                        {
                            foreach (MonoBehaviour m in rb.gameObject.GetComponents<MonoBehaviour>())
                            {
                                Call(m, "OnTriggerEnter2D", c);
                            }
                        }
                    }
                    else if (v.y < 0)
                    {
                        p.y = q.y + (size.y + c.size.y) / 2;
                        v.y = 0;
                    }
                }
                rb.velocity = v;
                rb.transform.position = p;
            }
        }
    }
}
