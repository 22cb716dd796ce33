// Stand-in for the Unity engine: the members that the game's scripts call, and a player loop
// (Player) that the host drives in Unity's place: it loads the scene and runs frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class GameObject
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        private readonly List<Component> components = new List<Component>();
        public string name;
        public string tag;
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            all.Add(this);
        }

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            // Unlike Unity, deactivating calls no OnDisable, and activating enables only this
            // object's behaviours, not those on children that become active with it.
            if (value && Player.loaded && activeInHierarchy)
                foreach (var b in GetComponents<MonoBehaviour>()) Player.Enable(b);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            if (component is MonoBehaviour b && Player.loaded && activeInHierarchy) Player.Enable(b);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>As in Unity, only active objects are found.</summary>
        public static GameObject Find(string name) => all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        public static GameObject FindGameObjectWithTag(string tag) => all.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();
        /// <summary>
        /// Unlike Unity, whose GetComponentsInChildren skips inactive objects by default, this stub
        /// also returns components on inactive children.
        /// </summary>
        public T[] GetComponentsInChildren<T>() =>
            gameObject.GetComponents<T>().Concat(transform.children.SelectMany(c => c.GetComponentsInChildren<T>())).ToArray();

        public void BroadcastMessage(string methodName, SendMessageOptions options)
        {
            // The options are ignored, so nothing is logged when no behaviour has the method,
            // unlike Unity with RequireReceiver.
            foreach (var b in GetComponentsInChildren<MonoBehaviour>()) Player.Call(b, methodName);
        }
    }

    public class MonoBehaviour : Component
    {
        internal bool awoken, started;
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;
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
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1;
        public bool interactable = true;
        public bool blocksRaycasts = true;
    }

    public class Sprite
    {
        public string name;
    }

    public class AudioSource : Component
    {
        public bool isPlaying { get; private set; }
        /// <summary>
        /// Play only sets isPlaying, and nothing sets it back to false, whereas Unity clears it
        /// when playback ends.
        /// </summary>
        public void Play() => isPlaying = true;
    }

    public static class JsonUtility
    {
        private static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true };
        public static T FromJson<T>(string json) => string.IsNullOrEmpty(json) ? default : JsonSerializer.Deserialize<T>(json, options);
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static void SetString(string key, string value) => values[key] = value;
        public static void SetInt(string key, int value) => values[key] = value;
        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) ? (int)v : defaultValue;
        public static bool HasKey(string key) => values.ContainsKey(key);
    }

    public class AndroidJavaObject
    {
        public virtual void Call(string methodName, params object[] args) => throw new Exception("java.lang.NoSuchMethodError: " + methodName);
        public T GetStatic<T>(string fieldName) =>
            fieldName == "currentActivity" ? (T)(object)UnityPlayerActivity.current : throw new Exception("java.lang.NoSuchFieldError: " + fieldName);
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className)
        {
            if (className != "com.unity3d.player.UnityPlayer") throw new Exception("java.lang.ClassNotFoundException: " + className);
        }
    }

    /// <summary>The Android side calls the C# methods of a proxy by name.</summary>
    public class AndroidJavaProxy
    {
        public AndroidJavaProxy(string javaInterface) { }
        public virtual object Invoke(string methodName, object[] args) => GetType().GetMethod(methodName).Invoke(this, args);
    }

    /// <summary>
    /// The host's side of the player loop. Load runs Awake and OnEnable of every active behaviour;
    /// Frame runs due Starts, then Update and OnGUI of every active behaviour. As in Unity, an
    /// exception in a message is logged and the loop goes on.
    /// </summary>
    public static class Player
    {
        internal static bool loaded;

        /// <summary>A fresh start: no objects, empty PlayerPrefs, a new app activity.</summary>
        public static void Reset()
        {
            GameObject.all.Clear();
            PlayerPrefs.values.Clear();
            UnityPlayerActivity.current = new UnityPlayerActivity();
            loaded = false;
        }

        public static void Load()
        {
            loaded = true;
            foreach (var b in Active()) if (!b.awoken && b.gameObject.activeInHierarchy) Enable(b);
        }

        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (var b in Active().Where(b => !b.started))
            {
                b.started = true;
                Call(b, "Start");
            }
            foreach (var b in Active()) Call(b, "Update");
            foreach (var b in Active()) Call(b, "OnGUI");
        }

        private static MonoBehaviour[] Active() =>
            GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<MonoBehaviour>()).ToArray();

        internal static void Enable(MonoBehaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            Call(b, "OnEnable");
        }

        internal static void Call(MonoBehaviour b, string message)
        {
            try
            {
                b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(b, null);
            }
            catch (TargetInvocationException e)
            {
                Debug.Log(e.InnerException);
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Button : Component { }

    public class Image : Component
    {
        public Sprite sprite;
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem { }
}
