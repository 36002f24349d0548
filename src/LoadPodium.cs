/*
 * Shows and edits a podium backdrop built from four stacked images: walls, floor, lights and
 * confetti, as children 0 to 3. Their choices live in columns 12 to 15 of the selected character's
 * IDP table. On wake it draws row 0 of that table and gives each assigned button its On or Off
 * sprite. Each public Change method steps one column, then redraws its layer and button.
 * LoadPodiumS draws any row of any character without touching buttons, so other screens can reuse
 * the same layout for stored rows.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadPodium : MonoBehaviour
{
    /// <summary>
    /// Optional toggle buttons; each is checked for null before use, so a podium without controls
    /// can leave them unassigned, and each shows its On sprite whenever its column is nonzero.
    /// </summary>
    public Button BPereti, BPodea, BLumini, BConfetti;
    public static int IDChar = 0;

    /// <summary>
    /// CharacterInit.Personaje must already hold the character at index CharacterInit.CC, because
    /// every read below indexes it directly. The layers are drawn first, then each button is
    /// matched to the stored value, so the buttons show saved choices without any click.
    /// </summary>
    void Awake()
    {
        LoadPodiumF();
        if (BPereti != null)
        {
            if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 12] != 0)
            {
                BPereti.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane&co/btnPeretiOn");
            }
            else
            {
                BPereti.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane&co/btnPeretiOff");
            }
        }

        if (BPodea != null)
        {
            if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 13] != 0)
            {
                BPodea.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane&co/btnPodeleOn");
            }
            else
            {
                BPodea.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane&co/btnPodeleOff");
            }
        }

        if (BLumini != null)
        {
            if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 14] != 0)
            {
                BLumini.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane&co/btnLuminiOn");
            }
            else
            {
                BLumini.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane&co/btnLuminiOff");
            }
        }

        if (BConfetti != null)
        {
            if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 15] != 0)
            {
                BConfetti.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane&co/btnConfettiOn");
            }
            else
            {
                BConfetti.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane&co/btnConfettiOff");
            }
        }
    }

    /// <summary>
    /// Cycles the wall choice through 0 to 4: from 4 the increment gives 5, which passes the bound
    /// check and wraps to 0. Unlike confetti, zero still loads a sprite (pereti0) into child 0
    /// rather than hiding the layer, so only the button shows it as off.
    /// </summary>
    public void ChangePereti()
    {
        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 12]++;
        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 12] > 4)
            CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 12] = 0;
        transform.gameObject.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/decorat/pereti/pereti" + CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 12]);

        if (BPereti != null)
        {
            if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 12] != 0)
            {
                BPereti.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane&co/btnPeretiOn");
            }
            else
            {
                BPereti.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane&co/btnPeretiOff");
            }
        }
    }

    /// <summary>
    /// Same 0 to 4 cycle as the walls, on column 13 and child 1; for example 2 becomes 3 and loads
    /// podea3, while 4 wraps to 0 and turns the button off.
    /// </summary>
    public void ChangePodea()
    {
        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 13]++;
        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 13] > 4)
            CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 13] = 0;
        transform.gameObject.transform.GetChild(1).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/decorat/podele/podea" + CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 13]);

        if (BPodea != null)
        {
            if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 13] != 0)
            {
                BPodea.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane&co/btnPodeleOn");
            }
            else
            {
                BPodea.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane&co/btnPodeleOff");
            }
        }
    }

    /// <summary>
    /// Lights cycle through 0 to 5, one step longer than walls and floor: 5 increments to 6 and
    /// wraps to 0, and the sprite goes to child 2.
    /// </summary>
    public void ChangeLumini()
    {
        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 14]++;
        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 14] > 5)
            CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 14] = 0;
        transform.gameObject.transform.GetChild(2).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/decorat/lumini/lumini" + CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 14]);

        if (BLumini != null)
        {
            if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 14] != 0)
            {
                BLumini.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane&co/btnLuminiOn");
            }
            else
            {
                BLumini.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane&co/btnLuminiOff");
            }
        }
    }

    /// <summary>
    /// Confetti also cycles 0 to 5, on column 15, but zero disables child 3's Image instead of
    /// loading a sprite, so the layer vanishes entirely; any other value re-enables the Image
    /// before setting the sprite.
    /// </summary>
    public void ChangeConfetti()
    {
        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 15]++;
        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 15] > 5)
            CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 15] = 0;
        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 15] != 0)
        {
            transform.gameObject.transform.GetChild(3).GetComponent<Image>().enabled = true;
            transform.gameObject.transform.GetChild(3).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/decorat/confetti/confetti" + CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 15]);
        }
        else transform.gameObject.transform.GetChild(3).GetComponent<Image>().enabled = false;

        if (BConfetti != null)
        {
            if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 15] != 0)
            {
                BConfetti.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane&co/btnConfettiOn");
            }
            else
            {
                BConfetti.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane&co/btnConfettiOff");
            }
        }
    }

    /// <summary>
    /// Draws row 0 of the current character's IDP into children 0 to 3, so this transform needs at
    /// least four children in that order. Confetti is shown only for values above zero, which
    /// matches the hidden state ChangeConfetti leaves at zero.
    /// </summary>
    public void LoadPodiumF()
    {
        transform.gameObject.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/decorat/pereti/pereti" + CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 12]);
        transform.gameObject.transform.GetChild(1).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/decorat/podele/podea" + CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 13]);
        transform.gameObject.transform.GetChild(2).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/decorat/lumini/lumini" + CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 14]);
        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 15] > 0)
        {
            transform.gameObject.transform.GetChild(3).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/decorat/confetti/confetti" + CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 15]);
            transform.gameObject.transform.GetChild(3).GetComponent<Image>().enabled = true;
        }
        else
            transform.gameObject.transform.GetChild(3).GetComponent<Image>().enabled = false;
    }

    /// <summary>
    /// Same drawing as LoadPodiumF, but for row NrCurent of character CC, so a caller can show a
    /// stored row (LoadRevista passes rows 1 to 3) without changing the current selection or the
    /// buttons. NrCurent and CC must lie within the IDP and Caracter bounds.
    /// </summary>
    public void LoadPodiumS(int NrCurent, int CC)
    {
        transform.gameObject.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/decorat/pereti/pereti" + CharacterInit.Personaje.Caracter[CC].IDP[NrCurent, 12]);
        transform.gameObject.transform.GetChild(1).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/decorat/podele/podea" + CharacterInit.Personaje.Caracter[CC].IDP[NrCurent, 13]);
        transform.gameObject.transform.GetChild(2).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/decorat/lumini/lumini" + CharacterInit.Personaje.Caracter[CC].IDP[NrCurent, 14]);
        if (CharacterInit.Personaje.Caracter[CC].IDP[NrCurent, 15] > 0)
        {
            transform.gameObject.transform.GetChild(3).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/decorat/confetti/confetti" + CharacterInit.Personaje.Caracter[CC].IDP[NrCurent, 15]);
            transform.gameObject.transform.GetChild(3).GetComponent<Image>().enabled = true;
        }
        else
            transform.gameObject.transform.GetChild(3).GetComponent<Image>().enabled = false;
    }
}
