namespace NordeTor.UI.ViewModels.Devices
{
    using System.Collections.ObjectModel;
    using NordeTor.BL.Interfaces;

    /// <summary>
    /// FilteredDevices has a setter, so bindings must cope with the whole collection being
    /// replaced.
    /// </summary>
    public interface IDevicesViewModel
    {
        /// <summary>
        ///     The devices collection used to store the scanned list of devices in the BL
        /// </summary>
        ObservableCollection<IDeviceInfo> FilteredDevices { get; set; }
    }
}
