// Stand-in for the device's permissions, not a device: nothing is granted at first, and a request is allowed at once unless a test holds the dialog open.
using System;
using System.Collections.Generic;

public static class UniAndroidPermission
{
    private static readonly HashSet<AndroidPermission> granted = new HashSet<AndroidPermission>();
    private static Action answer;

    /// <summary>
    /// Set by a test to keep the system dialog open: a request then waits for Answer.
    /// </summary>
    public static bool AnswerLater;

    public static bool IsPermitted(AndroidPermission permission)
    {
        return granted.Contains(permission);
    }

    public static void RequestPermission(AndroidPermission permission, Action onAllow, Action onDeny)
    {
        answer = () => { granted.Add(permission); onAllow(); };
        if (!AnswerLater)
            Answer();
    }

    /// <summary>
    /// The user allows the request that waits.
    /// </summary>
    public static void Answer()
    {
        answer();
    }

    /// <summary>
    /// Takes every permission back, as on a fresh install.
    /// </summary>
    public static void Revoke()
    {
        granted.Clear();
        AnswerLater = false;
    }
}
