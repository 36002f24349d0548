/*
 * Tests drive the game through shared state and screen helpers: a test seeds the IDP grid, opens a
 * screen, taps named objects, then checks the grid, the shown layers or the save files. Row 0 of
 * IDP holds the current outfit and facing, one column per garment, and rows 1 to 3 hold the photos
 * taken on the Podium screen. The later tests call the save and load methods directly on good,
 * missing or malformed files.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The rules and error paths that the gameplay rests on.
/// </summary>
public class RuleTests : GameTest
{
    // Columns: 2 long dress, 3 blouse, 4 skirt, 5 trousers, 6 short trousers, 16 short dress.
    [Theory]
    [InlineData(2, 16, new[] { 2, 3, 4, 5, 6 }, new int[0])]
    [InlineData(3, 2, new[] { 3, 4, 5, 6, 16 }, new int[0])]
    [InlineData(5, 4, new[] { 2, 5, 6, 16 }, new[] { 3 })]
    [InlineData(6, 5, new[] { 2, 4, 6, 16 }, new[] { 3 })]
    [InlineData(7, 6, new[] { 2, 4, 5, 16 }, new[] { 3 })]
    [InlineData(4, 3, new[] { 2, 16 }, new[] { 4, 5, 6 })]
    public void AGarmentClearsWhatItCannotBeWornWith(int menu, int column, int[] cleared, int[] kept)
    {
        // Every garment starts at 9, so a cleared column (0), a kept one (9) and the new pick (1)
        // can be told apart.
        foreach (int c in new[] { 2, 3, 4, 5, 6, 16 })
            IDP[0, c] = 9;
        Open("Dressup");
        Tap("Tab" + menu);
        Tap("Item1");
        // For example, Tab5 picks a skirt into column 4, clearing the dresses and both trousers
        // while the blouse in column 3 keeps its 9.
        Assert.Equal(1, IDP[0, column]);
        Assert.All(cleared, c => Assert.Equal(0, IDP[0, c]));
        Assert.All(kept, c => Assert.Equal(9, IDP[0, c]));
    }

    [Theory]
    [InlineData(2, false)]
    [InlineData(4, true)]
    public void ABlouseHidesADressButNotASkirt(int column, bool layerShown)
    {
        // Column 2 is a long dress and column 4 a skirt; Tab4 then picks a blouse, which hides
        // layer 4 only over the dress.
        IDP[0, column] = 1;
        Open("Dressup");
        Assert.True(Get<Image>("Personaj4").enabled);
        Tap("Tab4");
        Tap("Item1");
        Assert.Equal(layerShown, Get<Image>("Personaj4").enabled);
        Assert.True(Get<Image>("Personaj5").enabled);
    }

    // Layer 4 shows one garment: long dress, short dress, skirt, trousers, short trousers, in that order.
    [Theory]
    [InlineData(0, "rochii/E-rochie")]
    [InlineData(1, "Rochite/E-rochita")]
    [InlineData(2, "fuste/E-fusta")]
    [InlineData(3, "pantaloni/E-pantaloni")]
    [InlineData(4, "pantalonasi/E-pantalonasi")]
    public void TheDressupScreenShowsTheFirstGarmentInLayerFour(int first, string sprite)
    {
        // Precedence order for layer 4; entries before index first stay unset, so the garment at
        // first is the highest one worn.
        int[] order = { 2, 16, 4, 5, 6 };
        for (int i = first; i < 5; i++)
            IDP[0, order[i]] = i + 1;
        Open("Dressup");
        // The sprite name ends with the stored value; for example, first = 2 stores 3 in the skirt
        // column and expects "fuste/E-fusta3".
        Assert.Equal(Dressup + sprite + (first + 1), Sprite("Personaj4"));
    }

    [Fact]
    public void APhotoTakesTheFirstFreeSlotAndOverwritesWhenAllAreTaken()
    {
        // Three photos fill slots 1 to 3, and X1 then empties slot 1 so that the next photo goes
        // there rather than further on.
        Open("Podium");
        Tap("Poza");
        Tap("Poza");
        Tap("Poza");
        Tap("X1");
        IDP[0, 1] = 7;
        Tap("Poza");
        Assert.Equal(7, IDP[1, 1]);
        Assert.Equal(0, IDP[2, 1]);

        // With every slot taken, AddPhoto is expected to replace slot 2 and keep slots 1 and 3.
        IDP[0, 1] = 8;
        Get<PhotosLoad>("Poza").AddPhoto();
        Assert.Equal(new[] { 7, 8, 0 }, new[] { IDP[1, 1], IDP[2, 1], IDP[3, 1] });
    }

    [Fact]
    public void APhotoKeepsTheFacingChosenBeforeIt()
    {
        Open("Podium");
        Tap("Orientare");
        Tap("Poza");
        Assert.Equal(-1, Find("Personaj").transform.localScale.x);
        Tap("Orientare");
        Tap("Poza");
        // Facing is stored as 2 after one tap of Orientare and 1 after a second, and shows as x
        // scale -1 and 1.
        Assert.Equal(new[] { 2, 1 }, new[] { IDP[1, 0], IDP[2, 0] });
        Assert.Equal(-1, Find("Poza1Personaj").transform.localScale.x);
        Assert.Equal(1, Find("Poza2Personaj").transform.localScale.x);
    }

    [Theory]
    [InlineData(null)]
    [InlineData("")]
    [InlineData("{ not json")]
    public void LoadDataGivesNullWithoutReadableSaves(string json)
    {
        // The null case writes no file, so it covers a missing save, while the others cover empty
        // and malformed text.
        if (json != null)
            File.WriteAllText(Path.Combine(Saves, "Saves.json"), json);
        Assert.Null(SerilizeElements.LoadData());
    }

    [Fact]
    public void SavingKeepsAtMostElevenCovers()
    {
        // After the new save there would be twelve covers, so one has to go; the assertions check
        // the first and last kept entries.
        WriteCovers(Enumerable.Range(1, 11).ToArray());
        Open("Revista");
        Tap("BtnSubtitlu");
        Tap("Salveaza");
        Serilizer saved = SerilizeElements.LoadData();
        Assert.Equal(11, saved.Poze.Count);
        Assert.Equal(2, saved.Poze[0].Vec[17]);
        Assert.Equal(1, saved.Poze[10].Vec[18]);
    }

    [Fact]
    public void TheThreeCharactersRoundTrip()
    {
        for (int c = 0; c < 3; c++)
        {
            // The values c * 20 + i never overlap between characters, so swapped or shared data
            // would fail the check.
            for (int i = 1; i < 17; i++)
                CharacterInit.Personaje.Caracter[c].IDP[0, i] = c * 20 + i;
        }
        SerilizeElements.SaveCharacter();
        // A fresh Personaje makes sure the checked values come from the file and not from memory.
        CharacterInit.Personaje = new Personaje();
        SerilizeElements.LoadChar();
        for (int c = 0; c < 3; c++)
        {
            for (int i = 1; i < 17; i++)
                Assert.Equal(c * 20 + i, CharacterInit.Personaje.Caracter[c].IDP[0, i]);
        }
    }

    [Theory]
    [InlineData("")]
    [InlineData("{ not json")]
    public void LoadCharLeavesTheCharactersAloneOnABadFile(string json)
    {
        File.WriteAllText(Path.Combine(Saves, "SavesCharacter.json"), json);
        // A bad file must neither throw nor overwrite this known value.
        IDP[0, 1] = 4;
        SerilizeElements.LoadChar();
        Assert.Equal(4, IDP[0, 1]);
    }

    [Fact]
    public void ScrollButtonsThrowUntilBothTargetsAreSet()
    {
        ScrollButtons buttons = new GameObject("Scroll").AddComponent<ScrollButtons>();
        // Assert.Throws needs the exact type Exception, and setting only Target still leaves
        // Decrement throwing.
        Assert.Throws<Exception>(buttons.Increment);
        buttons.Target = new GameObject("Bar").AddComponent<Scrollbar>();
        Assert.Throws<Exception>(buttons.Decrement);
    }
}
