/*
 * Holds how and when logging starts. It turns numeric start codes into the text names used in the
 * upload and formats the start date through UtilityMethods.FormatToHOBOLinkDate. Three of the four
 * properties carry a PropertyDictName naming a device property.
 */
using System;

using LorraVex.Devices.Properties;
using LorraVex.Utilities;

namespace LorraVex.Cloud.Upload.Configuration
{
    public class StartSettings
    { //Class to represent the start settings

        private string _start_logging_option;
        private string _start_date;

        #region Properties
        [PropertyDictName(PropertyName = "StartType")]
        public string start_logging_option
        {
            get
            {
                return _start_logging_option;
            }
            set
            {
                // The codes map as 0 to NOW, 1 to ON_INTERVAL, 2 to BUTTON_PUSH, and both 3 and 4
                // to ON_DATE_TIME. Any other string, including a name that is already mapped or
                // null, is stored unchanged.
                if (value == "0")
                    _start_logging_option = "NOW";
                else if (value == "2")
                    _start_logging_option = "BUTTON_PUSH";
                else if (value == "1")
                    _start_logging_option = "ON_INTERVAL";
                else if (value == "3" || value =="4")
                    _start_logging_option = "ON_DATE_TIME";
                else
                    _start_logging_option = value;
            }
        }

        [PropertyDictName(PropertyName = "StartType.DateTime")]
        public string start_date
        {
            get
            {
                return _start_date;
            }
            set
            {
                // A null or empty value is ignored, so an earlier start date is kept rather than
                // cleared.
                if (String.IsNullOrEmpty(value))
                    return;

                _start_date = UtilityMethods.FormatToHOBOLinkDate(value);
            }
        }

        public int start_after_seconds { get; set; }

        [PropertyDictName(PropertyName = "StopType.ButtonOption.AllowRestart")]
        public bool allow_button_restart { get; set; }
        #endregion
    }
}
