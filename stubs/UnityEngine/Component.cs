// Stand-in for the Unity engine, not the engine: only what the game's scripts call.
namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        internal override bool alive => gameObject.alive;

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }
}
