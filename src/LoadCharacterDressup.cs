/*
 * Shows a dress-up character built from stacked UI Image children, and keeps the chosen item ids
 * in CharacterInit.Personaje.Caracter[...].IDP, a 2D int array whose column picks a clothing slot
 * and whose row 0 is the one edited here. Start mutes the particle systems and then draws row 0 of
 * character CharacterInit.CC. LoadCloths is driven by SelectMenuScript.CurrentMenu. It toggles one
 * item in row 0, zeroes columns that would share the same image, swaps the sprite and replays a
 * particle burst. LoadAll and LoadAllSelected rebuild every layer from stored ids. LoadAllSelected
 * does this for any row and character and can mirror the figure.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Expects these children under this object, each with an Image: 0 body "pers", 2 colanti, 3
/// pantofi, 4 the shared slot for rochii, rochite, fuste, pantaloni and pantalonasi, 5 bluze, 6
/// "_mana", 7 posete, 8 coliere, 9 coafuri, 10 coronite. Child 1 is never touched. In a UGUI
/// canvas, later siblings draw on top, so this index order is also the layering order.
/// </summary>
public class LoadCharacterDressup : MonoBehaviour
{
    private static int Orientation = 1;

    /// <summary>
    /// Index use in LoadCloths: 0 coafuri and coronite, 1 coliere, 2 rochite, rochii and bluze, 3
    /// fuste and pantalonasi, 4 pantaloni and colanti, 5 pantofi, 6 posete. All seven must be
    /// assigned in the inspector for both Start and LoadCloths.
    /// </summary>
    public ParticleSystem[] Particles = new ParticleSystem[7];

    // Use this for initialization
    private void Start()
    {
        // Only the first entry is checked. Once it is set, the loop assumes all seven are set.
        // Each system's object is activated so a later Play can run, but its emission is switched
        // off so nothing shows until an item is chosen.
        if (Particles[0] != null)
        {
            // This first read only declares the variable and is replaced inside the loop.
            // EmissionModule is a struct handle that writes through to its own particle system, so
            // setting enabled on the local copy affects the real system.
            var em = Particles[0].emission;
            for (int i = 0; i < 7; i++)
            {
                Particles[i].gameObject.SetActive(true);
                em = Particles[i].emission;
                em.enabled = false;
            }
        }

        // Runs after the particles are muted, so the saved outfit appears without any burst.
        LoadAll();
    }

    /// <summary>
    /// Called with the id of a clicked item. The current menu picks the IDP column in row 0 of
    /// character CharacterInit.CC. Picking the item already stored there removes it: id becomes 0,
    /// which the switch below treats as "take off".
    /// </summary>
    public void LoadCloths(int id)
    {
        // Column mapping: menu 1 uses column 1 and menu 2 uses column 16; every other menu uses
        // CurrentMenu - 1. Menu 2 needs its own case because CurrentMenu - 1 would give column 1,
        // which menu 1 already uses. So menu 5 goes to column 4, and menu 12 goes to column 11.
        if (SelectMenuScript.CurrentMenu == 1)
        {
            // Toggle example: column 1 holds 3 and the player clicks item 3 again. id turns to 0,
            // column 1 is stored as 0, and case 1 puts back the default hair sprite.
            if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 1] == id) { id = 0; }
            CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 1] = id;
        }
        else if (SelectMenuScript.CurrentMenu == 2)////Rochii / Rochite
        {
            if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 16] == id) { id = 0; }
            CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 16] = id;
        }
        else
        {
            if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, SelectMenuScript.CurrentMenu - 1] == id) { id = 0; }
            CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, SelectMenuScript.CurrentMenu - 1] = id;
        }

        // Only declares the variable. Each case points it at its own particle system before
        // enabling emission.
        var em = Particles[0].emission;
        // A CurrentMenu outside 1 to 12 still wrote column CurrentMenu - 1 above, but no case
        // matches, so no image or particle changes.
        switch (SelectMenuScript.CurrentMenu)
        {
            //Coafuri
            case 1:
                // The hair layer is never hidden. Id 0 loads a default per character, named from
                // CC + 1, so CC 0 gives "coafuri/pers1-coafura0". Stop then Play restarts the
                // burst even when it is still running from an earlier click.
                if (id != 0)
                {
                    em = Particles[0].emission;
                    em.enabled = true;
                    Particles[0].Stop();
                    Particles[0].Play();
                    gameObject.transform.GetChild(9).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/coafuri/E-coafura" + id, typeof(Sprite)) as Sprite;
                }
                else
                    gameObject.transform.GetChild(9).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/coafuri/pers" + (CharacterInit.CC + 1) + "-coafura0", typeof(Sprite)) as Sprite;
                break;

            // These five menus all draw into child 4, so each branch zeroes the other columns that
            // use child 4 (2, 16, 4, 5, 6) and leaves only its own. This keeps LoadAll's priority
            // chain from ever choosing between two set columns.
            case 2:
            case 3:
            case 5:
            case 6:
            case 7:
                //Rochii / rochite
                if (SelectMenuScript.CurrentMenu == 2)
                {
                    // A rochita also hides the bluze layer (child 5) and zeroes its column 3, so
                    // the dress is not drawn under a blouse. A later LoadAll reads column 3 as 0
                    // and keeps child 5 hidden as well.
                    if (id != 0)
                    {
                        gameObject.transform.GetChild(4).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/Rochite/E-rochita" + id, typeof(Sprite)) as Sprite;
                        gameObject.transform.GetChild(4).GetComponent<Image>().enabled = true;
                        em = Particles[2].emission;
                        em.enabled = true;
                        Particles[2].Stop();
                        Particles[2].Play();
                        gameObject.transform.GetChild(5).GetComponent<Image>().enabled = false;
                        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 2] = 0;
                        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 3] = 0;
                        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 4] = 0;
                        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 5] = 0;
                        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 6] = 0;
                    }
                    else
                    {
                        // Removing the item only hides child 4. The other columns for child 4 were
                        // zeroed when this one was chosen, so there is nothing else to reveal.
                        gameObject.transform.GetChild(4).GetComponent<Image>().enabled = false;
                    }
                }
                else if (SelectMenuScript.CurrentMenu == 3)
                {
                    // Same as the rochite branch, but it stores into column 2 and loads from the
                    // "rochii" folder. Column 16 is cleared instead of column 2, and column 3 and
                    // child 5 are cleared as well.
                    if (id != 0)
                    {
                        gameObject.transform.GetChild(4).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/rochii/E-rochie" + id, typeof(Sprite)) as Sprite;
                        gameObject.transform.GetChild(4).GetComponent<Image>().enabled = true;
                        em = Particles[2].emission;
                        em.enabled = true;
                        Particles[2].Stop();
                        Particles[2].Play();
                        gameObject.transform.GetChild(5).GetComponent<Image>().enabled = false;
                        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 3] = 0;
                        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 16] = 0;
                        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 4] = 0;
                        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 5] = 0;
                        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 6] = 0;
                    }
                    else
                    {
                        gameObject.transform.GetChild(4).GetComponent<Image>().enabled = false;
                    }
                }
                //Fuste
                else if (SelectMenuScript.CurrentMenu == 5)
                {
                    // A fusta keeps column 3 and child 5, so a blouse chosen earlier stays on.
                    // Example: menu 5, id 2, column 2 holding 4. Column 4 becomes 2 and column 2
                    // is reset. Child 4 shows "fuste/E-fusta2" and Particles[3] replays.
                    if (id != 0)
                    {
                        em = Particles[3].emission;
                        em.enabled = true;
                        Particles[3].Stop();
                        Particles[3].Play();
                        gameObject.transform.GetChild(4).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/fuste/E-fusta" + id, typeof(Sprite)) as Sprite;
                        gameObject.transform.GetChild(4).GetComponent<Image>().enabled = true;
                        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 2] = 0;
                        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 5] = 0;
                        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 6] = 0;
                        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 16] = 0;
                    }
                    else
                    {
                        gameObject.transform.GetChild(4).GetComponent<Image>().enabled = false;
                    }
                }
                //Pantaloni
                else if (SelectMenuScript.CurrentMenu == 6)
                {
                    // Example: menu 6 with id 3 while column 5 is 0. Column 5 becomes 3, and
                    // columns 2, 4, 6 and 16 are zeroed. Particles[4] replays and child 4 loads
                    // "pantaloni/E-pantaloni3". Clicking 3 again stores 0 and hides child 4.
                    if (id != 0)
                    {
                        em = Particles[4].emission;
                        em.enabled = true;
                        Particles[4].Stop();
                        Particles[4].Play();
                        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 2] = 0;
                        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 4] = 0;
                        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 6] = 0;
                        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 16] = 0;
                        gameObject.transform.GetChild(4).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/pantaloni/E-pantaloni" + id, typeof(Sprite)) as Sprite;
                        gameObject.transform.GetChild(4).GetComponent<Image>().enabled = true;
                    }
                    else
                    {
                        gameObject.transform.GetChild(4).GetComponent<Image>().enabled = false;
                    }
                }
                //Pantalonasi
                else
                {
                    // Only menu 7 (column 6) reaches this branch, because the case labels limit
                    // the menu to 2, 3, 5, 6 or 7 and the four others are handled above. Like
                    // fuste and pantaloni, it leaves the blouse column alone.
                    if (id != 0)
                    {
                        em = Particles[3].emission;
                        em.enabled = true;
                        Particles[3].Stop();
                        Particles[3].Play();
                        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 2] = 0;
                        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 4] = 0;
                        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 5] = 0;
                        CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 16] = 0;
                        gameObject.transform.GetChild(4).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/pantalonasi/E-pantalonasi" + id, typeof(Sprite)) as Sprite;
                        gameObject.transform.GetChild(4).GetComponent<Image>().enabled = true;
                    }
                    else
                    {
                        gameObject.transform.GetChild(4).GetComponent<Image>().enabled = false;
                    }
                }
                break;

            //Bluza
            case 4:
                // Case 4 writes column 3. A blouse can be worn with fuste, pantaloni or
                // pantalonasi, but not with a dress.
                if (id != 0)
                {
                    em = Particles[2].emission;
                    em.enabled = true;
                    Particles[2].Stop();
                    Particles[2].Play();
                    gameObject.transform.GetChild(5).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/bluze/E-bluza" + id, typeof(Sprite)) as Sprite;
                    gameObject.transform.GetChild(5).GetComponent<Image>().enabled = true;
                    // The check comes before the clearing. Child 4 is hidden only when it was
                    // showing a rochie or rochita. A skirt or trousers in child 4 stay visible.
                    if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 2] != 0 || CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 16] != 0)
                    {
                        gameObject.transform.GetChild(4).GetComponent<Image>().enabled = false;
                    }
                    CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 2] = 0;
                    CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 16] = 0;

                }
                else
                {
                    // Removing the blouse hides only child 5. Whatever child 4 holds is left
                    // alone.
                    gameObject.transform.GetChild(5).GetComponent<Image>().enabled = false;
                }
                break;

            //Colanti
            case 8:
                // Colanti use their own layer (child 2) and column 7. They clear no other column,
                // so they combine with any garment.
                if (id != 0)
                {
                    em = Particles[4].emission;
                    em.enabled = true;
                    Particles[4].Stop();
                    Particles[4].Play();
                    gameObject.transform.GetChild(2).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/colanti/E-colanti" + id, typeof(Sprite)) as Sprite;
                    gameObject.transform.GetChild(2).GetComponent<Image>().enabled = true;
                }
                else
                {
                    gameObject.transform.GetChild(2).GetComponent<Image>().enabled = false;
                }
                break;

            //Pantofi
            case 9:
                // Pantofi: column 8, child 3 and Particles[5]. Like the other accessories below,
                // they do not depend on any other slot.
                if (id != 0)
                {
                    em = Particles[5].emission;
                    em.enabled = true;
                    Particles[5].Stop();
                    Particles[5].Play();
                    gameObject.transform.GetChild(3).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/pantofi/E-pantofi" + id, typeof(Sprite)) as Sprite;
                    gameObject.transform.GetChild(3).GetComponent<Image>().enabled = true;
                }
                else
                {
                    gameObject.transform.GetChild(3).GetComponent<Image>().enabled = false;
                }
                break;

            //Poseta
            case 10:
                // Posete: column 9 and child 7, which is a later sibling than the "_mana" layer
                // (child 6) and so is drawn over it.
                if (id != 0)
                {
                    em = Particles[6].emission;
                    em.enabled = true;
                    Particles[6].Stop();
                    Particles[6].Play();
                    gameObject.transform.GetChild(7).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/posete/E-poseta" + id, typeof(Sprite)) as Sprite;
                    gameObject.transform.GetChild(7).GetComponent<Image>().enabled = true;
                }
                else
                {
                    gameObject.transform.GetChild(7).GetComponent<Image>().enabled = false;
                }
                break;

            // Coliere: column 10, child 8 and Particles[1].
            case 11:
                if (id != 0)
                {
                    em = Particles[1].emission;
                    em.enabled = true;
                    Particles[1].Stop();
                    Particles[1].Play();
                    gameObject.transform.GetChild(8).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/coliere/E-colier" + id, typeof(Sprite)) as Sprite;
                    gameObject.transform.GetChild(8).GetComponent<Image>().enabled = true;
                }
                else
                {
                    gameObject.transform.GetChild(8).GetComponent<Image>().enabled = false;
                }
                break;

            // Coronite: column 11 and child 10, the last child, so it draws above the hair in
            // child 9. It shares Particles[0] with the hair case.
            case 12:
                if (id != 0)
                {
                    em = Particles[0].emission;
                    em.enabled = true;
                    Particles[0].Stop();
                    Particles[0].Play();
                    gameObject.transform.GetChild(10).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/coronite/E-coronita" + id, typeof(Sprite)) as Sprite;
                    gameObject.transform.GetChild(10).GetComponent<Image>().enabled = true;
                }
                else
                {
                    gameObject.transform.GetChild(10).GetComponent<Image>().enabled = false;
                }
                break;
        }
    }

    /// <summary>
    /// Redraws every layer from row 0 of character CharacterInit.CC. It uses the same folder paths
    /// as LoadCloths but plays no particles and leaves the scale as it is. Resources.Load returns
    /// null for a path with no asset, and the Image then gets no sprite.
    /// </summary>
    private void LoadAll()
    {
        // The body and "_mana" sprites depend only on the character, so CC 2 loads "pers3" and
        // "pers3_mana". These two layers are never disabled here.
        gameObject.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/pers" + (CharacterInit.CC + 1), typeof(Sprite)) as Sprite;
        gameObject.transform.GetChild(6).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/pers" + (CharacterInit.CC + 1) + "_mana", typeof(Sprite)) as Sprite;
        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 1] != 0)
        {
            gameObject.transform.GetChild(9).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/coafuri/E-coafura" + CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 1], typeof(Sprite)) as Sprite;
        }
        else
            gameObject.transform.GetChild(9).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/coafuri/pers" + (CharacterInit.CC + 1) + "-coafura0", typeof(Sprite)) as Sprite;

        // Child 4 can show only one garment. The columns are tried in the order 2, 16, 4, 5, 6,
        // and the first nonzero one wins. If all are 0, the layer is hidden.
        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 2] != 0)
        {
            gameObject.transform.GetChild(4).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/rochii/E-rochie" + CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 2], typeof(Sprite)) as Sprite;
            gameObject.transform.GetChild(4).GetComponent<Image>().enabled = true;
        }
        else if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 16] != 0)
        {
            gameObject.transform.GetChild(4).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/Rochite/E-rochita" + CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 16], typeof(Sprite)) as Sprite;
            gameObject.transform.GetChild(4).GetComponent<Image>().enabled = true;
        }
        else if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 4] != 0)
        {
            gameObject.transform.GetChild(4).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/fuste/E-fusta" + CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 4], typeof(Sprite)) as Sprite;
            gameObject.transform.GetChild(4).GetComponent<Image>().enabled = true;
        }
        else if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 5] != 0)
        {
            gameObject.transform.GetChild(4).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/pantaloni/E-pantaloni" + CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 5], typeof(Sprite)) as Sprite;
            gameObject.transform.GetChild(4).GetComponent<Image>().enabled = true;
        }
        else if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 6] != 0)
        {
            gameObject.transform.GetChild(4).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/pantalonasi/E-pantalonasi" + CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 6], typeof(Sprite)) as Sprite;
            gameObject.transform.GetChild(4).GetComponent<Image>().enabled = true;
        }
        else
        {
            gameObject.transform.GetChild(4).GetComponent<Image>().enabled = false;
        }

        // The blouse is checked separately from the child 4 chain. A dress and a blouse would both
        // show if both columns were set, and LoadCloths prevents this by zeroing column 3 when a
        // dress is chosen.
        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 3] != 0)
        {
            gameObject.transform.GetChild(5).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/bluze/E-bluza" + CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 3], typeof(Sprite)) as Sprite;
            gameObject.transform.GetChild(5).GetComponent<Image>().enabled = true;
        }
        else
        {
            gameObject.transform.GetChild(5).GetComponent<Image>().enabled = false;
        }

        // Columns 7 to 11 map one to one onto children 2, 3, 7, 8 and 10. Each is shown with its
        // stored id or hidden when that id is 0.
        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 7] != 0)
        {
            gameObject.transform.GetChild(2).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/colanti/E-colanti" + CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 7], typeof(Sprite)) as Sprite;
            gameObject.transform.GetChild(2).GetComponent<Image>().enabled = true;
        }
        else
        {
            gameObject.transform.GetChild(2).GetComponent<Image>().enabled = false;
        }

        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 8] != 0)
        {
            gameObject.transform.GetChild(3).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/pantofi/E-pantofi" + CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 8], typeof(Sprite)) as Sprite;
            gameObject.transform.GetChild(3).GetComponent<Image>().enabled = true;
        }
        else
        {
            gameObject.transform.GetChild(3).GetComponent<Image>().enabled = false;
        }

        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 9] != 0)
        {
            gameObject.transform.GetChild(7).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/posete/E-poseta" + CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 9], typeof(Sprite)) as Sprite;
            gameObject.transform.GetChild(7).GetComponent<Image>().enabled = true;
        }
        else
        {
            gameObject.transform.GetChild(7).GetComponent<Image>().enabled = false;
        }

        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 10] != 0)
        {
            gameObject.transform.GetChild(8).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/coliere/E-colier" + CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 10], typeof(Sprite)) as Sprite;
            gameObject.transform.GetChild(8).GetComponent<Image>().enabled = true;
        }
        else
        {
            gameObject.transform.GetChild(8).GetComponent<Image>().enabled = false;
        }

        if (CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 11] != 0)
        {
            gameObject.transform.GetChild(10).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/coronite/E-coronita" + CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, 11], typeof(Sprite)) as Sprite;
            gameObject.transform.GetChild(10).GetComponent<Image>().enabled = true;
        }
        else
        {
            gameObject.transform.GetChild(10).GetComponent<Image>().enabled = false;
        }
    }
    /// <summary>
    /// A public variant of LoadAll for any row Nr and any character index CC. The parameter CC
    /// hides CharacterInit.CC inside this method, so every path and lookup uses the caller's
    /// values. It also sets the horizontal facing, which LoadAll does not.
    /// </summary>
    public void LoadAllSelected(int Nr, int CC)
    {
        // Column 0 of row Nr is checked for the value 2. If it matches, the x scale is set to -1,
        // mirroring the whole figure and its children. Any other value sets x back to 1, and the
        // current y scale is kept.
        if (CharacterInit.Personaje.Caracter[CC].IDP[Nr, 0] == 2)
            gameObject.transform.localScale = new Vector2(-1, gameObject.transform.localScale.y);
        else
            gameObject.transform.localScale = new Vector2(1, gameObject.transform.localScale.y);

        // Example: CC 0 loads "pers1" here and "pers1_mana" for child 6, whatever the current
        // CharacterInit.CC is.
        gameObject.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/pers" + (CC + 1), typeof(Sprite)) as Sprite;

        gameObject.transform.GetChild(6).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/pers" + (CC + 1) + "_mana", typeof(Sprite)) as Sprite;
        if (CharacterInit.Personaje.Caracter[CC].IDP[Nr, 1] != 0)
        {
            gameObject.transform.GetChild(9).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/coafuri/E-coafura" + CharacterInit.Personaje.Caracter[CC].IDP[Nr, 1], typeof(Sprite)) as Sprite;
        }
        else
            gameObject.transform.GetChild(9).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/coafuri/pers" + (CC + 1) + "-coafura0", typeof(Sprite)) as Sprite;

        // Same priority order as LoadAll (columns 2, 16, 4, 5, 6), read from row Nr.
        if (CharacterInit.Personaje.Caracter[CC].IDP[Nr, 2] != 0)
        {
            gameObject.transform.GetChild(4).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/rochii/E-rochie" + CharacterInit.Personaje.Caracter[CC].IDP[Nr, 2], typeof(Sprite)) as Sprite;
            gameObject.transform.GetChild(4).GetComponent<Image>().enabled = true;
        }
        else if (CharacterInit.Personaje.Caracter[CC].IDP[Nr, 16] != 0)
        {
            gameObject.transform.GetChild(4).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/Rochite/E-rochita" + CharacterInit.Personaje.Caracter[CC].IDP[Nr, 16], typeof(Sprite)) as Sprite;
            gameObject.transform.GetChild(4).GetComponent<Image>().enabled = true;
        }
        else if (CharacterInit.Personaje.Caracter[CC].IDP[Nr, 4] != 0)
        {
            gameObject.transform.GetChild(4).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/fuste/E-fusta" + CharacterInit.Personaje.Caracter[CC].IDP[Nr, 4], typeof(Sprite)) as Sprite;
            gameObject.transform.GetChild(4).GetComponent<Image>().enabled = true;
        }
        else if (CharacterInit.Personaje.Caracter[CC].IDP[Nr, 5] != 0)
        {
            gameObject.transform.GetChild(4).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/pantaloni/E-pantaloni" + CharacterInit.Personaje.Caracter[CC].IDP[Nr, 5], typeof(Sprite)) as Sprite;
            gameObject.transform.GetChild(4).GetComponent<Image>().enabled = true;
        }
        else if (CharacterInit.Personaje.Caracter[CC].IDP[Nr, 6] != 0)
        {
            gameObject.transform.GetChild(4).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/pantalonasi/E-pantalonasi" + CharacterInit.Personaje.Caracter[CC].IDP[Nr, 6], typeof(Sprite)) as Sprite;
            gameObject.transform.GetChild(4).GetComponent<Image>().enabled = true;
        }
        else
        {
            gameObject.transform.GetChild(4).GetComponent<Image>().enabled = false;
        }

        // The blouse, colanti, pantofi, posete, coliere and coronite layers follow: columns 3 and
        // 7 to 11 of row Nr on children 5, 2, 3, 7, 8 and 10. A 0 in a column hides that layer.
        if (CharacterInit.Personaje.Caracter[CC].IDP[Nr, 3] != 0)
        {
            gameObject.transform.GetChild(5).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/bluze/E-bluza" + CharacterInit.Personaje.Caracter[CC].IDP[Nr, 3], typeof(Sprite)) as Sprite;
            gameObject.transform.GetChild(5).GetComponent<Image>().enabled = true;
        }
        else
        {
            gameObject.transform.GetChild(5).GetComponent<Image>().enabled = false;
        }

        if (CharacterInit.Personaje.Caracter[CC].IDP[Nr, 7] != 0)
        {
            gameObject.transform.GetChild(2).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/colanti/E-colanti" + CharacterInit.Personaje.Caracter[CC].IDP[Nr, 7], typeof(Sprite)) as Sprite;
            gameObject.transform.GetChild(2).GetComponent<Image>().enabled = true;
        }
        else
        {
            gameObject.transform.GetChild(2).GetComponent<Image>().enabled = false;
        }

        if (CharacterInit.Personaje.Caracter[CC].IDP[Nr, 8] != 0)
        {
            gameObject.transform.GetChild(3).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/pantofi/E-pantofi" + CharacterInit.Personaje.Caracter[CC].IDP[Nr, 8], typeof(Sprite)) as Sprite;
            gameObject.transform.GetChild(3).GetComponent<Image>().enabled = true;
        }
        else
        {
            gameObject.transform.GetChild(3).GetComponent<Image>().enabled = false;
        }

        if (CharacterInit.Personaje.Caracter[CC].IDP[Nr, 9] != 0)
        {
            gameObject.transform.GetChild(7).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/posete/E-poseta" + CharacterInit.Personaje.Caracter[CC].IDP[Nr, 9], typeof(Sprite)) as Sprite;
            gameObject.transform.GetChild(7).GetComponent<Image>().enabled = true;
        }
        else
        {
            gameObject.transform.GetChild(7).GetComponent<Image>().enabled = false;
        }

        if (CharacterInit.Personaje.Caracter[CC].IDP[Nr, 10] != 0)
        {
            gameObject.transform.GetChild(8).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/coliere/E-colier" + CharacterInit.Personaje.Caracter[CC].IDP[Nr, 10], typeof(Sprite)) as Sprite;
            gameObject.transform.GetChild(8).GetComponent<Image>().enabled = true;
        }
        else
        {
            gameObject.transform.GetChild(8).GetComponent<Image>().enabled = false;
        }

        if (CharacterInit.Personaje.Caracter[CC].IDP[Nr, 11] != 0)
        {
            gameObject.transform.GetChild(10).GetComponent<Image>().sprite = Resources.Load("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/coronite/E-coronita" + CharacterInit.Personaje.Caracter[CC].IDP[Nr, 11], typeof(Sprite)) as Sprite;
            gameObject.transform.GetChild(10).GetComponent<Image>().enabled = true;
        }
        else
        {
            gameObject.transform.GetChild(10).GetComponent<Image>().enabled = false;
        }
    }
}
