// Stand-in for the Unity engine: UnityEngine.GameObject. Every object here is a UI object, so its
// transform is a RectTransform; it belongs to the scene that is loaded when it is made.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
            transform = Attach(new RectTransform());
            Host.objects.Add(this);
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy
        {
            get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return Attach(new T());
        }

        /// <summary>
        /// The first component that is a T (a class or an interface), else null.
        /// </summary>
        public T GetComponent<T>()
        {
            foreach (Component component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return default;
        }

        internal T Attach<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        internal void End()
        {
            destroyed = true;
            foreach (Component component in components)
            {
                component.destroyed = true;
            }
        }
    }
}
