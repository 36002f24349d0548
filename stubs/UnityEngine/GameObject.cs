// Stand-in for the Unity engine, not the engine: only what the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// An object of the scene. Its transform is always a RectTransform, as on a UI canvas.
    /// </summary>
    public class GameObject : Object
    {
        // Every object that is alive, in the order they were made.
        internal static readonly List<GameObject> all = new List<GameObject>();
        private readonly List<Component> components = new List<Component>();
        private bool active = true;
        internal bool kept, destroyed;

        public GameObject(string name)
        {
            this.name = name;
            transform = new RectTransform();
            Attach(transform);
            all.Add(this);
        }

        public Transform transform { get; }

        public GameObject gameObject => this;

        public bool activeSelf => active;

        public bool activeInHierarchy => !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        internal override bool alive => !destroyed;

        internal GameObject root => transform.parent == null ? this : transform.parent.gameObject.root;

        /// <summary>
        /// Activating an object outside of a scene's building wakes it and what is under it at once.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            if (value && !PlayerLoop.building)
                PlayerLoop.Wake(Subtree());
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            foreach (RequireComponent required in type.GetCustomAttributes(typeof(RequireComponent), true))
            {
                if (!components.Any(required.type.IsInstanceOfType))
                    AddComponent(required.type);
            }
            Component component = (Component)Activator.CreateInstance(type);
            Attach(component);
            if (!PlayerLoop.building)
                PlayerLoop.Wake(new[] { this });
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        /// <summary>
        /// The first active object of that name.
        /// </summary>
        public static GameObject Find(string name)
        {
            return all.Find(obj => obj.name == name && obj.activeInHierarchy);
        }

        internal IEnumerable<GameObject> Subtree()
        {
            return transform.children.SelectMany(child => child.gameObject.Subtree()).Prepend(this);
        }

        internal void Destroy()
        {
            destroyed = true;
            all.Remove(this);
            foreach (MonoBehaviour script in GetComponents<MonoBehaviour>())
            {
                if (script.awoken)
                    PlayerLoop.Send(script, "OnDestroy");
            }
        }

        private void Attach(Component component)
        {
            component.gameObject = this;
            components.Add(component);
        }
    }
}
