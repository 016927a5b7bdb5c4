// Stand-in for Unity's engine (not Unity itself): the player loop that the host steps, time, input
// and screen values that the host sets, in-memory PlayerPrefs, the log and the attributes.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>The host's own calls: Reset for a new scene, Step for one frame.</summary>
    public static class Player
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();

        public static IEnumerable<GameObject> Objects { get { return objects; } }

        public static void Reset()
        {
            objects.Clear();
            Time.deltaTime = 0;
            Time.realtimeSinceStartup = 0;
            Input.Reset();
            Screen.width = 1920;
            Screen.fullScreen = true;
            PlayerPrefs.values.Clear();
            SceneManagement.SceneManager.LoadedScene = null;
            LeanTween.Reset();
        }

        /// <summary>
        /// Awake on behaviours not yet awake, Start before a behaviour's first Update, then Update,
        /// the tweens and LateUpdate, for the behaviours of active objects.
        /// </summary>
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.realtimeSinceStartup += deltaTime;
            foreach (MonoBehaviour b in Live(false).Where(b => !b.awake))
            {
                b.awake = true;
                Call(b, "Awake");
            }
            foreach (MonoBehaviour b in Live(true).Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (MonoBehaviour b in Live(true))
            {
                Call(b, "Update");
            }
            LeanTween.Step(deltaTime);
            foreach (MonoBehaviour b in Live(true))
            {
                Call(b, "LateUpdate");
            }
        }

        static List<MonoBehaviour> Live(bool enabledOnly)
        {
            return objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<MonoBehaviour>()
                .Where(b => !enabledOnly || b.enabled).ToList();
        }

        static void Call(MonoBehaviour b, string method)
        {
            if (b.gameObject.activeInHierarchy && (method == "Awake" || b.enabled))
            {
                MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                m?.Invoke(b, null);
            }
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
    }

    public enum KeyCode
    {
        /// <summary>
        /// Only the three mouse buttons exist here; Unity's KeyCode also names the keyboard and
        /// joystick keys.
        /// </summary>
        Mouse0,
        Mouse1,
        Mouse2
    }

    public static class Input
    {
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();

        public static Vector3 mousePosition { get; set; }
        public static int touchCount { get; set; }

        public static float GetAxis(string axisName)
        {
            return axes.TryGetValue(axisName, out float value) ? value : 0;
        }

        public static bool GetKey(KeyCode key)
        {
            return keys.Contains(key);
        }

        public static void SetAxis(string axisName, float value)
        {
            axes[axisName] = value;
        }

        public static void SetKey(KeyCode key, bool down)
        {
            if (down)
            {
                keys.Add(key);
            }
            else
            {
                keys.Remove(key);
            }
        }

        internal static void Reset()
        {
            axes.Clear();
            keys.Clear();
            mousePosition = new Vector3(0, 0, 0);
            touchCount = 0;
        }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1920;
        public static bool fullScreen { get; set; } = true;
    }

    public static class Application
    {
        /// <summary>
        /// Fixed at true here; in Unity it is false in the Editor outside Play mode.
        /// </summary>
        public static bool isPlaying { get { return true; } }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static int GetInt(string key)
        {
            return values.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        /// <summary>
        /// Does nothing here: the values live only in the static dictionary, which Player.Reset
        /// empties, whereas Unity writes them to disk.
        /// </summary>
        public static void Save()
        {
        }
    }

    public class SerializeField : Attribute
    {
    }

    public class MultilineAttribute : Attribute
    {
    }

    public class TextAreaAttribute : Attribute
    {
    }

    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header)
        {
        }
    }

    public class ExecuteInEditMode : Attribute
    {
    }

    public class DisallowMultipleComponent : Attribute
    {
    }
}
