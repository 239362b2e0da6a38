namespace NordeTor.UI.Interfaces
{
    /// <summary>Opens the phone's dialer with a number.</summary>
    public interface IPhoneDialerService
    {
        void DialNumber(string phoneNumber);
    }
}
