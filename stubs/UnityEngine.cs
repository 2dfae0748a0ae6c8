// Stand-in for the Unity engine, which cannot run here. It holds only the members that the scripts
// in src/ call, and the engine side that Program.cs and the tests drive: levels built under a name,
// one frame at a time, a tap or a held pointer for that frame and the controls the frame drew.
// It prints one line for each change a player would see.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)original.Clone();
        }

        internal virtual Object Clone()
        {
            return (Object)MemberwiseClone();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;

        public static void print(object message)
        {
            Console.WriteLine(message);
        }

        /// <summary>Calls the method of that name, private ones too, where the script has one.</summary>
        internal bool Call(string methodName, object value = null)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            method?.Invoke(this, method.GetParameters().Length == 0 ? null : new[] { value });
            return method != null;
        }
    }

    public class GameObject : Object
    {
        public bool activeSelf = true;
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
                if (component is T found)
                    return found;
            return null;
        }

        public void SetActive(bool value)
        {
            if (value == activeSelf)
                return;
            activeSelf = value;
            Console.WriteLine(name + (value ? " shown" : " hidden"));
        }

        public void SendMessage(string methodName, object value = null)
        {
            bool received = false;
            foreach (MonoBehaviour behaviour in Behaviours())
                received |= behaviour.Call(methodName, value);
            if (!received)
                Console.WriteLine("error: SendMessage " + methodName + " has no receiver on " + name);
        }

        /// <summary>Copies the prefab's components into the running level, as Unity's Instantiate does.</summary>
        internal override Object Clone()
        {
            GameObject copy = new GameObject(name + "(Clone)");
            foreach (Component component in components)
            {
                Component part = (Component)component.Clone();
                part.gameObject = copy;
                copy.components.Add(part);
            }
            Application.loaded.Add(copy);
            Console.WriteLine(copy.name + " spawned");
            copy.Call("OnEnable");
            return copy;
        }

        internal List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
            foreach (Component component in components)
                if (component is MonoBehaviour behaviour)
                    behaviours.Add(behaviour);
            return behaviours;
        }

        internal void Call(string methodName)
        {
            foreach (MonoBehaviour behaviour in Behaviours())
                behaviour.Call(methodName);
        }

        /// <summary>Start once, then the given callback, on each behaviour of an active object.</summary>
        internal void Run(string methodName)
        {
            if (!activeSelf)
                return;
            foreach (MonoBehaviour behaviour in Behaviours())
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    behaviour.Call("Start");
                }
                behaviour.Call(methodName);
            }
        }
    }

    public class Texture : Object { }

    public class Material : Object { }

    public class Renderer : Component
    {
        /// <summary>The scripts only set it; the change is printed.</summary>
        public Material material
        {
            set { Console.WriteLine(gameObject.name + " material " + value.name); }
        }
    }

    public class Animation : Component
    {
        public void CrossFade(string animation, float fadeLength = 0.3f)
        {
            Console.WriteLine(gameObject.name + " plays " + animation);
        }
    }

    /// <summary>Nothing draws a GUITexture here, so it covers no point of the screen.</summary>
    public class GUITexture : Component
    {
        public bool HitTest(Vector2 screenPosition)
        {
            return false;
        }
    }

    public class GUIStyle
    {
        public static GUIStyle none = new GUIStyle { name = "none" };
        public string name;
    }

    public class GUISkin : Object
    {
        public GUIStyle[] customStyles;

        public GUIStyle GetStyle(string styleName)
        {
            foreach (GUIStyle style in customStyles)
                if (style.name == styleName)
                    return style;
            Console.WriteLine("warning: no style " + styleName + " in skin " + name);
            return GUIStyle.none;
        }
    }

    public static class GUI
    {
        public delegate void WindowFunction(int id);

        public static GUISkin skin;
        public static Color color = new Color(1f, 1f, 1f, 1f);
        /// <summary>Engine side: the controls the last frame drew, a line each.</summary>
        public static readonly List<string> drawn = new List<string>();
        internal static bool taken;

        public static void DrawTexture(Rect position, Texture image)
        {
            Draw("texture", image.name, position);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Draw("label", Content(text, style), position);
        }

        public static bool Button(Rect position, Texture image, GUIStyle style)
        {
            return Press("button", image.name, position, Input.tapped);
        }

        public static bool Button(Rect position, string text, GUIStyle style)
        {
            return Press("button", Content(text, style), position, Input.tapped);
        }

        public static bool RepeatButton(Rect position, string text, GUIStyle style)
        {
            return Press("repeatbutton", Content(text, style), position, true);
        }

        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
        {
            Draw("window", Content(text, style), clientRect);
            func(id);
            return clientRect;
        }

        static string Content(string text, GUIStyle style)
        {
            return text != string.Empty ? text : style == null ? "none" : style.name;
        }

        /// <summary>The first control under the pointer takes it: a tap presses a button, a tap or a
        /// hold presses a repeat button.</summary>
        static bool Press(string kind, string content, Rect position, bool pressed)
        {
            Draw(kind, content, position);
            if (taken || Input.pointer == null || !position.Contains(Input.pointer.Value))
                return false;
            taken = true;
            return pressed;
        }

        static void Draw(string kind, string content, Rect position)
        {
            drawn.Add(string.Format(CultureInfo.InvariantCulture, "{0} {1} at {2:0.#},{3:0.#} size {4:0.#}x{5:0.#}",
                kind, content, position.x, position.y, position.width, position.height));
        }
    }

    public struct Rect
    {
        public float x, y, width, height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public bool Contains(Vector2 point)
        {
            return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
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

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    public static class Screen
    {
        public static int width { get { return 1280; } }
        public static int height { get { return 720; } }
    }

    public static class Time
    {
        public static float timeScale = 1f;
    }

    public static class Mathf
    {
        public static float Abs(float f)
        {
            return Math.Abs(f);
        }
    }

    public enum TouchPhase { Began }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    /// <summary>There is no touch screen: touchCount is 0. The engine side sets the pointer of the
    /// next frame: a tap, or a hold when tapped is false.</summary>
    public static class Input
    {
        public static Vector2? pointer;
        public static bool tapped;

        public static Touch[] touches { get { return new Touch[0]; } }
        public static int touchCount { get { return touches.Length; } }

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }
    }

    public static class Application
    {
        /// <summary>Engine side: the levels, built by name in place of Unity's scene files.</summary>
        public static readonly Dictionary<string, Func<GameObject[]>> levels = new Dictionary<string, Func<GameObject[]>>();
        public static bool hasQuit;
        internal static List<GameObject> loaded = new List<GameObject>();
        static string next;

        public static void LoadLevel(string name)
        {
            if (levels.ContainsKey(name))
                next = name;
            else
                Console.WriteLine("error: level " + name + " is not in the build");
        }

        public static void Quit()
        {
            hasQuit = true;
            Console.WriteLine("quit");
        }

        /// <summary>Engine side: one frame. Each behaviour of an active object runs Start once, then
        /// Update, then OnGUI; a level asked for is switched to at the end.</summary>
        public static void Frame()
        {
            GUI.drawn.Clear();
            GUI.taken = false;
            for (int i = 0; i < loaded.Count; i++)
                loaded[i].Run("Update");
            for (int i = 0; i < loaded.Count; i++)
                loaded[i].Run("OnGUI");
            Input.pointer = null;
            Input.tapped = false;
            if (next == null)
                return;
            foreach (GameObject old in loaded)
                old.Call("OnDisable");
            foreach (GameObject old in loaded)
                old.Call("OnDestroy");
            loaded = new List<GameObject>(levels[next]());
            Console.WriteLine("level " + next + " loaded");
            next = null;
            foreach (GameObject fresh in loaded)
                fresh.Call("OnEnable");
        }
    }
}
