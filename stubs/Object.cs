// Stand-in for the Unity engine's object model (not the engine): objects with a name and
// components, a parent/child tree in which an object is active only while all its parents are,
// Destroy and DontDestroyOnLoad acting on an object with its children at the frame's end.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        // False for null or destroyed, as `if (gameObject)` reads in the engine.
        public static implicit operator bool(Object o) => o is not null && !o.destroyed;

        public override string ToString() => name + " (" + GetType().FullName + ")";

        public static void Destroy(Object obj)
        {
            if (obj) PlayerLoop.destroying.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
        }
    }

    public sealed class GameObject : Object
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;
        bool active = true;

        // Every object, active or not, in creation order: for the host.
        public static IReadOnlyList<GameObject> all => objects;

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            Type t = Array.Find(components, typeof(Transform).IsAssignableFrom) ?? typeof(Transform);
            transform = (Transform)AddComponent(t);
            foreach (Type c in components) if (c != t) AddComponent(c);
            objects.Add(this);
        }

        public Transform transform { get; }
        public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
        public void SetActive(bool value) => active = value;

        public Component AddComponent(Type componentType)
        {
            var c = (Component)Activator.CreateInstance(componentType, true);
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        // Active objects only, as in the engine.
        public static GameObject Find(string name) => objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        internal GameObject root => transform.parent == null ? this : transform.parent.gameObject.root;

        internal bool Within(GameObject ancestor) => this == ancestor || (transform.parent != null && transform.parent.gameObject.Within(ancestor));

        // Destroys this object with its children.
        internal void Remove()
        {
            foreach (GameObject g in objects.Where(g => g.Within(this)).ToList())
            {
                g.destroyed = true;
                objects.Remove(g);
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();

        // One line of state, for the host's `show`.
        public override string ToString() => GetType().Name;
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
        public override string ToString() => GetType().Name + (enabled ? "" : " (disabled)");
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void Invoke(string methodName, float time) => PlayerLoop.Schedule(this, methodName, time, -1);
        public void InvokeRepeating(string methodName, float time, float repeatRate) => PlayerLoop.Schedule(this, methodName, time, repeatRate);
        public bool IsInvoking(string methodName) => PlayerLoop.Scheduled(this, methodName);
        public static void print(object message) => Debug.Log(message);
    }

    public class Transform : Component
    {
        Vector3 local;
        Transform parentTransform;
        public Quaternion rotation = Quaternion.identity;

        // World position; a child keeps its offset from its parent.
        public Vector3 position
        {
            get => parentTransform == null ? local : parentTransform.position + local;
            set => local = parentTransform == null ? value : value - parentTransform.position;
        }

        // Setting the parent keeps the world position, as the engine does.
        public Transform parent
        {
            get => parentTransform;
            set { Vector3 p = position; parentTransform = value; position = p; }
        }

        public override string ToString() => GetType().Name + " " + position + (rotation.eulerAngles.z != 0 ? " z=" + rotation.eulerAngles.z.ToString("0.##", Vector2.culture) : "");
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
        public override string ToString() => base.ToString() + " anchored " + anchoredPosition;
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }
}
