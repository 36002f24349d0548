/*
 * Sets up a speech bubble for the current character and decides whether the reset button is
 * offered. ShowMessage first calls CheckReset and then swaps the bubble sprite by
 * CharacterInit.CC. CheckReset reads row 0 of that character's IDP table.
 */
using UnityEngine;
using UnityEngine.UI;

public class Message : MonoBehaviour
{
    public GameObject buttonReset;
    public float timer = 3f;

    private void Start()
    {
        ShowMessage();
        // ShowMessage already plays "Text", so this restarts the same animation a second time on
        // the first frame.
        gameObject.GetComponent<Animator>().Play("Text");
    }

    public void ShowMessage()
    {
        CheckReset();
        gameObject.GetComponent<Animator>().Play("Text");

        // Only CC values 0 to 2 have a bubble. Any other value keeps the current sprite but still
        // resizes it to its native size.
        switch (CharacterInit.CC+1)
        {
            case 1:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane&co/norisor_Claire");
                break;

            case 2:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane&co/norisor_Ellen");
                break;

            case 3:
                gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane&co/norisor_Hazel");
                break;

            default:
                break;
        }

        gameObject.GetComponent<Image>().SetNativeSize();
    }

    public void CheckReset()
    {
        // The reset button stays shown if any of slots 1 to 11 or slot 16 in row 0 is nonzero. It
        // is hidden only when all of them are 0, and slots 12 to 15 are never checked.
        buttonReset.SetActive(true);

        for (int i = 1; i < 12; i++)
        {
            if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, i] != 0)
                return;
        }

        //verif rama
        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 16] != 0)
            return;

        buttonReset.SetActive(false);
    }
}
