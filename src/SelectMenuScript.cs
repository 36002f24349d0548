/*
 * Tracks which button in a row of menu buttons is selected. Each selection sets the old button's
 * sprite to its off variant and the new one's to its on variant, both loaded from Resources by
 * name plus suffix. A static selection counter decides when the next button appears, and for
 * function 1 the highlight frame and its parent return to the top.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectMenuScript : MonoBehaviour
{
    /// <summary>
    /// One-based, so 1 is the first child and NumeButoane[0]. It is static and shared by every
    /// instance.
    /// </summary>
    public static int CurrentMenu = 1;
    public string[] NumeButoane;
    public string TerminatieOn;
    public string TerminatieOff;
    public int IdFunction = 1;
    public static int Nr;
    public GameObject Chenar;
    public GameObject ButtonNext;

    void Awake()
    {
        Nr = 0;
    }

    private void Start()
    {
        CurrentMenu = 1;
        ElementeMenu.ReloadHeighLights(Chenar);
        // Only indices 1 to 16 of the current character's first IDP row are checked. If any is
        // nonzero, Nr jumps to 4 and the next button shows at once. If all are zero, Nr stays 0
        // and three ChangeSelected calls are needed (0 to 3).
        for (int i = 1; i < 17; i++)
        {
            if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, i] != 0)
            {
                Nr = 4;
                break;
            }
        }
        if (Nr > 2)
        {
            ButtonNext.SetActive(true);
        }
    }

    public void ReloadHeighlights()
    {
        if (Chenar != null)
        {
            ElementeMenu.ReloadHeighLights(Chenar);
        }
    }

    public void ChangeSelected(int ID)
    {
        Nr += 1;
        if (Nr > 2)
        {
            ButtonNext.SetActive(true);
        }
        // Children and NumeButoane must be in the same order, because both are indexed by
        // CurrentMenu - 1.
        gameObject.transform.GetChild(CurrentMenu - 1).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>(NumeButoane[CurrentMenu - 1] + TerminatieOff);
        CurrentMenu = ID;
        gameObject.transform.GetChild(CurrentMenu - 1).gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>(NumeButoane[CurrentMenu - 1] + TerminatieOn);

        if (Chenar != null)
        {
            switch (IdFunction)
            {
                case 1:
                    {
                        Chenar.transform.parent.gameObject.transform.localPosition = new Vector2(Chenar.transform.parent.gameObject.transform.localPosition.x, 0);
                        ElementeMenu.UpdateButtons(Chenar);
                        Chenar.transform.localPosition = new Vector2(Chenar.transform.localPosition.x, 0);
                    }
                    break;
                case 2:
                    break;
                case 3:
                    break;
                case 4:

                    break;
            }
        }
    }
}
