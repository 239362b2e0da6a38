namespace LorraVex.Devices
{
    /// <summary>
    /// A logger or gateway that the SDK has found, and the link to it.
    /// </summary>
    public partial interface IDevice
    {
    }
}
