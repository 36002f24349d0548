// Stand-in for the Unity engine, not the engine: only what the game's scripts call.
namespace UnityEngine
{
    /// <summary>
    /// anchoredPosition is the x and y of localPosition, as for an element anchored at its parent's pivot.
    /// </summary>
    public class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }

        public Vector2 anchoredPosition
        {
            get { return localPosition; }
            set { localPosition = new Vector3(value.x, value.y, localPosition.z); }
        }

        public Rect rect => new Rect(0, 0, sizeDelta.x, sizeDelta.y);

        public override string ToString()
        {
            // Left out at the origin with scale 1, as most objects are.
            if (localPosition.x == 0 && localPosition.y == 0 && localScale.x == 1 && localScale.y == 1)
                return "";
            return "at (" + localPosition.x + ", " + localPosition.y + "), scale (" + localScale.x + ", " + localScale.y + ")";
        }
    }
}
