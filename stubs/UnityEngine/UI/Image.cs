// Stand-in for the Unity engine, not the engine: only what the game's scripts call.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite { get; set; }

        /// <summary>
        /// The placeholder sprites have no size of their own, so the size stays as it is.
        /// </summary>
        public void SetNativeSize()
        {
        }

        public override string ToString()
        {
            return "Image " + (enabled ? "" : "(off) ") + (sprite == null ? "no sprite" : sprite.name);
        }
    }
}
