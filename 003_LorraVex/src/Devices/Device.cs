namespace LorraVex.Devices
{
    /// <summary>
    /// A logger or gateway: its advertisement, its properties and the commands sent to it.
    /// </summary>
    public partial class Device : IDevice
    {
    }
}
