// Stand-in for the Unity engine (UnityEngine), which can't run here: only the members that the scripts and the example host call, each doing the plain thing. No drawing, physics or clock.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }
    }

    public struct Color
    {
        public float r, g, b, a;
    }

    public class Object
    {
        public virtual string name { get; set; }
    }

    public class GameObject : Object
    {
        /// <summary>The objects of the current scene; the host clears it when it loads another.</summary>
        public static List<GameObject> scene = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        bool active = true;
        public readonly Transform transform = new Transform();

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        public static GameObject Find(string name)
        {
            return scene.FirstOrDefault(o => o.active && o.name == name);
        }

        public void SetActive(bool value) { active = value; }
        public bool activeSelf { get { return active; } }
        public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
        public GameObject gameObject { get { return this; } }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        /// <summary>Calls the method, private or not, on each component that has it.</summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
            {
                Call(component, methodName);
            }
        }

        internal static void Call(Component target, string methodName)
        {
            MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            // A method that no component has is skipped silently here, whereas Unity's SendMessage
            // by default logs an error when nothing receives it.
            if (method != null)
            {
                method.Invoke(target, null);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } }
    }

    public class Transform
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 eulerAngles;
    }

    public class MonoBehaviour : Component
    {
        static readonly List<(float delay, MonoBehaviour target, string method)> invokes = new List<(float, MonoBehaviour, string)>();

        /// <summary>Queues the call to run after the current frame; there is no clock, so only the order of the delays counts.</summary>
        public void Invoke(string methodName, float time)
        {
            invokes.Add((time, this, methodName));
        }

        /// <summary>Run by the host after each frame: the queued calls, shortest delay first.</summary>
        public static void RunInvokes()
        {
            while (invokes.Count > 0)
            {
                var next = invokes.OrderBy(i => i.delay).First();
                invokes.Remove(next);
                GameObject.Call(next.target, next.method);
            }
        }

        public static void print(object message)
        {
            Console.WriteLine(message);
        }
    }

    public class GUITexture : Component
    {
        public Rect pixelInset;
        public Color color;

        public Rect GetScreenRect()
        {
            return new Rect(transform.position.x * Screen.width + pixelInset.x, transform.position.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height);
        }
    }

    public class GUIText : Component
    {
        public string text;
        public int fontSize;
    }

    public static class Screen
    {
        /// <summary>
        /// Unity's Screen.width and height are read-only and report the real display; here they are
        /// plain fields that the tests assign.
        /// </summary>
        public static int width = 1280;
        public static int height = 720;
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        /// <summary>Set by the host for the frame in which it delivers a press.</summary>
        public static bool pressed;

        public static bool GetMouseButtonDown(int button)
        {
            // Buttons other than 0 never report a press in this stub.
            return button == 0 && pressed;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Mathf
    {
        public static float Abs(float f) { return Math.Abs(f); }
    }

    /// <summary>Saved values, kept between runs in a key=value text file in the working directory.</summary>
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        static Dictionary<string, string> values;

        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, string>();
                    if (File.Exists(file))
                    {
                        foreach (string line in File.ReadAllLines(file))
                        {
                            int at = line.IndexOf('=');
                            if (at > 0) values[line.Substring(0, at)] = line.Substring(at + 1);
                        }
                    }
                }
                return values;
            }
        }

        static void Set(string key, string value)
        {
            Values[key] = value;
            // Each Set rewrites the whole file at once, whereas Unity keeps changes in memory
            // until PlayerPrefs.Save is called or the application quits.
            File.WriteAllLines(file, values.Select(v => v.Key + "=" + v.Value));
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }

        public static int GetInt(string key)
        {
            string value;
            int result;
            return Values.TryGetValue(key, out value) && int.TryParse(value, out result) ? result : 0;
        }

        public static void SetInt(string key, int value) { Set(key, value.ToString()); }

        public static string GetString(string key)
        {
            string value;
            return Values.TryGetValue(key, out value) ? value : "";
        }

        public static void SetString(string key, string value) { Set(key, value); }

        public static void DeleteAll()
        {
            Values.Clear();
            File.WriteAllLines(file, new string[0]);
        }
    }

    public static class Application
    {
        /// <summary>The scene asked for; the host loads it after the frame.</summary>
        public static string loadedLevelName;

        public static void LoadLevel(string name)
        {
            // Unity's LoadLevel loads at the end of the frame, and its loadedLevelName is
            // read-only and keeps naming the current scene until then; here the call only
            // overwrites the name at once.
            loadedLevelName = name;
        }
    }
}
