namespace LorraVex.Devices
{
    /// <summary>
    /// Kind of device, told by its model number.
    /// </summary>
    public enum DeviceType
    {
        Unknown = 0,
        CLIPX,
        CX,
        Cable,
        DT_LOGGER,
        DeploymentType,
        HID,
        HOBO_MX,
        HOBO_U12,
        HoboPendent,
        Inferior,
        Launch,
        Logger,
        TELNOTRO,
        TEMPERATURE_DATA_LOGGER,
        TempConnect
    }

    /// <summary>
    /// How a device is to be connected: normally, or to the loader of its logger (PIC) or radio firmware.
    /// </summary>
    public enum DeviceConnectionMode
    {
        Normal,
        Bootload,
        RadioDFU,
        SecureRadioDFU
    }
}
