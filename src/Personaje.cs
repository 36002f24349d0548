/// <summary>
/// The three characters, indexed by CharacterInit.CC.
/// </summary>
public class Personaje
{
    public Caracter[] Caracter = { new Caracter(), new Caracter(), new Caracter() };
}
