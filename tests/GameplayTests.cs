/*
 * Drives the scenes built by the example through GameTest's helpers, tapping named objects and
 * waiting as a player would, then checks the shared static state (CharacterInit, GeneralManager),
 * the sprite names on images, which objects are active, and the files written to the test's own
 * saves folder. Each Tap plays one frame after the click, so a check right after it sees that
 * frame's Start and Update. Wait plays on, so coroutines counting down a WaitForSeconds can
 * resume. Values set before Open, such as CharacterInit.CC or IDP entries, seed what the scene
 * finds when it is built. Because Resources names each placeholder by its load path, a sprite name
 * tells which asset the game asked for.
 */
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// One test for each thing the player does, through the scenes as the player meets them.
/// </summary>
public class GameplayTests : GameTest
{
    [Fact]
    public void ChoosingACharacterMakesItCurrent()
    {
        Open();
        Tap("Hazel");
        // Waits 0.6 s before checking, so any delayed step of the choice has run; the current
        // index is then 2 and the message shows Hazel's cloud.
        Wait(0.6f);
        Assert.Equal(2, CharacterInit.CC);
        Assert.Equal("Sprites/butoane&co/norisor_Hazel", Sprite("Message"));
    }

    [Fact]
    public void AnItemGoesOnAndASecondTapTakesItOff()
    {
        // Set before Open, so the dressup scene is built for character 1; row 0, column 1 of IDP
        // holds the hair item that Personaj9 draws.
        CharacterInit.CC = 1;
        Open("Dressup");
        Tap("Item3");
        Assert.Equal(3, IDP[0, 1]);
        Assert.Equal(Dressup + "coafuri/E-coafura3", Sprite("Personaj9"));
        Assert.NotNull(Find("Item3Selectat"));
        Assert.True(Get<ParticleSystem>("Sclipici0").isPlaying);
        // The same item tapped again resets the column to 0 and removes the Item3Selectat marker.
        Tap("Item3");
        Assert.Equal(0, IDP[0, 1]);
        Assert.Null(Find("Item3Selectat"));
        // Hair taken off falls back to the character's own.
        Assert.Equal(Dressup + "coafuri/pers2-coafura0", Sprite("Personaj9"));

        // Tab9 opens the shoes, drawn on Personaj3; taking them off hides that image instead of
        // falling back as hair does.
        Tap("Tab9");
        Tap("Item2");
        Assert.Equal(Dressup + "pantofi/E-pantofi2", Sprite("Personaj3"));
        Tap("Item2");
        Assert.False(Get<Image>("Personaj3").enabled);
    }

    [Fact]
    public void ATabOpensItsMenuAndNextShowsAfterTheThirdChange()
    {
        Open("Dressup");
        Assert.Null(Find("Next"));
        // Seeds row 0 so the tabs opened later have a chosen item: column 16 with 5, which Tab2
        // marks, and column 3 with 2, which Tab4 marks.
        IDP[0, 16] = 5;
        IDP[0, 3] = 2;
        Tap("Tab2");
        Assert.NotNull(Find("Item5Selectat"));
        Tap("Tab3");
        // Tab2 and Tab3 are not enough: Next appears only on the third change, Tab4.
        Assert.Null(Find("Next"));
        Tap("Tab4");
        Assert.NotNull(Find("Next"));
        // CurrentMenu follows the tab number, the old tab turns Off and the new one On, and the
        // items show tab 4's pictures with only its own marker.
        Assert.Equal(4, SelectMenuScript.CurrentMenu);
        Assert.Equal("Sprites/butoane&co/btnMeniu3Off", Sprite("Tab3"));
        Assert.Equal("Sprites/butoane&co/btnMeniu4On", Sprite("Tab4"));
        Assert.Equal(Dressup + "bluze/E-bluza7", Sprite("Item7"));
        Assert.NotNull(Find("Item2Selectat"));
        Assert.Null(Find("Item5Selectat"));
    }

    [Fact]
    public void EachPodiumButtonCyclesItsDecoration()
    {
        Open("Podium");
        // Button, image, IDP column of row 0, sprite path prefix and number of states for each
        // decoration.
        var buttons = new (string button, string image, int column, string path, int states)[]
        {
            ("BtnPereti", "PodiumPereti", 12, "Sprites/decorat/pereti/pereti", 5),
            ("BtnPodea", "PodiumPodea", 13, "Sprites/decorat/podele/podea", 5),
            ("BtnLumini", "PodiumLumini", 14, "Sprites/decorat/lumini/lumini", 6),
            ("BtnConfetti", "PodiumConfetti", 15, "Sprites/decorat/confetti/confetti", 6),
        };
        foreach (var b in buttons)
        {
            // The first tap moves from state 0 to 1 and lights the button; states minus 1 more
            // taps wrap back to 0, e.g. walls: 1 plus 4 taps of 5 states.
            Tap(b.button);
            Assert.Equal(1, IDP[0, b.column]);
            Assert.Equal(b.path + 1, Sprite(b.image));
            Assert.EndsWith("On", Sprite(b.button));
            for (int i = 1; i < b.states; i++)
                Tap(b.button);
            Assert.Equal(0, IDP[0, b.column]);
            Assert.EndsWith("Off", Sprite(b.button));
        }
        // At state 0 the walls still show pereti0, while confetti is hidden, so 0 is a picture for
        // some decorations and nothing for others.
        Assert.Equal("Sprites/decorat/pereti/pereti0", Sprite("PodiumPereti"));
        Assert.False(Get<Image>("PodiumConfetti").enabled);
    }

    [Fact]
    public void ThreePhotosShowNextAndDeletingOneFreesIt()
    {
        Open("Podium");
        // Three photos fill rows 1 to 3 of IDP, each with a nonzero column 0, and each slot's
        // number gives way to its photo.
        Tap("Poza");
        Tap("Poza");
        Tap("Poza");
        for (int i = 1; i < 4; i++)
        {
            Assert.NotNull(Find("Poza" + i));
            Assert.Null(Find("Numar" + i));
            Assert.NotEqual(0, IDP[i, 0]);
        }
        Assert.True(Get<Image>("Next").enabled);
        // Program.Click reports a button that cannot be tapped instead of tapping it, so a fourth
        // photo is refused.
        Assert.Equal("Poza cannot be tapped now", Program.Click("Poza"));

        // X2 deletes the second photo: its row is cleared, its number comes back, Poza is shown
        // again and Next is hidden.
        Tap("X2");
        Assert.Null(Find("Poza2"));
        Assert.NotNull(Find("Numar2"));
        Assert.Equal(0, IDP[2, 0]);
        Assert.True(Get<Image>("Poza").enabled);
        Assert.False(Get<Image>("Next").enabled);
    }

    [Fact]
    public void ACoverTakesAPhotoAndEachButtonCyclesItsOwnDecoration()
    {
        // A photo in slot 2: facing 2, walls 3, short dress 4.
        IDP[2, 0] = 2;
        IDP[2, 12] = 3;
        IDP[2, 16] = 4;
        // Revista builds its thumbnails from these rows, so Miniatura2 already shows the dress
        // from column 16 on its Personaj4.
        Open("Revista");
        Assert.Equal(Dressup + "Rochite/E-rochita4", Sprite("Miniatura2Personaj4"));
        // Tapping the thumbnail copies the photo to the cover: facing 2 mirrors the character (x
        // scale -1) and the three values land in IDR slots 0, 12 and 21.
        Tap("Miniatura2");
        Assert.False(Get<Image>("Placeholder").enabled);
        Assert.Equal("Sprites/decorat/pereti/pereti3", Sprite("CopertaPozaPereti"));
        Assert.Equal(Dressup + "Rochite/E-rochita4", Sprite("CopertaPersonaj4"));
        Assert.Equal(-1, Find("CopertaPersonaj").transform.localScale.x);
        Assert.Equal(new[] { 2, 3, 4 }, new[] { IDR[0], IDR[12], IDR[21] });

        // Button, image, IDR slot and the sprite prefix that gets On or Off.
        var buttons = new (string button, string image, int slot, string on)[]
        {
            ("BtnRama", "Rama", 16, "btnFrameRevista"),
            ("BtnTitlu", "Titlu", 17, "btnTitluri"),
            ("BtnSubtitlu", "Subtitlu", 18, "btnSubtitluri"),
            ("BtnFiltru", "Filtru", 19, "btnFiltre"),
        };
        foreach (var b in buttons)
        {
            // Each first tap sets its own slot to 1 and shows its image; after all four every
            // button is still On, so each tracks only its slot.
            Tap(b.button);
            Assert.Equal(1, IDR[b.slot]);
            Assert.True(Get<Image>(b.image).enabled);
        }
        foreach (var b in buttons)
            Assert.Equal("Sprites/butoane&co/" + b.on + "On", Sprite(b.button));

        // Five more taps wrap the frame from 1 back to 0, six states in all, hiding Rama and
        // turning only its button Off.
        for (int i = 0; i < 5; i++)
            Tap("BtnRama");
        Assert.Equal(0, IDR[16]);
        Assert.False(Get<Image>("Rama").enabled);
        Assert.Equal("Sprites/butoane&co/btnFrameRevistaOff", Sprite("BtnRama"));
        Assert.Equal("Sprites/butoane&co/btnFiltreOn", Sprite("BtnFiltru"));

        // Another character's photo is drawn from her own rows.
        CharacterInit.Personaje.Caracter[1].IDP[2, 16] = 5;
        // LoadAllSelected(2, 1) draws photo slot 2 from character 1's rows rather than the current
        // character's.
        Get<LoadCharacterDressup>("CopertaPersonaj").LoadAllSelected(2, 1);
        Assert.Equal(Dressup + "Rochite/E-rochita5", Sprite("CopertaPersonaj4"));
    }

    [Fact]
    public void SavingACoverWritesItToSavesJson()
    {
        CharacterInit.CC = 2;
        Open("Revista");
        // One tap picks title 1; the saved cover holds the title in slot 17 and the current
        // character, 2, in slot 20.
        Tap("BtnTitlu");
        Tap("Salveaza");
        Assert.True(File.Exists(Path.Combine(Saves, "Saves.json")));
        Serilizer2 saved = Assert.Single(SerilizeElements.LoadData().Poze);
        Assert.Equal(1, saved.Vec[17]);
        Assert.Equal(2, saved.Vec[20]);
    }

    [Fact]
    public void TheGalleryBrowsesAndDeletesSavedCovers()
    {
        Open();
        // With no saved covers the gallery button cannot be tapped; after three are written,
        // opening the Menu again enables it.
        Assert.Equal("Reviste cannot be tapped now", Program.Click("Reviste"));
        WriteCovers(1, 2, 3);
        Open();
        // WriteCovers stores 1, 2, 3 oldest first, and the gallery opens on the newest, 3; Next
        // steps to 2, 1, then wraps to 3, and Prev goes back to 1.
        Tap("Reviste");
        Wait(0.3f);
        Assert.Equal("Sprites/revista/titluri/titlu3", Sprite("GTitlu"));
        foreach (int title in new[] { 2, 1, 3 })
        {
            Tap("Next");
            Wait(0.3f);
            Assert.Equal("Sprites/revista/titluri/titlu" + title, Sprite("GTitlu"));
        }
        Tap("Prev");
        Wait(0.3f);
        Assert.Equal("Sprites/revista/titluri/titlu1", Sprite("GTitlu"));

        // Deleting title 1 leaves two covers on disk and shows title 2.
        Tap("Delete");
        Wait(0.3f);
        Assert.Equal(2, SerilizeElements.LoadData().Poze.Count);
        Assert.Equal("Sprites/revista/titluri/titlu2", Sprite("GTitlu"));
        Tap("Delete");
        Wait(0.3f);
        Assert.Null(Find("Next"));
        // Deleting the last cover removes Saves.json, closes the gallery and disables its button
        // again.
        Tap("Delete");
        Assert.False(File.Exists(Path.Combine(Saves, "Saves.json")));
        Assert.Null(Find("Galerie"));
        Assert.False(Get<Button>("Reviste").interactable);
    }

    [Fact]
    public void OutfitsAreKeptAcrossRuns()
    {
        IDP[0, 1] = 5;
        Open("Dressup");
        Tap("Next");
        // The 2.1 s wait lets the Podium load after Next, by which time the outfits are in
        // SavesCharacter.json.
        Wait(2.1f);
        Assert.NotNull(Find("Podium"));
        Assert.True(File.Exists(Path.Combine(Saves, "SavesCharacter.json")));

        // Clearing the loop and replacing Personaje stands for a new run, so the 5 seen after Open
        // is read back from the file.
        PlayerLoop.Clear();
        CharacterInit.Personaje = new Personaje();
        Open();
        Assert.Equal(5, IDP[0, 1]);
    }

    [Fact]
    public void ScenesChangeAfterTheirDelay()
    {
        Open();
        Tap("Claire");
        // Claire's Menu is still up at 0.4 s and the character scene by 0.6 s, so the switch comes
        // between the two.
        Wait(0.4f);
        Assert.NotNull(Find("Claire"));
        Wait(0.2f);
        Assert.NotNull(Find("Personaj"));

        // LoadScene acts at once; the exit scene stays past 1.9 s and has given way to one with
        // Claire by 2.1 s.
        SceneManager.LoadScene("Iesire");
        Wait(1.9f);
        Assert.NotNull(Find("Iesire"));
        Wait(0.2f);
        Assert.NotNull(Find("Claire"));
    }

    [Fact]
    public void AScreenshotLandsInTheGalleryAndTheInterfaceComesBack()
    {
        Open("Podium");
        // The player takes a second to allow saving in the permission dialog.
        UniAndroidPermission.AnswerLater = true;
        // The capture hides the interface (buttons off, Orientare gone) and brings it back within
        // half a second.
        Tap("Screenshot");
        Assert.False(Get<Image>("BtnPereti").enabled);
        Assert.Null(Find("Orientare"));
        Wait(0.5f);
        Assert.True(Get<Image>("BtnPereti").enabled);
        Assert.NotNull(Find("Orientare"));
        Wait(1);
        // The permission answer is held until the test gives it; then Blitz shows and
        // Screenshot1.png in Gallery starts with the first bytes EncodeToPNG writes.
        UniAndroidPermission.Answer();
        Wait(0.2f);
        Assert.NotNull(Find("Blitz"));
        byte[] png = File.ReadAllBytes(Path.Combine(Saves, "Gallery", "Screenshot1.png"));
        Assert.Equal(new byte[] { 137, 80, 78, 71 }, png[..4]);
    }

    [Fact]
    public void AButtonSoundsAtTheVolumeAndCountsClicksUpToTen()
    {
        IDP[0, 1] = 1;
        Open("Dressup");
        // Set after Open so the tap sounds at 0.5; with the count at 9 the tab tap leaves it
        // there, and two taps on Next end at 10, not 11.
        GeneralManager.SoundVolume = 0.5f;
        GeneralManager.NrClickuri = 9;
        Tap("Tab2");
        Assert.True(Get<AudioSource>("Tab2").isPlaying);
        Assert.Equal(0.5f, Get<AudioSource>("Tab2").volume);
        Assert.Equal(9, GeneralManager.NrClickuri);
        Tap("Next");
        Tap("Next");
        Assert.Equal(10, GeneralManager.NrClickuri);
    }

    [Fact]
    public void TheTabsAndTheItemsScrollAStepAndStopAtTheEnds()
    {
        Open("Dressup");
        RectTransform tabs = Get<RectTransform>("Meniu");
        Assert.False(Get<Button>("MeniuPrev").interactable);
        // MeniuPrev starts disabled; one MeniuNext step, played out in about a second, moves the
        // tab strip about 150 up.
        Tap("MeniuNext");
        Wait(1.1f);
        Assert.InRange(tabs.anchoredPosition.y, 140, 160);
        for (int i = 0; i < 10; i++)
        {
            // Ten more steps reach the end, between 1200 and 1360, where MeniuNext is disabled.
            Program.Click("MeniuNext");
            Wait(1.1f);
        }
        Assert.InRange(tabs.anchoredPosition.y, 1200, 1360);
        Assert.False(Get<Button>("MeniuNext").interactable);

        Transform items = Find("ListaContent").transform;
        Tap("ListaDown");
        Wait(1);
        // The list moves 502 per step, but three steps stop at 1258 instead of 1506, so the last
        // step is cut at the end; three ListaUp steps return it to 0.
        Assert.Equal(502, items.localPosition.y);
        Tap("ListaDown");
        Wait(1);
        Tap("ListaDown");
        Wait(1);
        Assert.Equal(1258, items.localPosition.y);
        for (int i = 0; i < 3; i++)
        {
            Tap("ListaUp");
            Wait(1);
        }
        Assert.Equal(0, items.localPosition.y);
    }

    [Fact]
    public void TheThumbnailScrollButtonsStepTheBarAndStopAtTheEnds()
    {
        Open("Revista");
        Scrollbar bar = Get<Scrollbar>("Bara");
        // Each ScrollUp adds 0.1 to the bar; ten reach 1 and disable ScrollUp, and ten ScrollDown
        // return to 0 and disable ScrollDown.
        Tap("ScrollUp");
        Assert.Equal(0.1f, bar.value);
        Assert.True(Get<Button>("ScrollDown").interactable);
        for (int i = 0; i < 9; i++)
            Tap("ScrollUp");
        Assert.Equal(1, bar.value);
        Assert.False(Get<Button>("ScrollUp").interactable);
        for (int i = 0; i < 10; i++)
            Tap("ScrollDown");
        Assert.Equal(0, bar.value);
        Assert.False(Get<Button>("ScrollDown").interactable);
        Assert.True(Get<Button>("ScrollUp").interactable);
    }

    [Fact]
    public void TheIntroShowsItsThreeTextsInTurn()
    {
        Open();
        Assert.NotNull(Find("Text1"));
        Assert.Null(Find("Text2"));
        // Each text gives way to the next within a 3.9 s wait, one at a time.
        Wait(3.9f);
        Assert.Null(Find("Text1"));
        Assert.NotNull(Find("Text2"));
        Wait(3.9f);
        Assert.Null(Find("Text2"));
        Assert.NotNull(Find("Text3"));
    }

    [Fact]
    public void TheVersionShowsAndEachSceneHasItsMusic()
    {
        Open();
        Assert.Equal("Vers. 1.0", Get<Text>("Version").text);
        SceneManager.LoadScene("Podium");
        // The Menu's GeneralManager is still there in Podium, now playing PodiumSong.
        AudioSource music = Get<AudioSource>("GeneralManager");
        Assert.Equal("PodiumSong", music.clip.name);
        Assert.True(music.isPlaying);
        // The Menu builds its manager again; the first one goes on playing, alone.
        SceneManager.LoadScene("Menu");
        // music still refers to that first manager's source, whose clip Revista sets to
        // NormalSong.
        SceneManager.LoadScene("Revista");
        Assert.Equal("NormalSong", music.clip.name);
    }
}
