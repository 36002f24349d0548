// Stand-in for the screenshot plug-in, not the plug-in: a small working replacement.
using System;
using UnityEngine;

public static class CaptureAndSaveEventListener
{
    public static event Action<Texture2D> onScreenShotInvoker;

    internal static void Raise(Texture2D texture)
    {
        onScreenShotInvoker?.Invoke(texture);
    }
}
