/*
 * Saves and loads two JSON files in the persistent data folder. One holds a rolling list of 22-int
 * records built from the current character's IDR array; the other holds a single 50-int record
 * packing the first IDP rows of characters 0, 1 and 2. The static methods build their paths on
 * each call. SaveData and SaveDataAddElement use the path set in Start, so Start must run first.
 * Each write creates or empties the file, then writes the whole JSON.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

[System.Serializable]
public class Serilizer
    {
    public List < Serilizer2 > Poze = new List<Serilizer2>();
}

[System.Serializable]
public class Serilizer2
{
    /// <summary>
    /// Index 20 holds the character index CC.
    /// </summary>
    public int[] Vec = new int[22];
}

[System.Serializable]
public class Serilizer3
{
    public int[] Vec = new int[50];
    public Serilizer3()
    {
        for (int i = 0; i < 50; i++)
        {
            Vec[i] = 0;
        }
    }
}

public class SerilizeElements : MonoBehaviour
{
    private static string DataPath;
    private static string CharacterDataPath;

    public Serilizer Seriz = new Serilizer();


    // Use this for initialization
    void Start()
    {
        DataPath = Path.Combine(Application.persistentDataPath, "Saves.json");
        CharacterDataPath = Path.Combine(Application.persistentDataPath, "SavesCharacter.json");
    }

    public void SaveDataAddElement()
    {
        Serilizer2 Sr1 = new Serilizer2();
        string json = string.Empty;

        // If the file is missing or unreadable, the exception is swallowed and the record is added
        // to the current in-memory Seriz instead.
        try
        {
            json = File.ReadAllText(DataPath);
            Seriz = JsonUtility.FromJson<Serilizer>(json);
        }
        catch (System.Exception)
        {

        }
        Sr1.Vec = CharacterInit.Personaje.Caracter[CharacterInit.CC].IDR;
        Sr1.Vec[20] = CharacterInit.CC;

        // Only the oldest entry is dropped, so a list of 10 grows to 11 and a list of 11 stays at
        // 11 after the add.
        if (Seriz.Poze.Count > 10)
        {
            Seriz.Poze.Remove(Seriz.Poze[0]);
        }
        Seriz.Poze.Add(Sr1);
        json = JsonUtility.ToJson(Seriz);
        // Creates or truncates the file before the full text is written.
        StreamWriter Sr = File.CreateText(DataPath);
        Sr.Close();
        File.WriteAllText(DataPath, json);

    }

    public static void SaveCharacter()
    {
        string json = string.Empty;
        CharacterDataPath = Path.Combine(Application.persistentDataPath, "SavesCharacter.json");

        Serilizer3 Ser = new Serilizer3();
        // Layout: Vec[0..16] is character 0's IDP[0,0..16], Vec[17..33] is character 1's
        // IDP[0,0..16], and Vec[34..49] is character 2's IDP[0,1..16]. LoadChar reads back the
        // same layout.
        for (int i = 0; i < 17; i++)
        {
            Ser.Vec[i] = CharacterInit.Personaje.Caracter[0].IDP[0, i];
        }
        for (int i = 17; i < 34; i++)
        {
            Ser.Vec[i] = CharacterInit.Personaje.Caracter[1].IDP[0, i - 17];
        }
        for (int i = 34; i < 50; i++)
        {
            Ser.Vec[i] = CharacterInit.Personaje.Caracter[2].IDP[0, i - 33];
        }


        json = JsonUtility.ToJson(Ser);
        StreamWriter Sr = File.CreateText(CharacterDataPath);
        Sr.Close();
        File.WriteAllText(CharacterDataPath, json);
    }

    public static void LoadChar()
    {
        string json = string.Empty;
        CharacterDataPath = Path.Combine(Application.persistentDataPath, "SavesCharacter.json");

        Serilizer3 Ser = new Serilizer3();
        try
        {
            json = File.ReadAllText(CharacterDataPath);
            // A missing, empty or unreadable file returns early and leaves every character's IDP
            // untouched.
            if (json == string.Empty)
            {
                return;
            }
            Ser = JsonUtility.FromJson<Serilizer3>(json);
        }
        catch (System.Exception)
        {
            return;
        }

        for (int i = 0; i < 17; i++)
        {
            CharacterInit.Personaje.Caracter[0].IDP[0, i] = Ser.Vec[i];
        }
        for (int i = 17; i < 34; i++)
        {
            CharacterInit.Personaje.Caracter[1].IDP[0, i - 17] = Ser.Vec[i];
        }
        for (int i = 34; i < 50; i++)
        {
            CharacterInit.Personaje.Caracter[2].IDP[0, i-33] = Ser.Vec[i];
        }

    }

    public static void DeleteElement(int ID)
    {
        string json = string.Empty;
        string dataPath = Path.Combine(Application.persistentDataPath, "Saves.json");
        Serilizer Sr = new Serilizer();
        // There is no try here, so a missing file or an ID outside 0..Count-1 throws to the
        // caller.
        json = File.ReadAllText(dataPath);
        Sr = JsonUtility.FromJson<Serilizer>(json);
        Sr.Poze.RemoveAt(ID);
        json = JsonUtility.ToJson(Sr);
        StreamWriter Swr = File.CreateText(dataPath);
        Swr.Close();
        File.WriteAllText(dataPath, json);

    }

    public void SaveData(Serilizer S)
    {
        string json = string.Empty;
        json = JsonUtility.ToJson(S);
        StreamWriter Sr = File.CreateText(DataPath);
        Sr.Close();
        File.WriteAllText(DataPath, json);
    }

    public static Serilizer LoadData()
    {
        string dataPath = Path.Combine(Application.persistentDataPath, "Saves.json");
        string json = string.Empty;
        Serilizer Sr = new Serilizer();
        try
        {
            json = File.ReadAllText(dataPath);
            if (json == string.Empty)
            {
                // Callers get null, not an empty Serilizer, for an empty, missing or unreadable
                // file.
                return null;
            }
            Sr = JsonUtility.FromJson<Serilizer>(json);

            return Sr;
        }
        catch (System.Exception)
        {
            return null;
        }
    }

}
