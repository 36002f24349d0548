// Stand-in for the Unity engine, not the engine: only what the game's scripts call.
using System.Collections;

namespace UnityEngine
{
    /// <summary>
    /// A script. Its Awake, Start and Update are found by name and called by PlayerLoop.
    /// </summary>
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>
        /// Runs the routine at once up to its first yield; PlayerLoop resumes it.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            PlayerLoop.StartCoroutine(this, routine);
        }
    }
}
