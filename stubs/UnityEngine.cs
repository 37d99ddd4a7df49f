// Stand-in for the Unity engine (namespaces UnityEngine and UnityEngine.SceneManagement): only the
// members that src/ and player/ call. Objects live in memory, coroutines and tweens run on a game
// clock that the player advances, and the sound device is a line of standard output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }
        internal bool destroyed;

        /// <summary>Destroys a GameObject with its components and children.</summary>
        public static void Destroy(GameObject obj)
        {
            obj.destroyed = true;
            GameObject.all.Remove(obj);
            foreach (Component c in obj.components) c.destroyed = true;
            foreach (Transform child in obj.transform.children) Destroy(child.gameObject);
        }

        public static void DontDestroyOnLoad(GameObject target) => target.kept = true;

        // As in the engine, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b) => ReferenceEquals(Live(a), Live(b));
        public static bool operator !=(Object a, Object b) => !(a == b);
        static Object Live(Object o) => o is null || o.destroyed ? null : o;
        public override bool Equals(object o) => o is Object other && this == other;
        public override int GetHashCode() => base.GetHashCode();
    }

    public class GameObject : Object
    {
        /// <summary>Every live object, in the order they were made.</summary>
        public static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf { get; private set; } = true;
        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        /// <summary>Itself first, then its children depth first, active objects only.</summary>
        public T GetComponentInChildren<T>() where T : Component
        {
            if (!activeInHierarchy) return null;
            T found = GetComponent<T>();
            foreach (Transform child in transform.children) found ??= child.gameObject.GetComponentInChildren<T>();
            return found;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() where T : Component => gameObject.GetComponentInChildren<T>();
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        /// <summary>The world position: the parent's position plus localPosition.</summary>
        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }
    }

    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine) => Time.Run(this, routine);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>The game clock: advancing it runs the live coroutines and tweens frame by frame.</summary>
    public static class Time
    {
        const int framesPerSecond = 50;
        static long frame;
        static double now => (double)frame / framesPerSecond;
        public static float time => (float)now;

        class Routine
        {
            public Object owner;
            public IEnumerator steps;
            public double resumeAt;
        }
        static readonly List<Routine> routines = new List<Routine>();

        internal static void Run(Object owner, IEnumerator steps)
        {
            var routine = new Routine { owner = owner, steps = steps };
            routines.Add(routine);
            Step(routine);
        }

        // Runs the routine up to its next yield: a WaitForSeconds waits that long, anything else a frame.
        static void Step(Routine routine)
        {
            if (!routine.steps.MoveNext()) routines.Remove(routine);
            else routine.resumeAt = now + (routine.steps.Current is WaitForSeconds wait ? wait.seconds : 0);
        }

        public static void Advance(float seconds)
        {
            for (long frames = (long)Math.Round(seconds * framesPerSecond); frames > 0; frames--)
            {
                frame++;
                foreach (Routine routine in routines.ToArray())
                {
                    if (routine.owner == null) routines.Remove(routine);
                    else if (now >= routine.resumeAt - 1e-6) Step(routine);
                }
            }
        }
    }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float k) => new Vector3(a.x * k, a.y * k, a.z * k);
    }

    /// <summary>A colour by its name: the stand-in draws nothing, so the name is all it needs.</summary>
    public readonly record struct Color(string colorName)
    {
        public static Color red => new Color("red");
        public static Color green => new Color("green");
        public static Color blue => new Color("blue");
        public static Color yellow => new Color("yellow");
        public static Color white => new Color("white");
        public static Color cyan => new Color("cyan");
        public override string ToString() => colorName;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    /// <summary>Saved values, kept in memory for the life of the process.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static void SetString(string key, string value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    /// <summary>A blank placeholder for a missing sound: it holds only its name.</summary>
    public class AudioClip : Object { }

    /// <summary>A blank placeholder for missing art: it holds only its name.</summary>
    public class Sprite : Object { }

    /// <summary>Stands in for the sound device: each call prints one line.</summary>
    public class AudioSource : Component
    {
        public AudioClip clip;
        public void Play() => Console.WriteLine(gameObject.name + ": play " + clip.name);
        public void Stop() => Console.WriteLine(gameObject.name + ": stop");
        public void PlayOneShot(AudioClip oneShot) => Console.WriteLine(gameObject.name + ": one shot " + oneShot.name);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();

        /// <summary>The player registers the code that builds each scene under the scene's name.</summary>
        public static void Register(string sceneName, Action build) => builders[sceneName] = build;

        public static void LoadScene(string sceneName)
        {
            if (!builders.TryGetValue(sceneName, out Action build))
            {
                Console.WriteLine("scene " + sceneName + " can't be loaded");
                return;
            }
            foreach (GameObject o in GameObject.all.Where(o => o.transform.parent == null && !o.kept).ToArray()) Object.Destroy(o);
            int first = GameObject.all.Count;
            build();
            Console.WriteLine("scene " + sceneName);
            MonoBehaviour[] behaviours = GameObject.all.Skip(first).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToArray();
            foreach (MonoBehaviour b in behaviours) Call(b, "Awake");
            foreach (MonoBehaviour b in behaviours) if (b != null) Call(b, "Start");
        }

        static void Call(MonoBehaviour behaviour, string method) =>
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
    }
}
