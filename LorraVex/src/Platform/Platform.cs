namespace LorraVex.Platform
{
    /// <summary>
    /// Operating system the SDK runs on.
    /// </summary>
    public enum Platform
    {
        Android,
        BLE,
        Devices,
        IPlatformInfo,
        Idiom,
        Init,
        Ios,
        Network,
        Platform,
        iOS,
        Windows,
        MacOs,
        UWP
    }

    /// <summary>
    /// Form of the host device.
    /// </summary>
    public enum Idiom
    {
        Desktop,
        Mac,
        Phone,
        Tablet,
        Unknown
    }
}
