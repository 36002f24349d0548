// Stand-in for the device's permissions, not a device: nothing is granted at first, and a request is allowed at once.
using System;
using System.Collections.Generic;

public static class UniAndroidPermission
{
    private static readonly HashSet<AndroidPermission> granted = new HashSet<AndroidPermission>();

    public static bool IsPermitted(AndroidPermission permission)
    {
        return granted.Contains(permission);
    }

    public static void RequestPermission(AndroidPermission permission, Action onAllow, Action onDeny)
    {
        granted.Add(permission);
        onAllow();
    }
}
