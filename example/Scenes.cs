/*
 * Builds the game's five scenes in code: Register hands SceneManager one builder per scene name,
 * and a builder runs only when its scene loads. Each builder makes objects with the small helpers
 * at the end (Obj, Img, Btn, Personaj, Shown, Stage), adds the game's scripts, fills their fields
 * and wires button listeners as closures. Child order matters throughout, since scripts read
 * children by index: a character's eleven layers are children 0 to 10, and a podium's character is
 * child 4. Several closures capture a variable that is assigned only after the button exists,
 * because the script they call sits on that same button.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The game's five scenes, built in code as the scenes hold them: the objects that the scripts look
/// up, at the child indexes they use, with the inspector fields set and the buttons wired.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Root of the dress-up sprite folders under Resources; an item sprite path is this, a folder
    /// and a one-based number, the same root ElementeMenu uses.
    /// </summary>
    const string Dressup = "Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/";

    /// <summary>
    /// Program.Main calls this before loading "Menu" by name, so every name must be registered
    /// first; passing the builders as delegates means no object is made here.
    /// </summary>
    public static void Register()
    {
        SceneManager.AddScene("Menu", Menu);
        SceneManager.AddScene("Dressup", DressupScene);
        SceneManager.AddScene("Podium", Podium);
        SceneManager.AddScene("Revista", Revista);
        // The exit scene is one object whose TranzitionOutNew is pointed back at "Menu".
        SceneManager.AddScene("Iesire", () => Obj("Iesire").AddComponent<TranzitionOutNew>().SceneName = "Menu");
    }

    static void Menu()
    {
        GameObject manager = Obj("GeneralManager");
        GeneralManager general = manager.AddComponent<GeneralManager>();
        // The music source lives on the manager's own object.
        general.Muzica = manager.AddComponent<AudioSource>();
        general.NormalSong = new AudioClip { name = "NormalSong" };
        general.PodiumSong = new AudioClip { name = "PodiumSong" };
        CharacterInit init = Obj("CharacterInit").AddComponent<CharacterInit>();
        GameObject version = Obj("Version");
        version.AddComponent<Text>();
        version.AddComponent<VersionUpdate>();

        Tranzition tranzition = Tranzitie();
        string[] names = { "Claire", "Ellen", "Hazel" };
        for (int i = 0; i < 3; i++)
        {
            // A copy per pass, so each button's closure keeps its own index 0, 1 or 2; capturing i
            // would give every button 3, the value after the loop.
            int id = i;
            Btn(names[i], null, () => { init.ChangeCharacter(id); tranzition.LoadNextScene(1); });
        }

        TextBoxes intro = Obj("Intro").AddComponent<TextBoxes>();
        GameObject[] texts = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            // Only Text1 starts active; Text2 and Text3 start inactive.
            texts[i] = Obj("Text" + (i + 1), intro.transform, i == 0);
            texts[i].AddComponent<Text>();
            texts[i].AddComponent<Animator>();
        }
        intro.Text1 = texts[0];
        intro.Text2 = texts[1];
        intro.Text3 = texts[2];

        // The gallery: the cover's character is three parents below the panel.
        GameObject panel = Obj("Galerie", null, false);
        Transform cover = Obj("GCoperta", panel.transform).transform;
        Transform stage = Obj("GPodium", cover).transform;
        Image[] decor = { Img("GPereti", stage), Img("GPodea", stage), Img("GLumini", stage), Img("GConfetti", stage) };
        GameObject personaj = Personaj("GPersonaj", stage);
        LoadReviste reviste = null;
        // reviste is still null here, but the lambda reads it only when tapped, after the next
        // line has set it.
        Button open = Btn("Reviste", null, () => { panel.SetActive(true); reviste.Initialize(); });
        reviste = open.gameObject.AddComponent<LoadReviste>();
        reviste.Personaj = personaj;
        // The Image on child i of the gallery character.
        Image Layer(int i) => personaj.transform.GetChild(i).GetComponent<Image>();
        // Sixteen slots in a fixed order: character layers 9, 4, 5, 2, 3, 7, 8, 10, then walls,
        // floor, lights, confetti, then frame, filter, subtitle, title; reordering moves images
        // between slots.
        reviste.Imagini = new[] { Layer(9), Layer(4), Layer(5), Layer(2), Layer(3), Layer(7), Layer(8), Layer(10), decor[0], decor[1], decor[2], decor[3], Img("GRama", cover), Img("GFiltru", cover), Img("GSubtitlu", cover), Img("GTitlu", cover) };
        // Prev, Next and Delete get no listener here.
        reviste.Prev = Btn("Prev", panel.transform, null);
        reviste.Next = Btn("Next", panel.transform, null);
        reviste.Delete = Btn("Delete", panel.transform, null);
    }

    static void DressupScene()
    {
        LoadCharacterDressup dressup = Personaj("Personaj", null).GetComponent<LoadCharacterDressup>();
        GameObject sparkles = Obj("Sclipici");
        // The loop writes Particles slots 0 to 6.
        for (int i = 0; i < 7; i++)
            dressup.Particles[i] = Obj("Sclipici" + i, sparkles.transform).AddComponent<ParticleSystem>();

        // The tab bar scrolls inside a window; Lungime gives the whole bar's height.
        NewScrollMenu scroll = Obj("MeniuScroll").AddComponent<NewScrollMenu>();
        // Sized sets only the height, width 0: a 600 window over an 1800 bar, three windows tall.
        GameObject window = Sized(Obj("Fereastra", scroll.transform), 600);
        SelectMenuScript menu = Obj("Meniu", window.transform).AddComponent<SelectMenuScript>();
        Sized(Obj("Lungime", window.transform), 1800);
        scroll.TimerStart = 1;
        scroll.ButtonNext = Btn("MeniuNext", null, null);
        scroll.ButtonPrev = Btn("MeniuPrev", null, null);
        menu.TerminatieOn = "On";
        menu.TerminatieOff = "Off";
        menu.NumeButoane = new string[12];
        for (int i = 0; i < 12; i++)
        {
            // One-based, as ChangeSelected and the sprite names take it.
            int id = i + 1;
            menu.NumeButoane[i] = "Sprites/butoane&co/btnMeniu" + id;
            Button tab = Btn("Tab" + id, menu.transform, () => menu.ChangeSelected(id));
            // Tab 1 starts with its "On" sprite and the others with "Off", the suffixes set as
            // TerminatieOn and TerminatieOff; for tab 1 the path is the button name plus "On".
            tab.GetComponent<Image>().sprite = Resources.Load<Sprite>(menu.NumeButoane[i] + (id == 1 ? "On" : "Off"));
            Sized(tab.gameObject, 150);
        }

        // The item list: Chenar's children are the items of the open menu, each with its highlight.
        SecondaryButtonsController list = Obj("Lista").AddComponent<SecondaryButtonsController>();
        // The list is 800 high and its content 2000.
        list.Scroll = Sized(list.gameObject, 800).AddComponent<ScrollRect>();
        list.content = Sized(Obj("ListaContent", list.transform), 2000).transform;
        list.Up = Btn("ListaUp", null, null);
        list.Down = Btn("ListaDown", null, null);
        // Chenar sits under the content; ElementeMenu reads its child i as item i + 1.
        menu.Chenar = Obj("Chenar", list.content);
        for (int i = 0; i < 10; i++)
        {
            int id = i + 1;
            Button item = Btn("Item" + id, menu.Chenar.transform, () => { dressup.LoadCloths(id); menu.ReloadHeighlights(); });
            // Items start with the hair sprites, the first menu's folder.
            item.GetComponent<Image>().sprite = Resources.Load<Sprite>(Dressup + "coafuri/E-coafura" + id);
            // Btn makes no children, so this highlight is child 0 of its item, where ElementeMenu
            // looks for it.
            Img("Item" + id + "Selectat", item.transform);
        }

        GameObject message = Obj("Message");
        message.AddComponent<Image>();
        message.AddComponent<Animator>();
        message.AddComponent<Message>().buttonReset = Btn("Reset", null, null).gameObject;

        Tranzition tranzition = Tranzitie();
        // The new look is saved on leaving this scene.
        tranzition.SaveChar = tranzition.PlayAdd = true;
        Button next = Btn("Next", null, () => tranzition.LoadNextScene(2));
        next.GetComponent<SoundButton>().ClickCount = true;
        // Next starts hidden; the menu keeps it in ButtonNext.
        next.gameObject.SetActive(false);
        menu.ButtonNext = next.gameObject;
    }

    static void Podium()
    {
        // Stage makes the character child 4 of the podium, which the line setting photos.Personaj
        // reads.
        LoadPodium podium = Stage(Obj("Podium"), Personaj("Personaj", null));
        podium.BPereti = Btn("BtnPereti", null, podium.ChangePereti);
        podium.BPodea = Btn("BtnPodea", null, podium.ChangePodea);
        podium.BLumini = Btn("BtnLumini", null, podium.ChangeLumini);
        podium.BConfetti = Btn("BtnConfetti", null, podium.ChangeConfetti);

        PhotosLoad photos = null;
        // photos is null when the lambda is made and set before any tap.
        photos = Btn("Poza", null, () => photos.AddPhoto()).gameObject.AddComponent<PhotosLoad>();
        photos.Personaj = podium.transform.GetChild(4).gameObject;
        for (int i = 0; i < 3; i++)
        {
            int id = i + 1;
            // Each photo slot is a podium with its own photo character; slots start inactive.
            photos.Contents[i] = Stage(Obj("Poza" + id), Shown("Poza" + id + "Personaj")).gameObject;
            photos.Contents[i].SetActive(false);
            photos.Numbers[i] = Img("Numar" + id, null).gameObject;
            // DeleteElement gets 1 to 3, the captured id, not i.
            photos.Xuri[i] = Btn("X" + id, null, () => photos.DeleteElement(id)).gameObject;
        }
        Button orientare = Btn("Orientare", null, photos.ChangeOrientation);
        Tranzition tranzition = Tranzitie();
        photos.NextBut = Btn("Next", null, () => tranzition.LoadNextScene(3)).gameObject;
        // The flash starts inactive and is shared with TakeScreenshot below.
        photos.CameraFlash = Obj("Blitz", null, false);
        photos.CameraFlash.AddComponent<Image>();
        photos.CameraFlash.AddComponent<Animator>();

        GameObject screenshot = Obj("Screenshot");
        screenshot.AddComponent<Image>();
        screenshot.AddComponent<Button>();
        screenshot.AddComponent<AudioSource>();
        TakeScreenshot take = screenshot.AddComponent<TakeScreenshot>();
        // The screenshot button hides itself along with the four podium buttons.
        take.hiders = new[] { podium.BPereti.gameObject, podium.BPodea.gameObject, podium.BLumini.gameObject, podium.BConfetti.gameObject, screenshot };
        take.specialHide = new[] { photos.NextBut, orientare.gameObject };
        take.GameObjectHide = new[] { Img("Indiciu", null).gameObject };
        take.CameraFlash = photos.CameraFlash;
        Obj("CaptureAndSave").AddComponent<CaptureAndSave>();
    }

    static void Revista()
    {
        // The thumbnails come first, so that their Start has run when LoadRevista draws the photos.
        GameObject[] thumbnails = new GameObject[3];
        LoadRevista revista = null;
        for (int i = 0; i < 3; i++)
        {
            int id = i + 1;
            // revista is assigned further down, before any tap can reach this lambda.
            Button thumbnail = Btn("Miniatura" + id, null, () => revista.ChangePhotoRevista(id));
            thumbnails[i] = Stage(thumbnail.gameObject, Shown("Miniatura" + id + "Personaj")).gameObject;
        }
        GameObject cover = Obj("Coperta");
        cover.AddComponent<Image>();
        // The cover's photo podium starts inactive.
        Stage(Obj("CopertaPoza", cover.transform, false), Shown("CopertaPersonaj"));
        // The four cover overlays start disabled; only Placeholder starts enabled.
        Img("Rama", cover.transform).enabled = false;
        Img("Filtru", cover.transform).enabled = false;
        Img("Subtitlu", cover.transform).enabled = false;
        Img("Titlu", cover.transform).enabled = false;
        Img("Placeholder", cover.transform);
        revista = cover.AddComponent<LoadRevista>();
        revista.Contents = thumbnails;
        revista.BCoperta = Btn("BtnRama", null, revista.ChangeCoperta);
        revista.BTitlu = Btn("BtnTitlu", null, revista.ChangeTitlu);
        revista.BSubtitlu = Btn("BtnSubtitlu", null, revista.ChangeSubtitlu);
        revista.BFiltre = Btn("BtnFiltru", null, revista.ChangeFiltru);

        Tranzition tranzition = Tranzitie();
        SerilizeElements saves = null;
        // Saving comes before the scene change in the same tap.
        saves = Btn("Salveaza", null, () => { saves.SaveDataAddElement(); tranzition.LoadNextScene(4); }).gameObject.AddComponent<SerilizeElements>();

        Scrollbar bar = Obj("Bara").AddComponent<Scrollbar>();
        ScrollButtons up = Btn("ScrollUp", null, null).gameObject.AddComponent<ScrollButtons>();
        ScrollButtons down = Btn("ScrollDown", null, null).gameObject.AddComponent<ScrollButtons>();
        up.GetComponent<Button>().onClick.AddListener(up.Increment);
        down.GetComponent<Button>().onClick.AddListener(down.Decrement);
        // Down starts untappable; both buttons drive the same bar and each holds the other's
        // Button.
        down.GetComponent<Button>().interactable = false;
        up.Target = down.Target = bar;
        up.TheOtherButton = down.GetComponent<Button>();
        down.TheOtherButton = up.GetComponent<Button>();
    }

    /// <summary>
    /// Defaults: no parent, active.
    /// </summary>
    static GameObject Obj(string name, Transform parent = null, bool active = true)
    {
        GameObject obj = new GameObject(name);
        obj.transform.SetParent(parent);
        obj.SetActive(active);
        return obj;
    }

    static GameObject Sized(GameObject obj, float height)
    {
        // Every object's transform is a RectTransform here, so this is never null; width is left
        // 0.
        obj.GetComponent<RectTransform>().sizeDelta = new Vector2(0, height);
        return obj;
    }

    static Image Img(string name, Transform parent)
    {
        return Obj(name, parent).AddComponent<Image>();
    }

    // A button that makes a sound, and calls onClick when there is one.
    static Button Btn(string name, Transform parent, Action onClick)
    {
        // Each button gets an Image, a Button, an AudioSource with a clip named "Click", and a
        // SoundButton.
        GameObject obj = Obj(name, parent);
        obj.AddComponent<Image>();
        Button button = obj.AddComponent<Button>();
        obj.AddComponent<AudioSource>().clip = new AudioClip { name = "Click" };
        obj.AddComponent<SoundButton>();
        // A null onClick leaves the button with no listener, for scripts that wire it themselves.
        if (onClick != null)
            button.onClick.AddListener(onClick);
        return button;
    }

    // The overlay that runs a scene change; it shows itself when it starts one.
    static Tranzition Tranzitie()
    {
        // Starts inactive.
        return Obj("Tranzitie", null, false).AddComponent<Tranzition>();
    }

    // A character: eleven layers (LoadCharacterDressup's class comment says which).
    static GameObject Personaj(string name, Transform parent)
    {
        GameObject personaj = Obj(name, parent);
        // Layers named name0 to name10, children 0 to 10, made before the script is added.
        for (int i = 0; i < 11; i++)
            Img(name + i, personaj.transform);
        personaj.AddComponent<LoadCharacterDressup>();
        return personaj;
    }

    // A character that only shows a photo: its LoadCharacterDressup is off, so its Start does not
    // draw the live look over the photo.
    static GameObject Shown(string name)
    {
        GameObject personaj = Personaj(name, null);
        // Disabling the script keeps its Start from drawing the live look over a photo.
        personaj.GetComponent<LoadCharacterDressup>().enabled = false;
        return personaj;
    }

    // A podium: walls, floor, lights and confetti, then the character as child 4.
    static LoadPodium Stage(GameObject stage, GameObject personaj)
    {
        // Walls, floor, lights and confetti become children 0 to 3.
        Img(stage.name + "Pereti", stage.transform);
        Img(stage.name + "Podea", stage.transform);
        Img(stage.name + "Lumini", stage.transform);
        Img(stage.name + "Confetti", stage.transform);
        // Reparenting the character here makes it child 4, after the four images.
        personaj.transform.SetParent(stage.transform);
        return stage.AddComponent<LoadPodium>();
    }
}
