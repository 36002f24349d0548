// Stand-in for the screenshot plug-in, not the plug-in: a small working replacement.
using System.IO;
using UnityEngine;

/// <summary>
/// With no renderer here, a screenshot is a blank texture of the screen's size.
/// </summary>
public class CaptureAndSave : MonoBehaviour
{
    public void GetFullScreenShot()
    {
        CaptureAndSaveEventListener.Raise(new Texture2D(Screen.width, Screen.height));
    }

    /// <summary>
    /// Writes the texture as a new PNG file in the Gallery folder under Application.persistentDataPath.
    /// </summary>
    public void SaveTextureToGallery(Texture2D texture)
    {
        string folder = Path.Combine(Application.persistentDataPath, "Gallery");
        Directory.CreateDirectory(folder);
        string file;
        for (int i = 1; File.Exists(file = Path.Combine(folder, "Screenshot" + i + ".png")); i++)
        {
        }
        File.WriteAllBytes(file, texture.EncodeToPNG());
        Debug.Log("Saved " + file);
    }
}
