// A stand-in for the Unity engine, not Unity: only what this project's code calls, and the frame loop that calls
// each script's Start and Update as the engine does. It draws and plays nothing.
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        public static T[] FindObjectsOfType<T>() where T : Component => GameObject.scene.SelectMany(o => o.GetComponents<T>()).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
        public bool enabled = true;
    }

    public class AudioClip : Object { }

    // Says which clip it plays and whether it is playing; makes no sound.
    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool playOnAwake = true;
        public float spatialBlend;
        public bool isPlaying { get; private set; }
        public void Play() => isPlaying = clip != null;
        public void Stop() => isPlaying = false;
    }

    public class GameObject : Object
    {
        // The objects of the active scene
        internal static List<GameObject> scene = new List<GameObject>();
        readonly List<Component> components = new List<Component>();
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public static GameObject Find(string name) => scene.Find(o => o.name == name);
        public T GetComponent<T>() where T : Component => GetComponents<T>().FirstOrDefault();
        public T[] GetComponents<T>() where T : Component => components.OfType<T>().ToArray();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public record struct Vector3(float x, float y, float z);

    public record struct Color(float r, float g, float b, float a)
    {
        public static Color white => new Color(1, 1, 1, 1);
        public static Color red => new Color(1, 0, 0, 1);
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Mathf
    {
        public const float PI = (float)Math.PI;
        public static float Sin(float f) => (float)Math.Sin(f);
    }

    public static class Resources
    {
        // Resources/<path>.wav beside the build's output, as a clip named after the file; null when there is none.
        public static Object Load(string path) =>
            File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".wav")) ? new AudioClip { name = Path.GetFileName(path) } : null;
    }

    // The frame loop: sets Time.deltaTime, calls Start once on each script not yet started, then every script's Update.
    public static class Engine
    {
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            var scripts = Object.FindObjectsOfType<MonoBehaviour>();
            foreach (var script in scripts.Where(s => !s.started))
            {
                script.started = true;
                Call(script, "Start");
            }
            foreach (var script in scripts)
            {
                Call(script, "Update");
            }
        }

        static void Call(MonoBehaviour script, string method) =>
            script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
    }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(string name);

    public static class SceneManager
    {
        static Scene active;
        public static Scene GetActiveScene() => active;

        // Ends the current scene, whose objects are gone, and makes the named one active; scenes hold no objects here.
        public static void LoadScene(string sceneName)
        {
            GameObject.scene.Clear();
            active = new Scene(sceneName);
        }
    }
}
