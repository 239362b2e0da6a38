namespace LorraVex.Devices.Mock
{
    /// <summary>
    /// An invented logger for the mock scanner.
    /// </summary>
    public partial class MockNativeBleDevice
    {
        public string DeviceAddress { get; private set; }
        public byte[] AdvertisementData { get; private set; }

        public static MockNativeBleDevice CreateRandomDevice()
        {
            return new MockNativeBleDevice();
        }
    }
}
