/*
 * Holds how and when logging stops. It translates numeric stop codes into text names and formats
 * the stop date through UtilityMethods.FormatToHOBOLinkDate. Every property carries a
 * PropertyDictName naming its device property.
 */
using System;

using LorraVex.Devices.Properties;
using LorraVex.Utilities;

namespace LorraVex.Cloud.Upload.Configuration
{
    public class StopSettings
    {//Class to represent the stop settings
        private string _stop_logging_option;
        private string _stop_date;

        #region Properties
        [PropertyDictName(PropertyName = "StopType")]
        public string stop_logging_option
        {
            get
            {
                return _stop_logging_option;
            }
            set
            {
                // The codes map as 0 to NONE, 1 to AFTER_ELAPSED_TIME and 2 to ON_DATE_TIME; any
                // other value, such as "ON_DATE_TIME" itself, is stored as given.
                if (value == "0")
                    _stop_logging_option = "NONE";
                else if (value == "2")
                    _stop_logging_option = "ON_DATE_TIME";
                else if (value == "1")
                    _stop_logging_option = "AFTER_ELAPSED_TIME";
                else
                    _stop_logging_option = value;
            }
        }

        [PropertyDictName(PropertyName = "Wrap")]
        public bool wrap_enabled { get; set; }

        [PropertyDictName(PropertyName = "StopTime")]
        public int stop_after_seconds { get; set; }

        [PropertyDictName(PropertyName = "StopType.TimeOption.DateTime")]
        public string stop_date
        {
            get
            {
                return _stop_date;
            }
            set
            {
                // Null or empty input leaves the previous stop date in place, so this setter
                // cannot clear a stop date.
                if (String.IsNullOrEmpty(value))
                    return;

                _stop_date = UtilityMethods.FormatToHOBOLinkDate(value);
            }
        }

        /// <summary>
        /// Mapped from StopType.ButtonOption, the same name that StartSettings.allow_button_restart
        /// extends with .AllowRestart.
        /// </summary>
        [PropertyDictName(PropertyName = "StopType.ButtonOption")]
        public bool allow_stop_with_button { get; set; }
        #endregion
    }
}
