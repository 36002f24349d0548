using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The game keeps static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean game with its own saved-files folder, and drives the scenes that
/// example/ builds as the player would.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected const string Dressup = "Sprites/ELEMENTE JOC/ELEMENTE_DRESSUP/";
    protected readonly string Saves = Directory.CreateTempSubdirectory("saves").FullName;

    static GameTest()
    {
        Scenes.Register();
    }

    protected GameTest()
    {
        PlayerLoop.Clear();
        Environment.SetEnvironmentVariable("PERSISTENT_DATA_PATH", Saves);
        CharacterInit.CC = 0;
        CharacterInit.Personaje = new Personaje();
        GeneralManager.NrClickuri = 0;
        GeneralManager.SoundVolume = 1;
        UniAndroidPermission.Revoke();
    }

    public void Dispose()
    {
        Directory.Delete(Saves, true);
    }

    protected static int[,] IDP => CharacterInit.Personaje.Caracter[CharacterInit.CC].IDP;

    protected static int[] IDR => CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR;

    /// <summary>
    /// Starts the game at the Menu, as example/ does, then opens the scene named.
    /// </summary>
    protected static void Open(string scene = "Menu")
    {
        SceneManager.LoadScene("Menu");
        PlayerLoop.PlayFrame(Program.Frame);
        if (scene != "Menu")
        {
            SceneManager.LoadScene(scene);
            PlayerLoop.PlayFrame(Program.Frame);
        }
    }

    // A tap, then one frame, as example/ plays after each command.
    protected static void Tap(string name)
    {
        Assert.Equal("Tapped " + name, Program.Click(name));
        PlayerLoop.PlayFrame(Program.Frame);
    }

    protected static void Wait(float seconds)
    {
        Program.Wait(seconds);
    }

    // The active object of that name, or null.
    protected static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    protected static T Get<T>(string name)
    {
        return Find(name).GetComponent<T>();
    }

    protected static string Sprite(string name)
    {
        return Get<Image>(name).sprite?.name;
    }

    // Saved covers, oldest first, told apart by their title (slot 17).
    protected void WriteCovers(params int[] titles)
    {
        Serilizer covers = new Serilizer();
        foreach (int title in titles)
        {
            Serilizer2 cover = new Serilizer2();
            cover.Vec[17] = title;
            covers.Poze.Add(cover);
        }
        File.WriteAllText(Path.Combine(Saves, "Saves.json"), JsonUtility.ToJson(covers));
    }
}
