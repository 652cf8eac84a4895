// A plain in-memory stand-in for the Unity engine, not the engine itself. It keeps objects,
// components and PlayerPrefs in memory and draws, plays and simulates nothing. It holds only what
// the game's scripts call, plus the little that the host in example/ needs to create objects and
// send them messages.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Takes a GameObject out of the scene, so Find no longer finds it.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject gameObject) GameObject.scene.Remove(gameObject);
        }

        /// <summary>
        /// Keeps the whole GameObject, also when a component is given, through scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object obj) => (obj as GameObject ?? ((Component) obj).gameObject).kept = true;
    }

    public class GameObject : Object
    {
        /// <summary>
        /// The objects in the loaded scene, in the order they were made.
        /// </summary>
        public static readonly List<GameObject> scene = new List<GameObject>();

        public string tag = "Untagged";

        public readonly List<Component> components = new List<Component>();

        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
            scene.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this, name = name };
            components.Add(component);
            return component;
        }

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        public static GameObject Find(string name) => scene.Find(gameObject => gameObject.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => (Transform) GetComponent(typeof(Transform));

        public Renderer renderer => (Renderer) GetComponent(typeof(Renderer));

        public AudioSource audio => (AudioSource) GetComponent(typeof(AudioSource));

        public GUIText guiText => (GUIText) GetComponent(typeof(GUIText));

        public GUITexture guiTexture => (GUITexture) GetComponent(typeof(GUITexture));

        public Component GetComponent(Type type) => gameObject.GetComponent(type);
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
    }

    public class Transform : Component
    {
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        public Transform parent;

        public Transform root => parent == null ? this : parent.root;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Material
    {
        public Texture mainTexture;

        public Color color = new Color(1f, 1f, 1f, 1f);
    }

    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
    }

    public class GUIText : Behaviour
    {
        public Material material = new Material();
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() => isPlaying = true;

        public void Stop() => isPlaying = false;
    }

    public class Collider : Component
    {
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

        public static Color yellow => new Color(1f, 1f, 0f, 1f);

        public static Color green => new Color(0f, 1f, 0f, 1f);
    }

    public static class Time
    {
        public static float deltaTime = 0.02f;
    }

    public class WaitForSeconds
    {
        public readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => GetInt(key, 0);

        public static int GetInt(string key, int defaultValue) => ints.TryGetValue(key, out int value) ? value : defaultValue;

        public static void SetInt(string key, int value) => ints[key] = value;

        public static void DeleteAll() => ints.Clear();
    }

    public static class Application
    {
        public static int loadedLevel { get; private set; }

        /// <summary>
        /// Builds scene index into GameObject.scene; the host sets it.
        /// </summary>
        public static Action<int> buildScene;

        /// <summary>
        /// Destroys every object that DontDestroyOnLoad does not keep, then has the host build the
        /// scene.
        /// </summary>
        public static void LoadLevel(int index)
        {
            GameObject.scene.RemoveAll(gameObject => !gameObject.kept);
            loadedLevel = index;
            buildScene(index);
        }
    }
}
