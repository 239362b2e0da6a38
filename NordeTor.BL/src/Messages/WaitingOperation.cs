namespace NordeTor.BL.Messages
{
    /// <summary>
    /// This enum defines the property <c>WaitingOperation</c> whose value tells us
    /// what operation should be performed when the application is resumed.
    /// </summary>
    public enum WaitingOperation
    {
        /// <summary>
        /// Operation to resume once Bluetooth or internet becomes available.
        /// </summary>
        None,
        WaitingForBluetooth,
        WaitingForInternet
    }
}
