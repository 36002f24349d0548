/*
 * Scrolls a ScrollRect's content by fixed jumps from an up and a down button. A click computes a
 * clamped target FinalPos and sets canMove. Update then slides the content at 1000 units per
 * second and snaps it to the target. Clicks are ignored until the current move ends.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class SecondaryButtonsController : MonoBehaviour
{
    /// <summary>
    /// Points to the last instance that ran Awake.
    /// </summary>
    public static SecondaryButtonsController instance;
    public enum Directions
    {
        Up, Down
    }
    public Directions Direction;

    public Button Up, Down;
    public Transform content;
    public bool canMove;
    /// <summary>
    /// Each click moves the content by 502 units.
    /// </summary>
    float MaxValue, AmountToMove = 502f;
    public float Step, FinalPos, TopMostValue;
    public ScrollRect Scroll;

    private void Awake()
    {
        instance = this;
        Up.onClick.AddListener(delegate
        {
            if (canMove)
                return;

            // Stopping the ScrollRect's inertia first keeps it from moving the content while the
            // scripted move runs.
            Scroll.StopMovement();
            Direction = Directions.Up;
            canMove = true;
            // Up lowers y, but never below 0. For example, y = 300 gives -202, which is clamped to
            // 0.
            FinalPos = content.transform.localPosition.y - AmountToMove;

            if (FinalPos < 0)
                FinalPos = 0;

            return;
        });
        Down.onClick.AddListener(delegate
        {
            if (canMove)
                return;

            // The upper limit is the content height minus the view height, plus 58. For example,
            // 2000 - 800 + 58 = 1258, so at y = 1000 the target of 1502 is clamped to 1258.
            TopMostValue = content.GetComponent<RectTransform>().sizeDelta.y - Scroll.GetComponent<RectTransform>().sizeDelta.y + 58;
            Scroll.StopMovement();
            Direction = Directions.Down;
            FinalPos = content.transform.localPosition.y + AmountToMove;

            if (FinalPos > TopMostValue)
                FinalPos = TopMostValue;

            canMove = true;
            return;
        });
    }

    private void Update()
    {
        if (!canMove)
            return;

        if (Direction == Directions.Down)
        {

            Step = Time.deltaTime * 1000;
            // If the next step would pass the target, the content snaps to FinalPos and the move
            // ends, so it never overshoots.
            if (content.transform.localPosition.y + Step > FinalPos)
            {
                content.transform.localPosition = new Vector3(content.transform.localPosition.x, FinalPos, content.transform.localPosition.z);
                canMove = false;
            }
            else
                content.transform.localPosition = new Vector3(content.transform.localPosition.x, content.transform.localPosition.y + Step, content.transform.localPosition.z);
        }
        else if (Direction == Directions.Up)
        {
            // Negative step for moving up. The same snap rule applies, and it is tested against
            // the target from above.
            Step = -Time.deltaTime * 1000;
            if (content.transform.localPosition.y + Step < FinalPos)
            {
                content.transform.localPosition = new Vector3(content.transform.localPosition.x, FinalPos, content.transform.localPosition.z);
                canMove = false;
            }
            else
                content.transform.localPosition = new Vector3(content.transform.localPosition.x, content.transform.localPosition.y + Step, content.transform.localPosition.z);
        }
    }
}
