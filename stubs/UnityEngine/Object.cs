// Stand-in for the Unity engine's object model: objects, components and game objects. No engine runs;
// the host builds the objects, sets their fields, then sends Awake and Start as a scene load does.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// An object tests true where it exists, as in `if (AdMob.Instance)`.
        /// </summary>
        public static implicit operator bool(Object o) => (object)o != null;
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class MonoBehaviour : Component
    {
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();

        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        /// <summary>
        /// Does not run Awake: the host runs it once the scene's fields are set.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this, name = name };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Calls the named method, public or not, on each component that has it. A coroutine, such as an
        /// IEnumerator Start, runs to its end at once, each AsyncOperation it waits on done meanwhile.
        /// </summary>
        public void SendMessage(string methodName)
        {
            foreach (Component component in components)
            {
                object result = component.GetType()
                    .GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null)
                    ?.Invoke(component, null);
                if (result is System.Collections.IEnumerator routine)
                {
                    while (routine.MoveNext())
                    {
                        (routine.Current as AsyncOperation)?.Wait();
                    }
                }
            }
        }
    }
}
