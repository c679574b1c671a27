// Stands in for the Unity engine, which is not rebuilt here: only what the scripts of src/ call and
// what the example needs to play the engine's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        public string name;
        private readonly List<Component> components = new List<Component>();

        public GameObject(string name) { this.name = name; }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

        public Component GetComponent(string type) { return components.Find(c => c.GetType().Name == type); }

        /// <summary>
        /// A message that a script lacks is skipped silently here. Unity's SendMessage, with its
        /// default options, logs an error when no component receives it.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>())
                behaviour.GetType()
                    .GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(behaviour, null);
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
        public Component GetComponent(string type) { return gameObject.GetComponent(type); }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour { }

    public class Halo : Behaviour { }

    public class Light : Behaviour
    {
        public Color color { get; set; } = new Color(1, 1, 1);
        public float intensity { get; set; } = 1;
        public float range { get; set; } = 10;
        public float shadowStrength { get; set; } = 1;
        public float shadowBias { get; set; } = 0.05f;
        public float shadowNearPlane { get; set; } = 0.2f;
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b) { this.r = r; this.g = g; this.b = b; a = 1; }
    }

    /// <summary>
    /// Only F is defined here, while Unity's KeyCode lists every key.
    /// </summary>
    public enum KeyCode { F }

    public static class Input
    {
        private static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key) { return down.Contains(key); }

        // The host calls this before each frame with the keys that went down in it.
        public static void SetKeysDown(params KeyCode[] keys)
        {
            down.Clear();
            down.UnionWith(keys);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
}

namespace UnityEngine.Scripting
{
    public class PreserveAttribute : Attribute { }
}
