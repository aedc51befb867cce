// A plain stand-in for the Unity engine and Vuforia, which cannot run here: only the members that
// src/ and the example call. The example sets Time and the keys held.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        List<Component> components = new List<Component>();

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        // Calls the method of that name, public or not, on every component that has one.
        public void SendMessage(string methodName)
        {
            foreach (Component component in components)
                component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes)?.Invoke(component, null);
        }
    }

    public class Component
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component { }

    public class Renderer : Component
    {
        public Material sharedMaterial;
        public bool enabled = true;
    }

    public class MeshRenderer : Renderer { }

    public class Material
    {
        public string name;
    }

    public class Canvas : Component { }

    public class SerializeField : Attribute { }

    public static class Time
    {
        /// <summary>
        /// In Unity this is read-only and advanced by the engine; here it is a plain field that the
        /// example sets.
        /// </summary>
        public static float deltaTime;
        public static float realtimeSinceStartup;
    }

    public static class Mathf
    {
        public static int CeilToInt(float f)
        {
            return (int)Math.Ceiling(f);
        }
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
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }

        public static int GetInt(string key)
        {
            return ints.GetValueOrDefault(key);
        }
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        public static HashSet<KeyCode> keysHeld = new HashSet<KeyCode>();

        public static bool GetKey(KeyCode key)
        {
            return keysHeld.Contains(key);
        }
    }

    public static class Application
    {
        public static bool hasQuit;

        public static void Quit()
        {
            // Only raises a flag that the example's loop checks, whereas Unity's Quit ends the
            // player.
            hasQuit = true;
        }
    }

    public static class Random { }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string sceneToLoad;

        public static void LoadScene(string sceneName)
        {
            // Only records the name, whereas Unity loads the scene and destroys the current
            // scene's objects; here the example reacts to this field.
            sceneToLoad = sceneName;
        }
    }
}

namespace Vuforia
{
    public class TrackableBehaviour : UnityEngine.Component { }
}
