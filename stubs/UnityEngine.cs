// Stand-in for the Unity engine (namespace UnityEngine). Not the engine: only the members that the
// scripts in src/ call, on objects that live in one scene. The player loop that runs them is in
// PlayerLoop.cs.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object obj) { PlayerLoop.destroyed.Add(obj); }

        public static void DontDestroyOnLoad(Object target) { PlayerLoop.kept.Add(target); }

        public static T FindObjectOfType<T>() where T : Component { return FindObjectsOfType<T>().FirstOrDefault(); }

        public static T[] FindObjectsOfType<T>() where T : Component { return PlayerLoop.Active<T>().ToArray(); }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject.transform; } }

        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        internal bool wasEnabled, started;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the routine to its first yield at once; the player loop runs the rest.</summary>
        public void StartCoroutine(System.Collections.IEnumerator routine) { PlayerLoop.Resume(new PlayerLoop.Routine { owner = this, body = routine }); }

        public void Invoke(string methodName, float time) { PlayerLoop.invokes.Add(new PlayerLoop.Call { owner = this, method = methodName, at = PlayerLoop.time + time }); }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();
        bool activeSelf = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            PlayerLoop.objects.Add(this);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this, name = name };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component { return components.OfType<T>().FirstOrDefault(); }

        public void SetActive(bool value) { activeSelf = value; }

        public bool activeInHierarchy { get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public static GameObject Find(string name) { return PlayerLoop.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy); }
    }

    public class Transform : Component
    {
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Quaternion rotation;
        Transform mParent;

        /// <summary>A child keeps its world position when its parent is set, as in Unity.</summary>
        public Transform parent
        {
            get { return mParent; }
            set { Vector3 world = position; mParent = value; position = world; }
        }

        public Vector3 position
        {
            get { return mParent == null ? localPosition : mParent.position + localPosition; }
            set { localPosition = mParent == null ? value : value - mParent.position; }
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * System.Math.Clamp(t, 0f, 1f); }

        public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
        {
            Vector3 gap = target - current;
            float distance = (float)System.Math.Sqrt(gap.x * gap.x + gap.y * gap.y + gap.z * gap.z);
            return distance <= maxDistanceDelta ? target : current + gap * (maxDistanceDelta / distance);
        }
    }

    /// <summary>Holds its Euler angles only: no script here turns one rotation by another.</summary>
    public struct Quaternion
    {
        public Vector3 eulerAngles;

        public static Quaternion Euler(float x, float y, float z) { return new Quaternion { eulerAngles = new Vector3(x, y, z) }; }
    }

    public record struct Rect(float x, float y, float width, float height);

    public class Camera : Behaviour
    {
        public Rect rect = new Rect(0, 0, 1, 1);
        public float orthographicSize = 5;

        public static Camera main { get { return Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.tag == "MainCamera"); } }

        /// <summary>Orthographic: the camera's position is the screen's centre, and orthographicSize world
        /// units span half the screen's height.</summary>
        public Vector3 WorldToScreenPoint(Vector3 point)
        {
            float pixels = Screen.height / 2f / orthographicSize;
            Vector3 offset = point - transform.position;
            return new Vector3(Screen.width / 2f + offset.x * pixels, Screen.height / 2f + offset.y * pixels, offset.z);
        }
    }

    public static class Screen
    {
        public static int width = 1280, height = 720;
    }

    public static class Time
    {
        public static readonly float deltaTime = 1f / 60f;
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        /// <summary>The top is excluded.</summary>
        public static int Range(int min, int max) { return random.Next(min, max); }

        public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
    }

    public enum KeyCode { Escape }

    /// <summary>No keyboard here: no key is ever pressed.</summary>
    public static class Input
    {
        public static bool GetKeyDown(KeyCode key) { return false; }
    }

    public static class Debug
    {
        public static void Log(object message) { System.Console.WriteLine(message); }
    }

    public static class Application
    {
        public static int loadedLevel;

        /// <summary>Takes effect at the end of the frame. No scene files exist, so the level loaded is empty.</summary>
        public static void LoadLevel(int index) { PlayerLoop.levelToLoad = index; }

        /// <summary>No browser here: prints the address.</summary>
        public static void OpenURL(string url) { System.Console.WriteLine("OpenURL " + url); }
    }

    /// <summary>No device here: prints that it would vibrate.</summary>
    public static class Handheld
    {
        public static void Vibrate() { System.Console.WriteLine("Vibrate"); }
    }

    public class Collider : Behaviour { }

    /// <summary>A box of size around its transform's position.</summary>
    public class BoxCollider : Collider
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    /// <summary>Nothing falls here: the flag is kept for the scripts that set it.</summary>
    public class Rigidbody : Component
    {
        public bool useGravity;
    }

    public class Animator : Behaviour { }

    /// <summary>Plays from the start, as Unity's play-on-awake; no sound is made.</summary>
    public class AudioSource : Behaviour
    {
        public bool isPlaying = true;

        public void Stop() { isPlaying = false; }
    }

    public class ParticleEmitter : Component
    {
        public bool emit;
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class RequireComponent : System.Attribute
    {
        public RequireComponent(System.Type type) { }
    }

    public class AddComponentMenu : System.Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    public class ExecuteInEditMode : System.Attribute { }

    public class HideInInspector : System.Attribute { }
}
