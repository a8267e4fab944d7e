// A plain stand-in for the Unity engine, which can't be had here: only what src/ and the example
// call. No rendering, gravity or collision detection; the example feeds keys, contacts and clicks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal static List<GameObject> objects = new List<GameObject>();

        public static void Destroy(GameObject obj) => objects.Remove(obj);
        public static void DontDestroyOnLoad(GameObject target) => target.kept = true;
        public static T FindObjectOfType<T>() => FindObjectsOfType<T>().FirstOrDefault();
        public static T[] FindObjectsOfType<T>() => objects.SelectMany(o => o.components).OfType<T>().ToArray();
    }

    public class GameObject : Object
    {
        public string tag;
        public Transform transform = new Transform();
        internal List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject() => objects.Add(this);

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            component.SendMessage("Awake");
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // Calls the method of that name, private ones too, on each component that has one.
        public void SendMessage(string methodName, params object[] args) => components.ForEach(c => c.SendMessage(methodName, args));
    }

    public class Component : Object
    {
        public GameObject gameObject;
        internal bool started;

        public Transform transform => gameObject.transform;
        public string tag => gameObject.tag;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal void SendMessage(string methodName, params object[] args) =>
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
    }

    public class MonoBehaviour : Component { }

    public class Transform
    {
        public Vector3 position;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    }

    public enum ForceMode { VelocityChange }

    public class Rigidbody : Component
    {
        public Vector3 velocity;

        public Vector3 position { get => transform.position; set => transform.position = value; }

        // Only VelocityChange is used: the force adds straight to the velocity.
        public void AddForce(float x, float y, float z, ForceMode mode) => velocity = velocity + new Vector3(x, y, z);
    }

    public class Collider : Component { }

    public class Collision
    {
        public Collider collider;
    }

    public enum KeyCode { W, A, S, D }

    public static class Input
    {
        // The keys held now, set by the example.
        public static HashSet<KeyCode> keys = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => keys.Contains(key);
    }

    public static class Time
    {
        public static float deltaTime => 0.02f;
    }

    public static class Application
    {
        public static bool hasQuit;

        public static void Quit() => hasQuit = true;
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
        public string name;
    }

    public static class SceneManager
    {
        // The scenes in build order, each with what makes its objects; set by the example.
        public static (string name, Action build)[] scenes;
        static int active, next = -1;

        public static Scene GetActiveScene() => new Scene { buildIndex = active, name = scenes[active].name };

        // As in Unity, the load takes effect at the next frame.
        public static void LoadScene(int sceneBuildIndex) => next = sceneBuildIndex;
        public static void LoadScene(string sceneName) => next = Array.FindIndex(scenes, s => s.name == sceneName);

        // Plays one frame: a pending load, Start once, FixedUpdate, the physics step, Update.
        public static void Frame()
        {
            if (next >= 0)
            {
                Object.objects.RemoveAll(o => !o.kept);
                (active, next) = (next, -1);
                scenes[active].build();
            }
            List<Component> all = Object.FindObjectsOfType<Component>().ToList();
            foreach (Component component in all.Where(c => !c.started))
            {
                component.started = true;
                component.SendMessage("Start");
            }
            all.ForEach(c => c.SendMessage("FixedUpdate"));
            all.OfType<Rigidbody>().ToList().ForEach(rb => rb.position = rb.position + rb.velocity * Time.deltaTime);
            all.ForEach(c => c.SendMessage("Update"));
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }
}
