// Stand-in for the Unity engine, which does not run here. It holds only the members that the
// project calls, and what the host (example/) needs to drive frames: Input.Press for a key held
// one frame, and Application.EndFrame, which completes scene loads and names the scene to build.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace UnityEngine
{
    public enum KeyCode
    {
        Escape
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 zero => new Vector3(0, 0, 0);
        public static Vector3 one => new Vector3(1, 1, 1);
    }

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color white => new Color(1, 1, 1, 1);
        public static Color red => new Color(1, 0, 0, 1);
        public static Color green => new Color(0, 1, 0, 1);
        public static Color gray => new Color(0.5f, 0.5f, 0.5f, 1);
    }

    public class GameObject
    {
        public string name;
        public readonly Transform transform;
        readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
        }

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// This only sets the flag, unlike Unity, where SetActive also runs OnEnable or OnDisable
        /// on the components.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
        }

        /// <summary>
        /// The component is made without calling Awake, unlike Unity, where AddComponent runs Awake
        /// at once.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Calls the named method, of any access, on each component that has it.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in components.ToArray())
            {
                component.Call(methodName);
            }
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public string name => gameObject.name;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        internal void Call(string methodName)
        {
            MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
            method?.Invoke(this, null);
        }
    }

    public class Transform : Component
    {
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                parentTransform?.children.Add(this);
            }
        }

        public Transform Find(string childName)
        {
            // Only a direct child's exact name matches, unlike Unity, where Find also follows a
            // path separated by '/'.
            return children.Find(child => child.name == childName);
        }
    }

    public class MonoBehaviour : Component
    {
        /// <summary>
        /// Runs the coroutine through at once.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
            }
        }

        /// <summary>
        /// Calls the named method at once; the delay is not waited for.
        /// </summary>
        public void Invoke(string methodName, float time)
        {
            Call(methodName);
        }
    }

    public class AudioClip
    {
        public string name;
    }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("[sound] " + clip.name);
        }
    }

    public class AsyncOperation
    {
        public readonly string sceneName;
        /// <summary>
        /// Progress starts at 0.9, unlike Unity, where it rises from 0 and holds at 0.9 only while
        /// activation is withheld.
        /// </summary>
        public float progress = 0.9f;
        public bool isDone;
        public bool allowSceneActivation = true;

        public AsyncOperation(string sceneName)
        {
            this.sceneName = sceneName;
        }
    }

    public static class Application
    {
        static readonly List<AsyncOperation> loads = new List<AsyncOperation>();

        public static AsyncOperation LoadLevelAsync(string sceneName)
        {
            AsyncOperation load = new AsyncOperation(sceneName);
            loads.Add(load);
            return load;
        }

        public static void Quit()
        {
            // This only prints, unlike Unity, where the player closes.
            Console.WriteLine("[application] Quit");
        }

        /// <summary>
        /// Ends the host's frame: releases the keys, and completes the loads whose activation is
        /// allowed. Returns the name of the scene that the host is to build, or null.
        /// </summary>
        public static string EndFrame()
        {
            Input.Release();
            string scene = null;
            foreach (AsyncOperation load in loads.FindAll(load => load.allowSceneActivation))
            {
                load.progress = 1f;
                load.isDone = true;
                loads.Remove(load);
                scene = load.sceneName;
                Console.WriteLine("[application] scene loaded: " + scene);
            }
            return scene;
        }
    }

    public static class Input
    {
        static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();

        /// <summary>
        /// Holds the key down for the host's current frame.
        /// </summary>
        public static void Press(KeyCode key)
        {
            pressed.Add(key);
        }

        internal static void Release()
        {
            pressed.Clear();
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return pressed.Contains(key);
        }
    }

    public static class Time
    {
        static readonly Stopwatch clock = Stopwatch.StartNew();
        public static float timeScale = 1f;

        /// <summary>
        /// These are wall-clock seconds, unlike Unity, where timeScale slows Time.time and it stays
        /// fixed within a frame.
        /// </summary>
        public static float time => (float)clock.Elapsed.TotalSeconds;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine("[log] " + message);
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values are kept in memory for the process only, unlike Unity, which writes them to disk.
        /// </summary>
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue)
        {
            return values.TryGetValue(key, out object value) ? (int)value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static float GetFloat(string key, float defaultValue)
        {
            return values.TryGetValue(key, out object value) ? (float)value : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            values[key] = value;
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }
}
