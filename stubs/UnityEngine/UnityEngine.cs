// Stand-in for the Unity engine, which is not on these machines and is not rebuilt. It holds only
// the members that src/ calls, plus the engine's own part: Engine.Frame runs one frame of the scene.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute { }

    public class Sprite
    {
        public string name;
        public Sprite(string name) { this.name = name; }
    }

    public class WaitForSeconds
    {
        public float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();
        // As in Unity, max is excluded.
        public static int Range(int min, int max) { return source.Next(min, max); }
    }

    public static class Input
    {
        internal static bool mouseUp;
        /// <summary>
        /// In this stub, any button other than 0 gives false, whereas Unity also reports the right
        /// and middle buttons.
        /// </summary>
        public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
    }

    public static class Application
    {
        public static bool HasQuit { get; private set; }
        /// <summary>
        /// Quit here only sets HasQuit and the program carries on; a Unity build closes the
        /// application.
        /// </summary>
        public static void Quit() { HasQuit = true; }
    }

    public class Component
    {
        public GameObject gameObject;
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
        public static void print(object message) { Console.WriteLine(message); }
        public void StartCoroutine(IEnumerator routine) { Engine.Resume(this, routine); }
    }

    public class GameObject
    {
        // The objects of the loaded scene; SceneManager.LoadScene ends them.
        internal static readonly List<GameObject> scene = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        public string name;
        public string tag;

        public GameObject(string name)
        {
            this.name = name;
            scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        /// <summary>
        /// In this stub, a tag that is not defined gives null, whereas Unity throws.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) { return scene.FirstOrDefault(o => o.tag == tag); }

        internal IEnumerable<MonoBehaviour> Behaviours() { return components.OfType<MonoBehaviour>(); }
    }

    /// <summary>
    /// The engine's part: a simulated clock, the mouse button and the frame loop.
    /// </summary>
    public static class Engine
    {
        public const double FrameSeconds = 0.25;
        public static double Time { get; private set; }
        static readonly List<(MonoBehaviour owner, IEnumerator routine, double at)> waiting =
            new List<(MonoBehaviour, IEnumerator, double)>();

        /// <summary>
        /// Moves the clock one frame on, starts what has not started, runs every Update, then goes
        /// on with each coroutine whose wait has passed.
        /// </summary>
        public static void Frame(bool mouseButtonUp = false)
        {
            Time += FrameSeconds;
            Input.mouseUp = mouseButtonUp;
            List<MonoBehaviour> behaviours = GameObject.scene.SelectMany(o => o.Behaviours()).ToList();
            foreach (MonoBehaviour behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                Call(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in behaviours)
                Call(behaviour, "Update");
            foreach (var coroutine in waiting.Where(c => c.at <= Time).ToList())
            {
                waiting.Remove(coroutine);
                if (Alive(coroutine.owner))
                    Resume(coroutine.owner, coroutine.routine);
            }
            Input.mouseUp = false;
        }

        internal static void Resume(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine.MoveNext())
                waiting.Add((owner, routine, Time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
        }

        static bool Alive(MonoBehaviour behaviour) { return GameObject.scene.Contains(behaviour.gameObject); }

        static void Call(MonoBehaviour behaviour, string method)
        {
            if (Alive(behaviour))
                behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(behaviour, null);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component { public string text; }

    public class Image : Component { public Sprite sprite; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string LoadedScene { get; private set; }

        public static void LoadScene(string sceneName)
        {
            // The new scene replaces the old one at once in this stub, whereas Unity loads it in
            // the next frame.
            GameObject.scene.Clear();
            LoadedScene = sceneName;
        }
    }
}
