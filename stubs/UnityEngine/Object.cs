// Stand-in for the Unity engine, not the engine: only what the game's scripts call.
namespace UnityEngine
{
    /// <summary>
    /// Base of everything the scripts hold. As in Unity, a destroyed object compares equal to null.
    /// </summary>
    public class Object
    {
        public string name { get; set; }

        internal virtual bool alive => true;

        /// <summary>
        /// The first component of type T on an active object.
        /// </summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject obj in GameObject.all)
            {
                if (obj.activeInHierarchy && obj.GetComponent<T>() is T found)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Keeps the target's root object, with everything under it, when a scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject obj = target as GameObject ?? ((Component)target).gameObject;
            obj.root.kept = true;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || !a.alive;
            bool bNull = b is null || !b.alive;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return base.Equals(other);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return GetType().Name;
        }
    }
}
