// Stand-in for the Unity engine: UnityEngine.Component, Transform and RectTransform.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        internal Component Copy()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();

        public Transform parent { get; private set; }

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        /// <summary>
        /// Makes this the last child of the new parent; null makes it a root object.
        /// </summary>
        public void SetParent(Transform newParent)
        {
            if (parent != null)
            {
                parent.children.Remove(this);
            }
            parent = newParent;
            if (newParent != null)
            {
                newParent.children.Add(this);
            }
        }

        /// <summary>
        /// Makes every child a root object; none is destroyed.
        /// </summary>
        public void DetachChildren()
        {
            foreach (Transform child in children)
            {
                child.parent = null;
            }
            children.Clear();
        }
    }

    public class RectTransform : Transform
    {
    }
}
