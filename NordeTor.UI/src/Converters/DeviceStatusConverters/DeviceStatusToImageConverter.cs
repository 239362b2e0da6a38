using System;
using System.Globalization;
using System.IO;
using LorraVex.Devices.States;
using Xamarin.Forms;

namespace NordeTor.UI.Converters.DeviceStatusConverters
{
    /// <summary>
    /// Maps a device status to a relative image path under the Assets folder. Statuses fall into
    /// waiting, logging and stopped groups, each with its own image file name.
    /// </summary>
    public class DeviceStatusToImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value must be a boxed DeviceStatus, or the unboxing cast throws.
            var status = (DeviceStatus)value;
            string imageName = "";

            // UNKNOWN, IN_RANGE and WAITING share the waiting image.
            if (status == DeviceStatus.UNKNOWN || status == DeviceStatus.IN_RANGE || status == DeviceStatus.WAITING)
                imageName = "waiting_3x.png";
            else if (status == DeviceStatus.DELAY_STARTED || status == DeviceStatus.LOGGING || status == DeviceStatus.PAUSED)
                imageName = "logging_v1.png";
            else if (status == DeviceStatus.STOPPED || status == DeviceStatus.TIMED_OUT || status == DeviceStatus.COMPLETED || status == DeviceStatus.ERROR)
                imageName = "stopped_3x.png";


            // A status in none of the three groups leaves the name empty, and the empty string is
            // returned without the Assets prefix. Otherwise Path.Combine joins the folder and the
            // file name with the platform's directory separator, for example
            // Assets/stopped_3x.png.
            return string.IsNullOrEmpty(imageName) ? imageName : Path.Combine("Assets", imageName);


        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return 0;
        }
    }
}
