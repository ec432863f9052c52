// Stand-in for the Unity engine's scene objects (UnityEngine), not Unity itself: only the members
// that the scripts, the example and the tests call, so the scripts run as a plain .NET program.
// Engine.Frame plays the host's part and sends the engine's messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>
        /// Clones the original's GameObject and its children under parent. References between
        /// objects of that hierarchy point into the clone, others are kept, and events start empty.
        /// </summary>
        public static T Instantiate<T>(T original, Transform parent) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            Dictionary<Object, Object> clones = new Dictionary<Object, Object>();
            GameObject copy = Engine.Clone(source, clones);
            foreach (KeyValuePair<Object, Object> pair in clones)
            {
                if (pair.Key is Component)
                    Engine.CopyFields(pair.Key, pair.Value, clones);
            }
            copy.transform.SetParent(parent);
            Engine.Wake(copy);
            return (T)clones[original];
        }

        /// <summary>
        /// Takes a GameObject and its children out of the scene at once.
        /// </summary>
        public static void Destroy(Object obj)
        {
            Engine.Destroy((GameObject)obj);
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Engine.scene)
            {
                T found = go.activeInHierarchy ? go.GetComponent<T>() : null;
                if (found != null)
                    return found;
            }
            return null;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            Add(typeof(RectTransform), false);
            Engine.scene.Add(this);
        }

        public Transform transform { get { return (Transform)components[0]; } }
        public bool activeSelf { get { return active; } }
        internal bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        public void SetActive(bool value)
        {
            active = value;
            Engine.Wake(this);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)Add(typeof(T), true);
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        internal Component Add(Type type, bool wake)
        {
            Component component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            if (wake)
                Engine.Wake(this);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
    }

    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }
        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public void SetParent(Transform value)
        {
            if (parent != null)
                parent.children.Remove(this);
            parent = value;
            if (value != null)
                value.children.Add(this);
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Vector2 anchorMin = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax = new Vector2(0.5f, 0.5f);
        public Vector2 pivot = new Vector2(0.5f, 0.5f);
    }

    /// <summary>
    /// The host's side, stand-in only: the live GameObjects and the messages sent to their
    /// behaviours, found by reflection on the class and its base classes, private ones included.
    /// </summary>
    public static class Engine
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();

        /// <summary>
        /// Plays one frame: Start once for each live active behaviour that has not started, then
        /// Update for each.
        /// </summary>
        public static void Frame(float seconds)
        {
            Time.deltaTime = seconds;
            List<MonoBehaviour> live = scene.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour behaviour in live.Where(b => !b.started && Alive(b)))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (MonoBehaviour behaviour in live.Where(Alive))
                Send(behaviour, "Update");
        }

        static bool Alive(MonoBehaviour behaviour)
        {
            return scene.Contains(behaviour.gameObject) && behaviour.gameObject.activeInHierarchy;
        }

        /// <summary>
        /// Sends Awake to each behaviour of an active hierarchy that has not had it.
        /// </summary>
        internal static void Wake(GameObject go)
        {
            if (!go.activeInHierarchy)
                return;
            foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour>().Where(b => !b.awoken).ToList())
            {
                behaviour.awoken = true;
                Send(behaviour, "Awake");
            }
            foreach (Transform child in go.transform.children.ToList())
                Wake(child.gameObject);
        }

        internal static void Destroy(GameObject go)
        {
            foreach (Transform child in go.transform.children.ToList())
                Destroy(child.gameObject);
            foreach (MonoBehaviour behaviour in go.components.OfType<MonoBehaviour>().Where(b => b.awoken))
                Send(behaviour, "OnDestroy");
            go.transform.SetParent(null);
            scene.Remove(go);
        }

        internal static GameObject Clone(GameObject source, Dictionary<Object, Object> clones)
        {
            GameObject copy = new GameObject(source.name);
            copy.active = source.active;
            clones[source] = copy;
            clones[source.transform] = copy.transform;
            foreach (Component component in source.components.Skip(1))
                clones[component] = copy.Add(component.GetType(), false);
            foreach (Transform child in source.transform.children)
                Clone(child.gameObject, clones).transform.SetParent(copy.transform);
            return copy;
        }

        /// <summary>
        /// Copies the fields that a component's own classes declare; the engine's bookkeeping in
        /// Component, Transform and MonoBehaviour stays the clone's.
        /// </summary>
        internal static void CopyFields(Object from, Object to, Dictionary<Object, Object> clones)
        {
            for (Type type = from.GetType(); type != typeof(Component) && type != typeof(Transform) && type != typeof(MonoBehaviour); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    field.SetValue(to, Map(field.GetValue(from), clones));
            }
        }

        static object Map(object value, Dictionary<Object, Object> clones)
        {
            Object obj = value as Object;
            Object clone;
            if (obj != null)
                return clones.TryGetValue(obj, out clone) ? clone : obj;
            Object[] array = value as Object[];
            if (array != null)
            {
                Object[] copy = (Object[])array.Clone();
                for (int i = 0; i < copy.Length; i++)
                    copy[i] = (Object)Map(array[i], clones);
                return copy;
            }
            return value is UnityEvent ? new UnityEvent() : value;
        }

        static void Send(MonoBehaviour behaviour, string message)
        {
            for (Type type = behaviour.GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
                }
            }
        }
    }
}
