// Stand-in for the Unity engine, not the engine: the scene objects and components the scripts use.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
#pragma warning disable 660, 661
    public class Object
    {
        internal bool destroyed;

        public string name { get; set; }

        internal virtual bool IsDestroyed => destroyed;

        /// <summary>
        /// Takes effect at the end of the frame, as in the engine.
        /// </summary>
        public static void Destroy(GameObject obj)
        {
            Engine.pendingDestroys.Add(obj);
        }

        public static T[] FindObjectsOfType<T>()
        {
            return GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray();
        }

        /// <summary>
        /// A destroyed object compares equal to null.
        /// </summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.IsDestroyed;
            bool bNull = b is null || b.IsDestroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }
    }
#pragma warning restore 660, 661

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();

        public string tag = "Untagged";

        public GameObject(string name = "New Game Object")
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            all.Add(this);
        }

        public Transform transform { get; private set; }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public static GameObject Find(string name)
        {
            return all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            // A UI component turns the object's Transform into a RectTransform.
            if (component is UI.Graphic && !(transform is RectTransform))
            {
                var rect = new RectTransform { gameObject = this, localScale = transform.localScale };
                rect.SetParent(transform.parent);
                rect.localPosition = transform.localPosition;
                transform.SetParent(null);
                components[0] = transform = rect;
            }
            components.Add(component);
            if (activeInHierarchy && component is Behaviour)
            {
                // Awake is never sent in this stub, unlike Unity, which calls Awake before
                // OnEnable when a script is added to an active object.
                Engine.Send(component, "OnEnable");
            }
            return component;
        }

        public T GetComponent<T>()
        {
            if (destroyed)
            {
                // A destroyed object throws InvalidOperationException here, unlike Unity, which
                // throws MissingReferenceException.
                throw new System.InvalidOperationException("The GameObject " + name + " has been destroyed but you are still trying to access it.");
            }
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            bool wasActive = activeInHierarchy;
            activeSelf = value;
            if (wasActive != activeInHierarchy)
            {
                SendToActive(this, value ? "OnEnable" : "OnDisable");
            }
        }

        /// <summary>
        /// Sends a message to the enabled behaviours of the object and of its children that follow
        /// it in and out of the hierarchy.
        /// </summary>
        private static void SendToActive(GameObject gameObject, string message)
        {
            foreach (Behaviour behaviour in gameObject.components.OfType<Behaviour>().Where(b => b.enabled).ToList())
            {
                Engine.Send(behaviour, message);
            }
            foreach (Transform child in gameObject.transform)
            {
                if (child.gameObject.activeSelf)
                {
                    SendToActive(child.gameObject, message);
                }
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public string tag
        {
            get { return gameObject.tag; }
        }

        internal override bool IsDestroyed => destroyed || gameObject.destroyed;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    /// <summary>
    /// Start, Update, OnEnable, OnDisable and OnMouseDown are called by name, as the engine does.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool started;
    }

    public class ScriptableObject : Object
    {
        public static T CreateInstance<T>() where T : ScriptableObject, new()
        {
            return new T();
        }
    }

    public class Transform : Component, IEnumerable
    {
        private readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

        public Vector3 position
        {
            // Parent rotation and scale are ignored here: world position is the plain sum of the
            // local positions. Unity applies the parents' rotation and scale.
            get { return parent == null ? localPosition : parent.position + localPosition; }
            set { localPosition = parent == null ? value : value - parent.position; }
        }

        /// <summary>
        /// Keeps the world position, as the engine's default does.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            parent?.children.Remove(this);
            parent = newParent;
            newParent?.children.Add(this);
            position = world;
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToList().GetEnumerator();
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchorMin { get; set; }
        public Vector2 anchorMax { get; set; }
        public Vector2 pivot { get; set; }
        public Vector2 sizeDelta { get; set; }
        /// <summary>
        /// These are stored only and never move the transform, unlike Unity, where anchoredPosition
        /// with the anchors and pivot sets where the RectTransform sits.
        /// </summary>
        public Vector2 anchoredPosition { get; set; }
    }
}
