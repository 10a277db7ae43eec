// Stand-in for the Unity engine: objects, components and behaviours of one scene.
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// A blank copy of the original, added to the scene.
        /// </summary>
        public static GameObject Instantiate(GameObject original)
        {
            return new GameObject(original.name + "(Clone)");
        }

        public static void Destroy(Object obj)
        {
            Player.objects.Remove(obj as GameObject);
        }
    }

    public class GameObject : Object
    {
        public Transform transform = new Transform();
        internal List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            Player.objects.Add(this);
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T)
                {
                    return (T)component;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            component.name = name;
            components.Add(component);
            return component;
        }
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform
        {
            get { return gameObject.transform; }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        /// <summary>
        /// Runs the routine to its first yield now; the player loop resumes it later.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Player.Start(routine);
        }
    }

    public class Resources
    {
        /// <summary>
        /// A blank asset where a placeholder Resources/path.prefab ships beside the program, else null.
        /// </summary>
        public static T Load<T>(string path) where T : Object
        {
            if (!File.Exists(Path.Combine(System.AppContext.BaseDirectory, "Resources", path + ".prefab")))
            {
                return null;
            }
            GameObject asset = new GameObject(path);
            // An asset is not part of the scene.
            Player.objects.Remove(asset);
            return asset as T;
        }
    }
}
