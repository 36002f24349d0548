/*
 * On each click, plays the button's AudioSource at the global volume. If ClickCount is set, it
 * also raises the shared click counter, capped at 10.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundButton : MonoBehaviour
{
    public bool ClickCount;

    void Start()
    {
        gameObject.GetComponent<Button>().onClick.AddListener(PlaySound);
    }

    void PlaySound()
    {
        if (ClickCount && GeneralManager.NrClickuri < 10)
        {
            GeneralManager.NrClickuri++;
        }
        gameObject.GetComponent<AudioSource>().volume = GeneralManager.SoundVolume;
        gameObject.GetComponent<AudioSource>().Play();
    }
}
