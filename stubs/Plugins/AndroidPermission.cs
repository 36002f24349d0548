// Stand-in for the device's permissions, not a device: the one permission the scripts ask for.
public enum AndroidPermission
{
    WRITE_EXTERNAL_STORAGE
}
