using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills the item buttons of the open outfit menu. Child i of Chenar is item i + 1, and child 0 of
/// each item button is its highlight.
/// </summary>
public static class ElementeMenu
{
    // The sprites of each menu, in menu order: the same folders that LoadCloths loads.
    static readonly string[] Elemente = { "coafuri/E-coafura", "Rochite/E-rochita", "rochii/E-rochie", "bluze/E-bluza", "fuste/E-fusta", "pantaloni/E-pantaloni", "pantalonasi/E-pantalonasi", "colanti/E-colanti", "pantofi/E-pantofi", "posete/E-poseta", "coliere/E-colier", "coronite/E-coronita" };

    public static void UpdateButtons(GameObject Chenar)
    {
        for (int i = 0; i < Chenar.transform.childCount; i++)
        {
            Chenar.transform.GetChild(i).GetComponent<Image>().sprite = Resources.Load<Sprite>("Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/" + Elemente[SelectMenuScript.CurrentMenu - 1] + (i + 1));
        }
        ReloadHeighLights(Chenar);
    }

    /// <summary>
    /// Shows the highlight of the item that the current character wears from the current menu.
    /// </summary>
    public static void ReloadHeighLights(GameObject Chenar)
    {
        // The column that LoadCloths writes for the current menu.
        int Coloana = SelectMenuScript.CurrentMenu - 1;
        if (SelectMenuScript.CurrentMenu == 1)
            Coloana = 1;
        else if (SelectMenuScript.CurrentMenu == 2)
            Coloana = 16;

        int id = CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP[0, Coloana];
        for (int i = 0; i < Chenar.transform.childCount; i++)
        {
            Chenar.transform.GetChild(i).GetChild(0).gameObject.SetActive(i + 1 == id);
        }
    }
}
