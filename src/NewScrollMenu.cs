/*
 * Scrolls a vertical list by timed steps when the next or previous button is pressed. The scene
 * hierarchy is read by child index: child 0 is the viewport, its child 0 is the content that
 * moves, and its child 1 supplies the list height. A press starts a move lasting TimerStart
 * seconds, and Update slides the content until the time runs out or a limit is hit. Update also
 * sets each button's state every frame from the current position.
 */
using UnityEngine;
using UnityEngine.UI;

public class NewScrollMenu : MonoBehaviour
{
    public bool Vertical = true;
    /// <summary>
    /// Height of the first item in the content, read once in Start.
    /// </summary>
    private float ChenarH;
    /// <summary>
    /// This starts as a speed in item heights per second and is turned into units per second in
    /// Start. For example, 1 × 200 gives 200, and with TimerStart = 1 one press moves about one
    /// item.
    /// </summary>
    public float procMove = 1;
    private bool Move = false, Up = false;
    /// <summary>
    /// Length of one move in seconds. While a move runs, further presses are ignored.
    /// </summary>
    public float TimerStart;
    private float Timer;
    public Button ButtonNext, ButtonPrev;

    private void Start()
    {
        ChenarH = gameObject.transform.GetChild(0).transform.GetChild(0).transform.GetChild(0).transform.GetComponent<RectTransform>().sizeDelta.y;
        ButtonNext.onClick.AddListener(delegate { NextItems(); });
        ButtonPrev.onClick.AddListener(delegate { PrevItems(); });
        // Must run after ChenarH is read. Running Start twice would scale procMove again.
        procMove = procMove * ChenarH;
    }

    private void NextItems()
    {
        if (Timer > 0)
            return;

        Move = true;
        Timer = TimerStart;
        // Up is false for next, so Update raises anchoredPosition.y and moves the list toward its
        // end.
        Up = false;
        ButtonPrev.interactable = true;
    }

    private void PrevItems()
    {
        if (Timer > 0)
            return;

        Move = true;
        Timer = TimerStart;
        Up = true;
        ButtonNext.interactable = true;
    }

    private void ResetPozition()
    {
        if (Vertical == true)
        {
            // This returns the content to the top (y = 0), and it applies only when Vertical is
            // true.
            gameObject.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(gameObject.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<RectTransform>().anchoredPosition.x, 0);
        }
    }

    private void Update()
    {
        if (Move == true && Up == false)
        {
            if (Timer > 0)
            {
                // End limit: the move stops once the list height minus the scrolled offset is
                // smaller than the viewport height. Setting Timer to 0 lets the next frame clear
                // Move, and the return also skips the button update for this frame.
                if (gameObject.transform.GetChild(0).transform.GetChild(1).transform.GetComponent<RectTransform>().rect.height - gameObject.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<RectTransform>().anchoredPosition.y - gameObject.transform.GetChild(0).transform.GetComponent<RectTransform>().rect.height < 0)
                {
                    Timer = 0;
                    return;
                }

                gameObject.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(gameObject.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<RectTransform>().anchoredPosition.x, gameObject.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<RectTransform>().anchoredPosition.y + procMove * Time.deltaTime);
                Timer -= Time.deltaTime;
            }
            else
            {
                Move = false;
            }
        }

        if (Move == true && Up == true)
        {
            if (Timer > 0)
            {
                // Start limit: the move stops before a step would take y below 0, so the list
                // cannot scroll above its top.
                if (gameObject.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<RectTransform>().anchoredPosition.y - procMove * Time.deltaTime < 0)
                {
                    Timer = 0;
                    return;
                }

                gameObject.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<RectTransform>().anchoredPosition = new Vector2(gameObject.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<RectTransform>().anchoredPosition.x, gameObject.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<RectTransform>().anchoredPosition.y - procMove * Time.deltaTime);
                Timer -= Time.deltaTime;
            }
            else
            {
                Move = false;
            }
        }

        // These checks repeat the movement limits every frame, so the button states follow the
        // actual position whatever was set on press.
        if (gameObject.transform.GetChild(0).transform.GetChild(1).transform.GetComponent<RectTransform>().rect.height - gameObject.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<RectTransform>().anchoredPosition.y - gameObject.transform.GetChild(0).transform.GetComponent<RectTransform>().rect.height < 0)
        {
            ButtonNext.interactable = false;
        }
        else
        {
            ButtonNext.interactable = true;
        }

        if (gameObject.transform.GetChild(0).transform.GetChild(0).transform.GetComponent<RectTransform>().anchoredPosition.y - procMove * Time.deltaTime < 0)
        {
            ButtonPrev.interactable = false;
        }
        else
        {
            ButtonPrev.interactable = true;
        }
    }
}
