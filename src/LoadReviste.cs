/*
 * Shows saved magazine covers one at a time and lets the player page through them or delete them.
 * Awake loads the saved data into the static S and enables this object's button only when that
 * data exists. Initialize must run after that, with at least one saved entry, and it starts on the
 * newest entry. NextItem, PrevItem and DeleteCharacter share the index NrCurent and a 0.2 s
 * cooldown, and each one redraws through ShowRevista.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class LoadReviste : MonoBehaviour
{
    public GameObject Personaj;
    public Image[] Imagini;

    public Button Prev, Next, Delete;
    /// <summary>
    /// Saved covers loaded by SerilizeElements.LoadData. It is null when that call returns null,
    /// and it is reloaded after each delete.
    /// </summary>
    public static Serilizer S = null;
    /// <summary>
    /// Index into S.Poze of the cover on screen. It is static, so every instance and later scene
    /// loads see the same value.
    /// </summary>
    public static int NrCurent = 0;
    /// <summary>
    /// Cooldown in seconds, shared by the next, previous and delete actions. Each action sets it to
    /// 0.2 and Update counts it down, so clicks during that window are ignored.
    /// </summary>
    private static float Timer = 0;

    private void Awake()
    {
        //Se verifica daca e salvata deja revista sau nu
        S = SerilizeElements.LoadData();

        // With no saved data the button stays disabled, so Initialize, which reads S without a
        // null check, cannot be reached through it.
        if (S == null)
            gameObject.GetComponent<Button>().interactable = false;
        else
            gameObject.GetComponent<Button>().interactable = true;

        Next.onClick.AddListener(delegate { NextItem(); });
        Prev.onClick.AddListener(delegate { PrevItem(); });
        Delete.onClick.AddListener(delegate { DeleteCharacter(); });
    }

    public void Initialize()
    {
        // Starts on the last entry. For example, with 4 covers NrCurent becomes 3.
        NrCurent = S.Poze.Count - 1;
        ShowRevista(S.Poze[NrCurent]);

        // With a single cover there is nothing to page to, so both arrows are hidden.
        if (S.Poze.Count == 1)
        {
            Prev.gameObject.SetActive(false);
            Next.gameObject.SetActive(false);
        }
        else
        {
            Prev.gameObject.SetActive(true);
            Next.gameObject.SetActive(true);
        }
    }

    public void NextItem()
    {
        if (Timer <= 0)
        {
            // This steps the index down and wraps from 0 to the last entry. For example, with 3
            // covers the order is 2, 1, 0, 2.
            if (NrCurent == 0)
                NrCurent = S.Poze.Count - 1;
            else
                NrCurent--;

            ShowRevista(S.Poze[NrCurent]);
            Timer = 0.2f;
        }
    }

    private void Update()
    {
        if (Timer > 0)
            Timer -= Time.deltaTime;
    }

    public void PrevItem()
    {
        if (Timer <= 0)
        {
            // This steps the index up and wraps from the last entry back to 0, the opposite
            // direction from NextItem.
            if (NrCurent == S.Poze.Count - 1)
                NrCurent = 0;
            else
                NrCurent++;

            ShowRevista(S.Poze[NrCurent]);
            Timer = 0.2f;
        }
    }

    public void DeleteCharacter()
    {
        if (Timer <= 0)
        {
            // When other covers remain, the data is reloaded from storage rather than edited in
            // place. The view then resets to the first cover, because the old index may now be
            // past the end.
            if (S.Poze.Count > 1)
            {
                SerilizeElements.DeleteElement(NrCurent);
                S = SerilizeElements.LoadData();
                ShowRevista(S.Poze[0]);
                NrCurent = 0;

                if (S.Poze.Count == 1)
                {
                    Prev.gameObject.SetActive(false);
                    Next.gameObject.SetActive(false);
                }
            }
            else
            {
                // For the last cover, the save file itself is removed, the opening button is
                // disabled, and the ancestor three levels above Personaj is hidden to close the
                // viewer.
                SerilizeElements.DeleteElement(NrCurent);
                File.Delete(Path.Combine(Application.persistentDataPath, "Saves.json"));
                gameObject.GetComponent<Button>().interactable = false;
                Personaj.transform.parent.transform.parent.transform.parent.gameObject.SetActive(false);
            }

            Timer = 0.2f;
        }
    }

    /// <summary>
    /// Rebuilds a cover from Revista.Vec. Vec[0] == 2 mirrors the character, and Vec[20] picks the
    /// body. Walls, floor and lights (Vec 12 to 14) always load, even at 0; the other slots are
    /// hidden at 0.
    /// </summary>
    private void ShowRevista(Serilizer2 Revista)
    {
        // The x scale is forced to exactly -1 or 1 and z to 1, so repeated calls never compound a
        // flip.
        if (Revista.Vec[0] == 2)
            Personaj.transform.localScale = new Vector3(-1, Personaj.transform.localScale.y, 1);
        else
            Personaj.transform.localScale = new Vector3(1, Personaj.transform.localScale.y, 1);

        // Vec[20] + 1 picks the body and arm sprites. For example, Vec[20] = 0 loads "pers1" and
        // "pers1_mana".
        Personaj.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/pers" + (Revista.Vec[20] + 1));
        Personaj.transform.GetChild(6).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/pers" + (Revista.Vec[20] + 1) + "_mana");

        // An empty hair slot falls back to the body's own default hair. For example, Vec[1] = 0
        // with Vec[20] = 1 loads "pers2-coafura0".
        if (Revista.Vec[1] != 0)
            Imagini[0].sprite = Resources.Load<Sprite>("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/coafuri/E-coafura" + (Revista.Vec[1]));
        else
            Imagini[0].sprite = Resources.Load<Sprite>("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/coafuri/pers" + (Revista.Vec[20] + 1) + "-coafura0");

        // Imagini[1] can show only one garment, chosen in this priority: Vec[2], then 21, 4, 5 and
        // 6. For example, Vec[2] = 0 with Vec[21] = 3 shows "E-rochita3" and ignores slots 4 to 6.
        if (Revista.Vec[2] != 0)
        {
            Imagini[1].sprite = Resources.Load<Sprite>("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/rochii/E-rochie" + (Revista.Vec[2]));
            Imagini[1].enabled = true;
        }
        else if (Revista.Vec[21] != 0)
        {
            Imagini[1].sprite = Resources.Load<Sprite>("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/Rochite/E-rochita" + (Revista.Vec[21]));
            Imagini[1].enabled = true;
        }
        else if (Revista.Vec[4] != 0)
        {
            Imagini[1].sprite = Resources.Load<Sprite>("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/fuste/E-fusta" + (Revista.Vec[4]));
            Imagini[1].enabled = true;
        }
        else if (Revista.Vec[5] != 0)
        {
            Imagini[1].sprite = Resources.Load<Sprite>("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/pantaloni/E-pantaloni" + (Revista.Vec[5]));
            Imagini[1].enabled = true;
        }
        else if (Revista.Vec[6] != 0)
        {
            Imagini[1].sprite = Resources.Load<Sprite>("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/pantalonasi/E-pantalonasi" + (Revista.Vec[6]));
            Imagini[1].enabled = true;
        }
        else
            Imagini[1].enabled = false;

        //Bluza
        if (Revista.Vec[3] != 0)
        {
            Imagini[2].sprite = Resources.Load<Sprite>("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/bluze/E-bluza" + (Revista.Vec[3]));
            Imagini[2].enabled = true;
        }
        else
            Imagini[2].enabled = false;

        if (Revista.Vec[7] != 0)
        {
            Imagini[3].sprite = Resources.Load<Sprite>("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/colanti/E-colanti" + (Revista.Vec[7]));
            Imagini[3].enabled = true;
        }
        else
            Imagini[3].enabled = false;

        //Pantofi
        if (Revista.Vec[8] != 0)
        {
            Imagini[4].sprite = Resources.Load<Sprite>("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/pantofi/E-pantofi" + (Revista.Vec[8]));
            Imagini[4].enabled = true;
        }
        else
            Imagini[4].enabled = false;

        //Poseta
        if (Revista.Vec[9] != 0)
        {
            Imagini[5].sprite = Resources.Load<Sprite>("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/posete/E-poseta" + (Revista.Vec[9]));
            Imagini[5].enabled = true;
        }
        else
            Imagini[5].enabled = false;

        //Colier
        if (Revista.Vec[10] != 0)
        {
            Imagini[6].sprite = Resources.Load<Sprite>("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/coliere/E-colier" + (Revista.Vec[10]));
            Imagini[6].enabled = true;
        }
        else
            Imagini[6].enabled = false;

        //Coronita
        if (Revista.Vec[11] != 0)
        {
            Imagini[7].sprite = Resources.Load<Sprite>("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/coronite/E-coronita" + (Revista.Vec[11]));
            Imagini[7].enabled = true;
        }
        else
            Imagini[7].enabled = false;

        //PerteDecorat
        Imagini[8].sprite = Resources.Load<Sprite>("Sprites/decorat/pereti/pereti" + (Revista.Vec[12]));

        //PodeaDecorat
        Imagini[9].sprite = Resources.Load<Sprite>("Sprites/decorat/podele/podea" + (Revista.Vec[13]));

        //LumineDecorat
        Imagini[10].sprite = Resources.Load<Sprite>("Sprites/decorat/lumini/lumini" + (Revista.Vec[14]));

        //ConfettiDecorat
        if (Revista.Vec[15] > 0)
        {
            Imagini[11].sprite = Resources.Load<Sprite>("Sprites/decorat/confetti/confetti" + (Revista.Vec[15]));
            Imagini[11].enabled = true;
        }
        else
            Imagini[11].enabled = false;

        //RamaDecorat
        if (Revista.Vec[16] != 0)
        {
            Imagini[12].enabled = true;
            Imagini[12].sprite = Resources.Load<Sprite>("Sprites/revista/rame/ramaRevista" + (Revista.Vec[16]));
        }
        else
            Imagini[12].enabled = false;

        //TitlDecorat
        if (Revista.Vec[17] != 0)
        {
            Imagini[15].enabled = true;
            Imagini[15].sprite = Resources.Load<Sprite>("Sprites/revista/titluri/titlu" + (Revista.Vec[17]));
        }
        else
            Imagini[15].enabled = false;

        if (Revista.Vec[18] != 0)
        {
            Imagini[14].enabled = true;
            Imagini[14].sprite = Resources.Load<Sprite>("Sprites/revista/subtitlu/subtitlu" + (Revista.Vec[18]));
        }
        else
            Imagini[14].enabled = false;

        if (Revista.Vec[19] != 0)
        {
            Imagini[13].enabled = true;
            Imagini[13].sprite = Resources.Load<Sprite>("Sprites/revista/filtre/filtru" + (Revista.Vec[19]));
        }
        else
            Imagini[13].enabled = false;
    }
}
