/// <summary>
/// One character. IDP row 0 is the live look and rows 1 to 3 the three photos; columns: 0 facing,
/// 1 hair, 2 long dress, 3 blouse, 4 skirt, 5 trousers, 6 short trousers, 7 tights, 8 shoes, 9 bag,
/// 10 necklace, 11 crown, 12 walls, 13 floor, 14 lights, 15 confetti, 16 short dress. IDR is the
/// magazine cover being made: 0 to 15 from the chosen photo, 16 frame, 17 title, 18 subtitle,
/// 19 filter, 20 character, 21 short dress.
/// </summary>
public class Caracter
{
    public int[,] IDP = new int[4, 17];
    public int[] IDR = new int[22];
}
