// Stand-in for the Unity engine, not the engine: only what the game's scripts call.
namespace UnityEngine.UI
{
    /// <summary>
    /// Nothing scrolls by itself here, so there is no movement to stop.
    /// </summary>
    public class ScrollRect : Behaviour
    {
        public void StopMovement()
        {
        }
    }
}
