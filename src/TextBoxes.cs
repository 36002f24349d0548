/*
 * Shows three text boxes in turn. Each stays for Timer seconds, plays its TextClose animation, and
 * is hidden 0.8 seconds later as the next one is activated. For example, with Timer 3 the switches
 * happen at about 3.8 and 7.6 seconds.
 */
using System.Collections;
using UnityEngine;

public class TextBoxes : MonoBehaviour
{
    public GameObject Text1;
    public GameObject Text2;
    public GameObject Text3;
    public float Timer = 3f;

    void Start()
    {
        StartCoroutine(RunText());
    }

    IEnumerator RunText()
    {
        yield return new WaitForSeconds(Timer);
        Text1.GetComponent<Animator>().Play("TextClose");
        yield return new WaitForSeconds(0.8f);
        Text1.SetActive(false);
        Text2.SetActive(true);

        yield return new WaitForSeconds(Timer);
        Text2.GetComponent<Animator>().Play("TextClose");
        yield return new WaitForSeconds(0.8f);
        Text2.SetActive(false);
        Text3.SetActive(true);

        yield return new WaitForSeconds(Timer);
    }
}
