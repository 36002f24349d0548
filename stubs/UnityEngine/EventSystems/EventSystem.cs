// Stand-in for the Unity engine, not the engine: only what the game's scripts call.
namespace UnityEngine.EventSystems
{
    /// <summary>
    /// Only here so that the namespace exists; the host feeds the taps.
    /// </summary>
    public class EventSystem : MonoBehaviour
    {
    }
}
