/*
 * Opens the platform phone dialer for a number through Xamarin.Essentials and logs any failure
 * instead of throwing to the caller.
 */
using NordeTor.BL.Helpers;
using NordeTor.UI.Interfaces;
using System;
using Xamarin.Essentials;

namespace NordeTor.UI.Droid.Services
{
    public class PhoneDialerService : IPhoneDialerService
    {
        public void DialNumber(string phoneNumber)
        {
            try
            {
                PhoneDialer.Open(phoneNumber);
            }
            catch (FeatureNotSupportedException ex)
            {
                // Logged under its own prefix when the device cannot dial.
                ApplicationLogger._LogError(this, $"Feature Not Supported Exeption: {ex.Message}", "", "DialNumber");
            }
            catch (Exception ex)
            {
                // Any other exception is logged with a generic prefix and then swallowed.
                ApplicationLogger._LogError(this, $"Exeption: {ex.Message}", "", "DialNumber");
            }
        }
    }
}
