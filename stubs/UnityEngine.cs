// A stand-in for the Unity engine, with only what Cheats.cs uses.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        protected static readonly List<Component> components = new();
        internal bool destroyed;

        public static T FindObjectOfType<T>() where T : Object
        {
            // Unlike Unity, which skips inactive objects here, this stub ignores activeInHierarchy
            // and filters only on the owning GameObject's destroyed flag.
            return components.Find(c => c is T && !c.gameObject.destroyed) as T;
        }

        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
        }

        public static void DontDestroyOnLoad(Object target)
        {
        }
    }

    public class GameObject : Object
    {
        public bool activeInHierarchy = true;

        public void SetActive(bool value)
        {
            activeInHierarchy = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;
    }

    public class MonoBehaviour : Component
    {
    }

    public static class Time
    {
        public static float timeScale = 1;
    }

    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> store = new();

        public static int GetInt(string key)
        {
            return store.GetValueOrDefault(key);
        }

        public static void SetInt(string key, int value)
        {
            store[key] = value;
        }

        public static void DeleteAll()
        {
            store.Clear();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
    }

    public enum LoadSceneMode
    {
    }

    public static class SceneManager
    {
        public static event System.Action<Scene, LoadSceneMode> sceneLoaded;

        public static void LoadScene(int sceneBuildIndex)
        {
            // Unlike Unity, no scene is loaded or unloaded: the event just fires at once.
            sceneLoaded?.Invoke(new Scene { buildIndex = sceneBuildIndex }, default);
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
    }
}
