// Stand-in for the Unity engine: UnityEngine.Object, a named thing whose bool test fails once its
// scene has ended.
namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;

        public virtual string name { get; set; }

        public static implicit operator bool(Object o)
        {
            return o != null && !o.destroyed;
        }

        /// <summary>
        /// As in Unity: "name (type)", e.g. "Slot (1) (UnityEngine.RectTransform)".
        /// </summary>
        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        /// <summary>
        /// A root copy named "name(Clone)", with the same active flag and copies of the same components.
        /// </summary>
        public static GameObject Instantiate(GameObject original)
        {
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.SetActive(original.activeSelf);
            foreach (Component component in original.components)
            {
                if (!(component is Transform))
                {
                    copy.Attach(component.Copy());
                }
            }
            return copy;
        }
    }
}
