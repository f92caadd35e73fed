// Stand-in for the Unity engine (UnityEngine, UnityEngine.SceneManagement): not Unity itself, only
// the members that ManagerNew, RoundOPner and the example call, with plain values, and Engine, which
// plays the engine's running of one scene frame by frame.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// Unity calls Awake on a component as it is added to an active object; this stub calls no
        /// Awake and only registers MonoBehaviours for Start and Update.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour behaviour)
            {
                Engine.Add(behaviour);
            }
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public override string name
        {
            get => gameObject.name;
            set => gameObject.name = value;
        }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        public Transform parent { get; private set; }
        public int childCount => children.Count;

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.Schedule(this, methodName, time, repeatRate);
        }

        public void CancelInvoke(string methodName)
        {
            Engine.Cancel(this, methodName);
        }
    }

    public class Canvas : Behaviour
    {
    }

    /// <summary>
    /// Unity's Sprite has no public constructor and is made with Sprite.Create; this stub allows a
    /// plain new Sprite.
    /// </summary>
    public class Sprite : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public float volume = 1f;
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color blue => new Color(0f, 0f, 1f, 1f);
        public static Color white => new Color(1f, 1f, 1f, 1f);
        public static Color black => new Color(0f, 0f, 0f, 1f);

        public override string ToString()
        {
            return $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float time { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            // Unity closes the player here, but this stub only prints a line, so code after the
            // call keeps running.
            Console.WriteLine("Application.Quit: the game closes");
        }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    /// <summary>
    /// Unity's stored preferences, kept as key=value lines in the file that PLAYERPREFS_FILE names
    /// (else playerprefs.txt in the working folder): read on first use, written on each change.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static string file;

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.txt";
                    values = new Dictionary<string, string>();
                    if (File.Exists(file))
                    {
                        foreach (string line in File.ReadAllLines(file))
                        {
                            int split = line.IndexOf('=');
                            if (split > 0)
                            {
                                values[line.Substring(0, split)] = line.Substring(split + 1);
                            }
                        }
                    }
                }
                return values;
            }
        }

        static void Save()
        {
            // Unity writes preferences to disk on Save or on quitting; this stub rewrites the
            // whole file on every change.
            File.WriteAllLines(file, values.Select(pair => pair.Key + "=" + pair.Value));
        }

        static void Set(string key, string value)
        {
            Values[key] = value;
            Save();
        }

        public static int GetInt(string key)
        {
            return Values.TryGetValue(key, out string value) && int.TryParse(value, out int number) ? number : 0;
        }

        public static void SetInt(string key, int value)
        {
            Set(key, value.ToString());
        }

        public static string GetString(string key)
        {
            return Values.TryGetValue(key, out string value) ? value : "";
        }

        public static void SetString(string key, string value)
        {
            Set(key, value);
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }
    }

    /// <summary>
    /// The engine's running of the active scene: a behaviour's Start once on its first frame, then
    /// every frame its Update and each InvokeRepeating call that is due, with Time.time going up by
    /// FrameStep. Loading another scene drops the behaviours of the last.
    /// </summary>
    public static class Engine
    {
        public const float FrameStep = 0.02f;

        class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public float due, rate;
        }

        static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        static readonly List<MonoBehaviour> started = new List<MonoBehaviour>();
        static readonly List<Invocation> invocations = new List<Invocation>();
        static bool firstFrame = true;

        internal static void Add(MonoBehaviour behaviour)
        {
            behaviours.Add(behaviour);
        }

        internal static void Clear()
        {
            behaviours.Clear();
            started.Clear();
            invocations.Clear();
        }

        internal static void Schedule(MonoBehaviour target, string method, float time, float repeatRate)
        {
            invocations.Add(new Invocation { target = target, method = method, due = Time.time + time, rate = repeatRate });
        }

        internal static void Cancel(MonoBehaviour target, string method)
        {
            invocations.RemoveAll(call => call.target == target && call.method == method);
        }

        static void Call(MonoBehaviour target, string method)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null)?.Invoke(target, null);
        }

        /// <summary>Runs one frame of the active scene.</summary>
        public static void Frame()
        {
            if (!firstFrame)
            {
                Time.time += FrameStep * Time.timeScale;
            }
            firstFrame = false;
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                if (!started.Contains(behaviour) && behaviours.Contains(behaviour))
                {
                    started.Add(behaviour);
                    Call(behaviour, "Start");
                }
            }
            foreach (MonoBehaviour behaviour in behaviours.ToArray())
            {
                // Unity runs Update only for objects active in the hierarchy; this stub checks
                // only the object's own activeSelf, not its parents'.
                if (behaviour.enabled && behaviour.gameObject.activeSelf && behaviours.Contains(behaviour))
                {
                    Call(behaviour, "Update");
                }
            }
            Invocation next;
            while ((next = invocations.Where(call => call.due <= Time.time).OrderBy(call => call.due).FirstOrDefault()) != null)
            {
                next.due += next.rate;
                Call(next.target, next.method);
            }
        }

        /// <summary>Runs frames for the given seconds of game time.</summary>
        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds / FrameStep);
            for (int frame = 0; frame < frames; frame++)
            {
                Frame();
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static void LoadScene(string sceneName)
        {
            // Unity finishes a LoadScene on the next frame and destroys the old scene's objects;
            // this stub switches at once and only forgets the behaviours, so the old objects stay
            // readable.
            Console.WriteLine("Scene loaded: " + sceneName);
            Engine.Clear();
            active = new Scene { name = sceneName };
        }
    }
}
