/*
 * Builds a magazine screen from the current character's stored podium rows. On start it renders
 * rows 1 to 3 of the IDP table into the three Contents previews, then clears the first twenty IDR
 * entries. Choosing a preview with ChangePhotoRevista draws that row into child 0 and copies its
 * values into IDR. The four Change methods then cycle the cover frame, title, subtitle and filter
 * held in IDR[16] to IDR[19], each toggling an overlay child and an optional button.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadRevista : MonoBehaviour
{
    static int SelectedPhoto;
    public Button BCoperta, BTitlu, BSubtitlu, BFiltre;
    /// <summary>
    /// Three preview objects; each needs a LoadPodium component and a fifth child (index 4)
    /// carrying LoadCharacterDressup, since LoadPhotos reaches both directly.
    /// </summary>
    public GameObject[] Contents = new GameObject[3];

    /// <summary>
    /// LoadPhotos reads only IDP, so clearing IDR afterwards does not affect the previews. Entries
    /// from index 20 up, including IDR[21] set by ChangePhotoRevista, keep their values.
    /// </summary>
    void Start()
    {
        LoadPhotos();

        for (int a = 0; a < 20; a++)
        {
            CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR[a] = 0;
        }
    }

    /// <summary>
    /// Awake runs before Start, so the song starts before the previews are built.
    /// </summary>
    private void Awake()
    {
        GeneralManager.PlayNormalSong();
    }

    #region Decorat RevistaMedia
    /// <summary>
    /// All four magazine settings cycle 0 to 5 like this one: 5 increments to 6 and wraps to 0, and
    /// zero disables the overlay Image. Here IDR[16] drives child 1 and the frame button.
    /// </summary>
    public void ChangeCoperta()
    {
        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR[16]++;
        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR[16] > 5)
            CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR[16] = 0;
        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR[16] != 0)
        {
            transform.gameObject.transform.GetChild(1).GetComponent<Image>().enabled = true;
            transform.gameObject.transform.GetChild(1).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/revista/rame/ramaRevista" + CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR[16]);
        }
        else transform.gameObject.transform.GetChild(1).GetComponent<Image>().enabled = false;

        if (BCoperta != null)
        {
            if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR[16] != 0)
            {
                BCoperta.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane&co/btnFrameRevistaOn");
            }
            else
            {
                BCoperta.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane&co/btnFrameRevistaOff");
            }
        }
    }

    /// <summary>
    /// IDR[17] drives child 4; the child order does not follow the index order (title 4, subtitle
    /// 3, filter 2).
    /// </summary>
    public void ChangeTitlu()
    {
        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR[17]++;
        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR[17] > 5)
            CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR[17] = 0;
        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR[17] != 0)
        {
            transform.gameObject.transform.GetChild(4).GetComponent<Image>().enabled = true;
            transform.gameObject.transform.GetChild(4).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/revista/titluri/titlu" + CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR[17]);
        }
        else transform.gameObject.transform.GetChild(4).GetComponent<Image>().enabled = false;

        if (BTitlu != null)
        {
            if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR[17] != 0)
            {
                BTitlu.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane&co/btnTitluriOn");
            }
            else
            {
                BTitlu.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane&co/btnTitluriOff");
            }
        }
    }

    public void ChangeSubtitlu()
    {
        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR[18]++;
        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR[18] > 5)
            CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR[18] = 0;
        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR[18] != 0)
        {
            transform.gameObject.transform.GetChild(3).GetComponent<Image>().enabled = true;
            transform.gameObject.transform.GetChild(3).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/revista/subtitlu/subtitlu" + CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR[18]);
        }
        else transform.gameObject.transform.GetChild(3).GetComponent<Image>().enabled = false;

        if (BSubtitlu != null)
        {
            if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR[18] != 0)
            {
                BSubtitlu.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane&co/btnSubtitluriOn");
            }
            else
            {
                BSubtitlu.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane&co/btnSubtitluriOff");
            }
        }
    }

    public void ChangeFiltru()
    {
        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR[19]++;
        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR[19] > 5)
            CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR[19] = 0;
        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR[19] != 0)
        {
            transform.gameObject.transform.GetChild(2).GetComponent<Image>().enabled = true;
            transform.gameObject.transform.GetChild(2).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/revista/filtre/filtru" + CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR[19]);
        }
        else transform.gameObject.transform.GetChild(2).GetComponent<Image>().enabled = false;

        if (BFiltre != null)
        {
            if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR[19] != 0)
            {
                BFiltre.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane&co/btnFiltreOn");
            }
            else
            {
                BFiltre.gameObject.GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/butoane&co/btnFiltreOff");
            }
        }
    }
    #endregion

    /// <summary>
    /// Loop variable a runs from 1 to 3, so it serves both as the IDP row and, minus one, as the
    /// Contents slot: row 1 fills Contents[0] and row 3 fills Contents[2].
    /// </summary>
    void LoadPhotos()
    {
        for (int a = 1; a < 4; a++)
        {
            //LoadPodium first
            Contents[a - 1].GetComponent<LoadPodium>().LoadPodiumS(a, CharacterInit.CC);
            //then avatar
            Contents[a - 1].transform.GetChild(4).GetComponent<LoadCharacterDressup>().LoadAllSelected(a, CharacterInit.CC);
        }
    }

    /// <summary>
    /// Switches from the preview grid to a single photo. This object's own Image and child 5's
    /// Image are hidden, and child 0 is activated and then drawn from row ID. The loop copies
    /// columns 0 to 15 of that row into IDR, which leaves the magazine settings in IDR[16] to
    /// IDR[19] untouched, and column 16 goes to IDR[21]. For ID 2, IDP[2,12] (walls) becomes
    /// IDR[12].
    /// </summary>
    public void ChangePhotoRevista(int ID)
    {
        this.gameObject.GetComponent<Image>().enabled = false;
        this.gameObject.transform.GetChild(5).GetComponent<Image>().enabled = false;
        this.gameObject.transform.GetChild(0).gameObject.SetActive(true);
        this.gameObject.transform.GetChild(0).GetComponent<LoadPodium>().LoadPodiumS(ID, CharacterInit.CC);
        this.gameObject.transform.GetChild(0).transform.GetChild(4).GetComponent<LoadCharacterDressup>().LoadAllSelected(ID, CharacterInit.CC);


        for (int i = 0; i < 16; i++)
        {
            CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR[i] = CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[ID, i];
            CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR[21] = CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[ID, 16];
        }
    }
}
