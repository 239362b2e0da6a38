/*
 * Reports the platform as Android and derives the idiom and OS version from Xamarin.Essentials
 * DeviceInfo each time a property is read.
 */
using System;
using LorraVex.Platform;
using Xamarin.Essentials;

namespace LorraVex.Droid.Utilities
{
    public class PlatformInfo : IPlatformInfo
    {
        private LorraVex.Platform.Platform GetCurrentPlatform()
        {
            return LorraVex.Platform.Platform.Android;
        }

        /// <summary>
        /// Phone, Desktop and Tablet map one to one; any other idiom gives Unknown.
        /// </summary>
        private Idiom GetCurrentIdiom()
        {
            if (DeviceInfo.Idiom == DeviceIdiom.Phone)
            {
                return Idiom.Phone;
            }

            if (DeviceInfo.Idiom == DeviceIdiom.Desktop)
            {
                return Idiom.Desktop;
            }

            if (DeviceInfo.Idiom == DeviceIdiom.Tablet)
            {
                return Idiom.Tablet;
            }

            return Idiom.Unknown;
        }

        public LorraVex.Platform.Platform CurrentPlatform => GetCurrentPlatform();
        public Idiom CurrentIdiom => GetCurrentIdiom();
        public Version SystemVersion => DeviceInfo.Version;
    }
}
