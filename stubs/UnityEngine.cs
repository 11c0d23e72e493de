// Stand-in for the Unity engine: only the members that src/ and the example call. It is not Unity.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// Base of everything in the scene.
    /// </summary>
    public class Object
    {
        public string name;

        /// <summary>
        /// Copies the object, its components and its children under parent.
        /// </summary>
        public static Object Instantiate(Object original, Transform parent)
        {
            // Only a GameObject can be copied here, because a component passed in fails the cast.
            // Unity's Instantiate copies a component's whole object and returns the copied
            // component.
            return ((GameObject) original).Copy(parent);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        internal virtual Component Copy()
        {
            return (Component) MemberwiseClone();
        }
    }

    public class Transform : Component, IEnumerable
    {
        public Vector3 eulerAngles;
        internal readonly List<Transform> children = new List<Transform>();

        public void Rotate(Vector3 eulers)
        {
            // Angles are simply added with no wrap, so the angle keeps growing past 360. Unity
            // combines the rotation as a quaternion, in local space by default, and reads
            // eulerAngles back within 0 to 360.
            eulerAngles = eulerAngles + eulers;
        }

        public IEnumerator GetEnumerator()
        {
            return children.GetEnumerator();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken;
        internal bool started;

        public void StartCoroutine(IEnumerator routine)
        {
            SceneManager.Step(routine);
        }
    }

    public sealed class GameObject : Object
    {
        public readonly Transform transform;
        readonly List<Component> components = new List<Component>();

        /// <summary>
        /// A new object at the root of the scene.
        /// </summary>
        public GameObject(string name) : this(name, null)
        {
            SceneManager.roots.Add(this);
        }

        internal GameObject(string name, Transform parent)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            parent?.children.Add(transform);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T) AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            return Attach((Component) Activator.CreateInstance(type));
        }

        public T GetComponent<T>() where T : class
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T GetComponentInChildren<T>() where T : class
        {
            return GetComponent<T>() ?? transform.children.Select(c => c.gameObject.GetComponentInChildren<T>()).FirstOrDefault(c => c != null);
        }

        /// <summary>
        /// The first live object of that name, or null.
        /// </summary>
        public static GameObject Find(string name)
        {
            // Only the plain name is matched, and there is no active state to check. Unity's Find
            // returns only active objects and reads a name containing '/' as a path of parents.
            return SceneManager.Live().FirstOrDefault(g => g.name == name);
        }

        internal IEnumerable<Component> Components()
        {
            return components.Concat(transform.children.SelectMany(c => c.gameObject.Components()));
        }

        internal GameObject Copy(Transform parent)
        {
            var copy = new GameObject(name, parent);
            foreach (var component in components.Skip(1))
            {
                copy.Attach(component.Copy());
            }
            foreach (var child in transform.children)
            {
                child.gameObject.Copy(copy.transform);
            }
            return copy;
        }

        Component Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    /// <summary>
    /// Loads the prefabs shipped under Resources/: each line is an object, "Name: Component, Component",
    /// the first the prefab itself and the others its children.
    /// </summary>
    public static class Resources
    {
        public static Object Load(string path)
        {
            // A missing file throws from File.ReadAllLines, while Unity's Resources.Load returns
            // null for a path it cannot find.
            GameObject prefab = null;
            foreach (var line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab")))
            {
                var parts = line.Split(':');
                var obj = new GameObject(parts[0], prefab?.transform);
                foreach (var type in parts[1].Split(',', StringSplitOptions.TrimEntries))
                {
                    obj.AddComponent(typeof(Resources).Assembly.GetTypes().First(t => t.Name == type && t.IsSubclassOf(typeof(Component))));
                }
                prefab = prefab ?? obj;
            }
            return prefab;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            a = 1f;
        }

        public static readonly Color white = new Color(1f, 1f, 1f);
        public static readonly Color black = new Color(0f, 0f, 0f);
        public static readonly Color green = new Color(0f, 1f, 0f);
        public static readonly Color grey = new Color(0.5f, 0.5f, 0.5f);
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static readonly Vector3 forward = new Vector3(0f, 0f, 1f);

        public static Vector3 operator *(Vector3 v, float f)
        {
            return new Vector3(v.x * f, v.y * f, v.z * f);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>
    /// The host's part: holds the scene and runs its frames.
    /// </summary>
    public static class SceneManager
    {
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static Thread main;
        static readonly MainThreadContext context = new MainThreadContext();
        static readonly Dictionary<IEnumerator, float> routines = new Dictionary<IEnumerator, float>();

        /// <summary>
        /// Runs every script's Awake once, then its Start once, then Update, then what other threads
        /// posted to the main thread, then the coroutines whose wait is over. An exception is logged
        /// and the frame goes on.
        /// </summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            var scripts = roots.SelectMany(g => g.Components()).OfType<MonoBehaviour>().ToList();
            foreach (var script in scripts.Where(s => !s.awoken))
            {
                script.awoken = true;
                Call(script, "Awake");
            }
            foreach (var script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (var script in scripts)
            {
                Call(script, "Update");
            }
            context.Run();
            foreach (var routine in routines.Where(r => r.Value <= Time.time).Select(r => r.Key).ToList())
            {
                Step(routine);
            }
        }

        /// <summary>
        /// Empties the scene. The calling thread is its main thread.
        /// </summary>
        public static void Clear()
        {
            roots.Clear();
            routines.Clear();
            main = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(context);
        }

        internal static IEnumerable<GameObject> Live()
        {
            return roots.SelectMany(g => g.Components()).OfType<Transform>().Select(t => t.gameObject);
        }

        internal static void Step(IEnumerator routine)
        {
            routines.Remove(routine);
            try
            {
                if (routine.MoveNext())
                {
                    routines[routine] = Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0f);
                }
            }
            catch (Exception e)
            {
                Debug.Log("Exception: " + e.Message);
            }
        }

        static void Call(MonoBehaviour script, string method)
        {
            try
            {
                // There is no enabled flag, so every script gets each call, whereas Unity calls
                // Start and Update only on enabled components. A method the script does not
                // declare is skipped, as in Unity.
                script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log("Exception: " + e.InnerException.Message);
            }
        }
    }

    /// <summary>
    /// The main thread's context, as Unity's: what another thread posts to it runs in the next frame.
    /// </summary>
    class MainThreadContext : SynchronizationContext
    {
        readonly ConcurrentQueue<Action> posted = new ConcurrentQueue<Action>();

        public override void Post(SendOrPostCallback d, object state)
        {
            posted.Enqueue(() => d(state));
        }

        internal void Run()
        {
            while (posted.TryDequeue(out var call))
            {
                try
                {
                    call();
                }
                catch (Exception e)
                {
                    Debug.Log("Exception: " + e.Message);
                }
            }
        }
    }
}
