using UnityEngine;

/// <summary>
/// Holds the three characters and the current one. CC is zero-based: 0 Claire, 1 Ellen, 2 Hazel.
/// </summary>
public class CharacterInit : MonoBehaviour
{
    public static int CC = 0;
    public static Personaje Personaje = new Personaje();

    private void Awake()
    {
        // Brings back the outfits that Tranzition saved when the dress-up screen was left.
        SerilizeElements.LoadChar();
    }

    /// <summary>
    /// Called by a character button, since a button cannot set a static field.
    /// </summary>
    public void ChangeCharacter(int ID)
    {
        CC = ID;
    }
}
