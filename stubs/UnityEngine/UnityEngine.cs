// Stand-in for the Unity engine, written for this project: not Unity's code.
// It holds only what the game's scripts in src/ and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }
        public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    }

    public struct Quaternion
    {
        public static Quaternion identity => default;
    }

    public class Object
    {
        /// <summary>
        /// The copy is active even when the original is inactive, unlike Unity, whose clone of an
        /// inactive object stays inactive.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => original.Copy(position);
        public static void Destroy(GameObject obj) => Runner.destroyed.Add(obj);
    }

    public class Component : Object
    {
        internal bool started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal Component CopyTo(GameObject owner)
        {
            var copy = (Component)MemberwiseClone();
            copy.gameObject = owner;
            copy.started = false;
            return copy;
        }
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Console.WriteLine(message);

        /// <summary>
        /// The routine first runs later in the same frame, after every Update, unlike Unity, which
        /// runs it up to its first yield at once.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) =>
            Runner.coroutines.Add(new Runner.Coroutine { owner = gameObject, routine = routine, due = float.MinValue });

        public void StartCoroutine(string methodName) =>
            StartCoroutine((IEnumerator)GetType().GetMethod(methodName, Runner.AnyMember).Invoke(this, null));
    }

    public class GameObject : Object
    {
        internal bool active = true;
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public Transform transform { get; private set; }

        public GameObject()
        {
            transform = AddComponent<Transform>();
            Runner.objects.Add(this);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag) => Runner.objects.Where(o => o.active && o.tag == tag).ToArray();
        public bool CompareTag(string tag) => this.tag == tag;
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public void SetActive(bool value) => active = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        internal GameObject Copy(Vector3 position)
        {
            var copy = new GameObject { tag = tag };
            copy.components.Clear();
            copy.components.AddRange(components.Select(c => c.CopyTo(copy)));
            copy.transform = copy.GetComponent<Transform>();
            copy.transform.position = position;
            return copy;
        }
    }

    public class Transform : Component
    {
        public Vector3 position { get; set; }
        public Vector3 eulerAngles { get; set; }
        public void Translate(Vector3 translation) => position += translation;
        /// <summary>
        /// Angles add up unwrapped, so -150 stays -150, unlike Unity, whose eulerAngles read back
        /// within 0 to 360.
        /// </summary>
        public void Rotate(Vector3 eulers) => eulerAngles += eulers;
    }

    public class Material
    {
        public Vector2 mainTextureOffset { get; set; }
    }

    public class Renderer : Component
    {
        public Material material { get; set; } = new Material();
    }

    public class Camera : Component { }

    /// <summary>A box of the given size centred on its object.</summary>
    public class Collider2D : Component
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public enum KeyCode { UpArrow, DownArrow, RightArrow, LeftArrow, LeftShift, RightShift, Escape }

    public static class Input
    {
        internal static HashSet<KeyCode> held = new HashSet<KeyCode>(), heldBefore = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key) => held.Contains(key);
        public static bool GetKeyDown(KeyCode key) => held.Contains(key) && !heldBefore.Contains(key);

        /// <summary>
        /// This gives -1, 0 or 1 at once, unlike Unity, whose keyboard axes ramp up and down with
        /// sensitivity and gravity.
        /// </summary>
        public static float GetAxis(string axisName) => axisName == "Horizontal"
            ? Axis(KeyCode.RightArrow, KeyCode.LeftArrow)
            : Axis(KeyCode.UpArrow, KeyCode.DownArrow);

        static float Axis(KeyCode positive, KeyCode negative) => (GetKey(positive) ? 1 : 0) - (GetKey(negative) ? 1 : 0);
    }

    public static class Time
    {
        public static float deltaTime => 1f / 60;
        public static float time => Runner.frame / 60f;
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int minInclusive, int maxExclusive) => random.Next(minInclusive, maxExclusive);
    }

    public static class Application
    {
        internal static bool quitting;
        public static void Quit() => quitting = true;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}

namespace UnityEngine.SceneManagement
{
    public class SceneManager { }
}
