// Stand-in for the Unity engine, not the engine: only what the game's scripts call.
namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// The length of the frame being played, set by PlayerLoop.
        /// </summary>
        public static float deltaTime { get; internal set; }
    }
}
