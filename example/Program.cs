using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the Unity player's part on the stand-in engine: loads scene 0, plays frames and turns
/// typed lines (click, wait, show, scene) into taps.
/// </summary>
public static class Program
{
    public const float Frame = 0.02f;

    public static void Main()
    {
        Scenes.Register();
        SceneManager.LoadScene("Menu");
        PlayerLoop.PlayFrame(Frame);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line == "" || line.StartsWith("#"))
                continue;
            string[] words = line.Split(' ', 2);
            string name = words.Length > 1 ? words[1] : "";
            try
            {
                if (words[0] == "click")
                    Console.WriteLine(Click(name));
                else if (words[0] == "wait")
                    Wait(float.Parse(name, CultureInfo.InvariantCulture));
                else if (words[0] == "show")
                    Console.Write(Show(name));
                else if (words[0] == "scene")
                    SceneManager.LoadScene(name);
                else
                    Console.WriteLine("Unknown command " + words[0] + " (click, wait, show, scene)");
                PlayerLoop.PlayFrame(Frame);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }
    }

    /// <summary>
    /// Taps the button of the active object of that name, if it can be tapped.
    /// </summary>
    public static string Click(string name)
    {
        GameObject obj = GameObject.Find(name);
        Button button = obj == null ? null : obj.GetComponent<Button>();
        if (button == null)
            return "No active button named " + name;
        Image image = obj.GetComponent<Image>();
        if (!button.interactable || (image != null && !image.enabled))
            return name + " cannot be tapped now";
        button.onClick.Invoke();
        return "Tapped " + name;
    }

    public static void Wait(float seconds)
    {
        for (int i = 0; i < Math.Round(seconds / Frame); i++)
            PlayerLoop.PlayFrame(Frame);
    }

    /// <summary>
    /// The object and everything under it, a line each, with its components' state.
    /// </summary>
    public static string Show(string name)
    {
        GameObject obj = GameObject.Find(name);
        return obj == null ? "No active object named " + name + "\n" : Show(obj, "");
    }

    static string Show(GameObject obj, string indent)
    {
        string state = string.Join(", ", obj.GetComponents<Component>().Select(component => component.ToString()).Where(text => text != ""));
        string text = indent + obj.name + (obj.activeSelf ? "" : " (inactive)") + (state == "" ? "" : ": " + state) + "\n";
        for (int i = 0; i < obj.transform.childCount; i++)
            text += Show(obj.transform.GetChild(i).gameObject, indent + "  ");
        return text;
    }
}
