// Stand-in for the device: there is none here, so it reports nothing.
public class DeviceInfo
{
    public static void GetDeviceInfo() { }
}
