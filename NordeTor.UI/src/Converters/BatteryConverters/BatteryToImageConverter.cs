/*
 * Chooses an icon-font glyph for a battery indicator from a battery level and, optionally, a
 * device passed as the converter parameter. The device's USB flags take priority: USB-controlled
 * wins over USB-powered, and the level is used only when neither flag is set. The level then falls
 * into one of six bands, each with its own glyph. When the mock BLE flag is set, the bound value
 * is ignored and the level is fixed at 50.
 */
using LorraVex.Devices;
using LorraVex.Devices.States;
using System;
using System.Globalization;

namespace NordeTor.UI.Converters.BatteryConverters
{
    public class BatteryToImageConverter : Xamarin.Forms.IValueConverter
    {
        // 0% - 5%: \uE905
        // 6% - 27.5 %: \uE906
        // 27.6% - 50%: \uE907
        // 50.1% - 72.5%: \uE908
        // 72.6% -95% : \uE909
        // 95.1-100% : \uE90A
        // Device is USB Controlled: \uE957
        // Device is USB Powered: \uE958

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Every branch below assigns a glyph, so this starting value is never returned.
            var image = "";

            var isUsbPowered = false;
            var isUsbControlled = false;
            // With no parameter, both USB flags stay false and the glyph depends on the level
            // alone.
            if (parameter != null)
            {
                isUsbPowered = (parameter as Device).GetProperty("USBPowered").GetPropertyValue().AsBoolean;
                isUsbControlled = (parameter as Device).GetProperty("USBControlled").GetPropertyValue().AsBoolean;
            }

            // The mock level of 50 lands in the third band because that band's upper bound is
            // inclusive; a real level of 50.05 would land in the fourth.
            var batteryLevel = LorraVex.NorsaFen.UseMockBleImplementation ? 50 : System.Convert.ToDouble(value); //mock value return 50 for mock

            if(isUsbControlled)
            {
                image = "\uE957";
            }
            else if(isUsbPowered)
            {
                image = "\uE958";
            }
            else if(batteryLevel <= 5)
            {
                // Negative levels also land here, because this first band has no lower bound.
                image = "\uE905";
            }
            else if(batteryLevel > 5 && batteryLevel <= 27.5)
            {
                image = "\uE906";
            }
            else if(batteryLevel > 27.5 && batteryLevel <= 50)
            {
                image = "\uE907";
            }
            else if(batteryLevel > 50 && batteryLevel <= 72.5)
            {
                image = "\uE908";
            }
            else if(batteryLevel > 72.5 && batteryLevel <= 95)
            {
                image = "\uE909";
            }
            else if(batteryLevel > 95 && batteryLevel <= 100)
            {
                image = "\uE90A";
            }
            else
            {
                // Levels above 100 reach this branch, and so does NaN, since every comparison with
                // NaN is false; both get the same glyph as the top band.
                image = "\uE90A";
            }
         
            return image;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return 0;
        }
    }
}
