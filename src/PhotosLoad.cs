/*
 * Runs the photo step, where the current outfit can be captured into three photo slots. Row 0 of
 * the character's IDP table holds the outfit being dressed and rows 1 to 3 hold the photos. Column
 * 0 of a row stores the orientation, where 1 is normal and 2 is mirrored, and 0 in a photo row
 * marks the slot as free. AddPhoto copies row 0 into a free row and draws it, and DeleteElement
 * clears a row. Once all three rows are filled, the capture control is swapped for the next
 * button.
 */
using UnityEngine;
using UnityEngine.UI;

public class PhotosLoad : MonoBehaviour
{
    public GameObject Personaj;
    public GameObject NextBut, CameraFlash;
    public GameObject[] Contents = new GameObject[3];
    public GameObject[] Numbers = new GameObject[3];
    public GameObject[] Xuri = new GameObject[3];
    /// <summary>
    /// Photo row that AddPhoto writes to, from 1 to 3. It is only used as is when no row is free.
    /// </summary>
    public static int CurrentPhoto = 1;
    /// <summary>
    /// Orientation applied to new photos, 1 or 2. It starts from row 0 and ChangeOrientation
    /// toggles it.
    /// </summary>
    private static int RPozition = 1;

    private void Awake()
    {
        GeneralManager.PlayPodiumSong();
        // An orientation of 0 is treated as 1, so stored photos always have a nonzero column 0 and
        // count as taken.
        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 0] == 0)
            CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 0] = 1;

        RPozition = CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 0];
    }

    private void Start()
    {

        NextBut.GetComponent<Image>().enabled = false;
        CurrentPhoto = 1;

        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 0] == 2)
            Personaj.gameObject.transform.localScale = new Vector2(-1 * Personaj.gameObject.transform.localScale.x, Personaj.gameObject.transform.localScale.y);

        //Reset component cu pozele
        for (int i = 1; i < 4; i++)
        {
            // Clearing column 0 marks all three photo rows free on entry. As a result, the Xuri
            // checks below hide all three X markers.
            CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[i, 0] = 0;
        }

        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[1, 0] == 0)
            Xuri[0].SetActive(false);

        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[2, 0] == 0)
            Xuri[1].SetActive(false);

        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[3, 0] == 0)
            Xuri[2].SetActive(false);
    }

    public void ChangeOrientation()
    {
        if (RPozition == 2)
            RPozition = 1;
        else
            RPozition = 2;

        // Negating the current x flips the character relative to its present facing rather than
        // setting an absolute side.
        Personaj.gameObject.transform.localScale = new Vector2(-1 * Personaj.gameObject.transform.localScale.x, Personaj.gameObject.transform.localScale.y);
    }

    /// <summary>
    /// ID is 1-based, from 1 to 3, and indexes both the 0-based arrays (ID - 1) and the IDP row
    /// (ID).
    /// </summary>
    public void DeleteElement(int ID)
    {
        Contents[ID - 1].SetActive(false);
        Numbers[ID - 1].SetActive(true);

        //Reset
        for (int a = 0; a < 17; a++)
        {
            // Zeroing the row, column 0 included, makes the slot free again for AddPhoto.
            CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[ID, a] = 0;
        }

        Xuri[ID - 1].SetActive(false);

        //activee poza
        gameObject.GetComponent<Image>().enabled = true;
        NextBut.GetComponent<Image>().enabled = false;
    }

    public void AddPhoto(bool Flash = true)
    {
        if (Flash)
        {
            CameraFlash.SetActive(true);
            CameraFlash.GetComponent<Animator>().Play("Flash");
        }

        //Cautarea la primul element liber din poza
        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[1, 0] == 0)
            CurrentPhoto = 1;
        else if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[2, 0] == 0)
            CurrentPhoto = 2;
        else if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[3, 0] == 0)
            CurrentPhoto = 3;

        for (int a = 0; a < 17; a++)
        {
            CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[CurrentPhoto, a] = CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, a];
            // Column 0 is overwritten with RPozition so the photo keeps the orientation chosen on
            // this screen.
            CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[CurrentPhoto, 0] = RPozition;
        }

        Contents[CurrentPhoto - 1].SetActive(true);
        Contents[CurrentPhoto - 1].GetComponent<LoadPodium>().LoadPodiumS(CurrentPhoto, CharacterInit.CC);
        Contents[CurrentPhoto - 1].transform.GetChild(4).GetComponent<LoadCharacterDressup>().LoadAllSelected(CurrentPhoto, CharacterInit.CC);

        Numbers[CurrentPhoto - 1].SetActive(false);
        Xuri[CurrentPhoto - 1].SetActive(true);

        //Incrementare ID
        CurrentPhoto++;

        // Wraps from 3 back to 1. For example, filling row 3 leaves CurrentPhoto at 1.
        if (CurrentPhoto > 3)
            CurrentPhoto = 1;

        //Se verifica dca toate cele 3 poze sunt luate
        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[1, 0] != 0 && CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[2, 0] != 0 && CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[3, 0] != 0)
        {
            gameObject.GetComponent<Image>().enabled = false;
            NextBut.GetComponent<Image>().enabled = true;
        }
    }
}
