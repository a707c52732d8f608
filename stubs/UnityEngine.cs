// A plain stand-in for Unity: no physics or rendering, only what src/ and example/ call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>
        /// Removes at once, unlike Unity, which destroys only after the current frame's updates.
        /// </summary>
        public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);

        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject { transform = new() { position = position, rotation = rotation } };
            copy.components = original.components.Select(c => (Component)c.MemberwiseClone()).ToList();
            copy.components.ForEach(c => c.gameObject = copy);
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
        public Transform transform => gameObject.transform;
    }

    public class MonoBehaviour : Component { }

    public class Transform
    {
        public Vector3 position;
        public Quaternion rotation;
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
    }

    public class Collider2D : Component { }

    public class Collision2D { }

    public class GameObject : Object
    {
        public static List<GameObject> scene = new();
        public List<Component> components = new();
        public string tag;
        public int layer;
        public bool activeSelf = true;
        public Transform transform = new();

        public GameObject() => scene.Add(this);

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public void SetActive(bool value) => activeSelf = value;

        public static GameObject FindGameObjectWithTag(string tag) => scene.Find(o => o.tag == tag);

        /// <summary>
        /// Finds only non-public methods and skips silently when none match; Unity also calls
        /// public ones and by default logs an error.
        /// </summary>
        public void SendMessage(string name, params object[] args) =>
            components.ForEach(c => c.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(c, args));
    }

    public record struct Vector2(float x, float y)
    {
        public static Vector2 up => new(0, 1);
        public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 left => new(-1, 0, 0);
        public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    }

    public struct Quaternion { }

    public enum KeyCode { Space }

    public static class Input
    {
        public static KeyCode? pressed;
        public static bool GetKeyDown(KeyCode key) => pressed == key;
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public static class Random
    {
        /// <summary>
        /// Excludes max, unlike Unity's float Range, which includes it.
        /// </summary>
        public static float Range(float min, float max) => System.Random.Shared.NextSingle() * (max - min) + min;
    }
}

namespace UnityEngine.UI
{
    public class Text
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(string name);

    public static class SceneManager
    {
        public static Dictionary<string, System.Action> builders = new();
        static Scene active;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string name)
        {
            // Rebuilds at once, unlike Unity, which loads on the next frame.
            GameObject.scene.Clear();
            active = new(name);
            builders[name]();
        }
    }
}
