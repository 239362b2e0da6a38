/*
 * Shows a device's logging interval as readable text, estimates how long logging can run with it,
 * and writes user changes back to the device. The constructor loads values from the first property
 * entry when any entry exists. UpdateValues turns that entry's seconds into an hour/minute/second
 * label, asks the device service for the minimum and maximum duration, and then checks the
 * interval against a configured minimum. TimeUpdated writes a new interval and refreshes the cell.
 * It also records an analytics event and publishes a change message that other cells can react to.
 */
using LightInject;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using NordeTor.BL.Helpers;
using NordeTor.BL.Messages;
using NordeTor.UI.Resources;
using NordeTor.UI.Services.AnalyticsService;
using NordeTor.UI.Utilities;
using LorraVex.Devices;
using LorraVex.Devices.Properties;
using Xamarin.Forms;

namespace NordeTor.UI.ViewModels.ConfigViewModels
{
    /// <summary>
    /// Logging Interval Configuration View Cell ViewModel
    /// </summary>
    public class LoggingIntervalConfigViewCellViewModel : InfoConfigViewCellViewModel
    {
        #region Private Declaration

        private readonly TelnotroAnalyticService _telnotroAnalyticService;

        private TimeSpan timeInterval;
        public ICommand InfoCommand { get; set; }
        private string loggingDuration;

        #endregion

        #region public properties
        /// <summary>
        /// Get or set the timeinterval
        /// </summary>
        public TimeSpan TimeInterval
        {
            get => timeInterval;
            set
            {
                SetProperty( ref timeInterval, value, false );
            }
        }

        public string LoggingDuration
        {
            get => loggingDuration;
            set
            {
                SetProperty( ref loggingDuration, value, false );
            }
        }

        #endregion

        #region Constructor
        public LoggingIntervalConfigViewCellViewModel( Dictionary<string, object> config, List<PropertyEntry> propertyEntry ) : base( config, propertyEntry )
        {
            InfoCommand = new Utilities.Command( InfoButtonTapped, false );

            // UpdateValues reads PropertyEntry[0], so it only runs when the list has at least one
            // entry.
            if ( propertyEntry != null && propertyEntry.Any() )
            {
                SetDefaultValues();
                UpdateValues();
            }

            _telnotroAnalyticService = Bootstrapper.Container.GetInstance<TelnotroAnalyticService>();
        }


        #endregion

        #region Private Methods

        private void InfoButtonTapped( object obj )
        {
            // The resource text holds literal backslash-n sequences, which are swapped for real
            // line breaks before the dialog is shown.
            DialogService.ShowMessage( AppResources.HeaderLabel_LoggingIntervalInfo, AppResources.Message_LoggingIntervalInfo.Replace( "\\n", Environment.NewLine ), "", AppResources.ButtonOK, null, TextAlignment.Start );
        }

        private void SetDefaultValues()
        {
        }

        private void Validate()
        {
            // A warning shows when the interval is at or below Min; with Min "60", an interval of
            // 60 seconds warns and 61 does not. Once Min matches, the WarningInfo key is also
            // read.
            if ( Config.ContainsKey( "Min" ) && TimeInterval.TotalSeconds <= int.Parse( Config[ "Min" ].ToString() ) )
            {
                IsWarning = true;
                var resource = ResourceLoader.GetResource( Config[ "WarningInfo" ].ToString() );
                Warning = resource;
            }
            else
            {
                IsWarning = false;
                Warning = "";
            }
        }
        /// <summary>
        /// UpdateValues
        /// </summary>
        /// <param name="message"></param>
        public override void UpdateValues( DeviceConfigurationValuesUpdatedMessage message = null )
        {
            if ( message != null )
            {
                // Only messages that NeedsUpdate accepts cause a refresh.
                if ( !NeedsUpdate( message.KeyChanged, message.UpdatedConfiguration ) ) return;
            }

            base.UpdateValues();
            // The property holds the interval in seconds as a 32-bit integer.
            var sitimeInterval = PropertyEntry[ 0 ].GetPropertyValue().AsInteger32;
            TimeInterval = TimeSpan.FromSeconds( sitimeInterval );
            ConfigurationValue = "";


            // Worked example: 3725 seconds gives Hours 1, Minutes 2, Seconds 5, so the label is "1
            // hour 2 minutes 5 seconds ". Counts of 0 or 1 take the singular label. The Days part
            // is never shown.
            string nameLabelHour = TimeInterval.Hours + " " + (TimeInterval.Hours > 1 ? AppResources.LabelHours : AppResources.LabelHour) + " ";
            string nameLabelMinute = TimeInterval.Minutes + " " + (TimeInterval.Minutes > 1 ? AppResources.LabelMinutes : AppResources.LabelMinute) + " ";
            string nameLabelSecond = TimeInterval.Seconds + " " + (TimeInterval.Seconds > 1 ? AppResources.LabelSeconds : AppResources.LabelSecond) + " ";

            ConfigurationValue = TimeInterval.Hours == 0 ? "" : nameLabelHour;
            // Minutes appear only when hours or minutes are nonzero, so 45 seconds shows just the
            // seconds.
            ConfigurationValue += (TimeInterval.Hours > 0 || TimeInterval.Minutes > 0) ? nameLabelMinute : "";
            ConfigurationValue += (TimeInterval.Seconds == -1) ? "" : nameLabelSecond;

            // The interval must be a whole number of seconds that fits a ushort. The flag is true
            // when the memory option is nonzero, and also when that property is missing, because
            // null compared with 0 is unequal.
            var durations = DeviceService.GetLoggingDuration( ushort.Parse( timeInterval.TotalSeconds.ToString() ), DeviceService.GetProperty( "StopType.MemoryOption" )?.GetPropertyValue().AsInteger16 != 0 );
            var loggingmode = DeviceService.GetProperty( "LoggingMode" );
            // In logging mode 1 both the minimum and maximum durations are shown; in any other
            // mode only the minimum is shown.
            if ( loggingmode.GetPropertyValue().AsInteger8 == 1 )
            {
                LoggingDuration = DurationString( durations.minDuration ) + " (" + AppResources.TitleMin + "), " + DurationString( durations.maxDuration ) + " (" + AppResources.TitleMax + ")";
            }
            else
            {
                LoggingDuration = DurationString( durations.minDuration );
            }

            Validate();
        }

        private bool NeedsUpdate( string keyChanged, object updatedConfiguration )
        {
            // An empty or null key is treated as a full refresh.
            if ( string.IsNullOrEmpty( keyChanged ) )
            {
                return true;
            }
            else if ( keyChanged.Equals( "LoggingMode" ) || keyChanged.Equals( "LoggingMode.AlarmMode" ) )
            {
                return true;
            }
            else if ( keyChanged.Equals( "StopType.MemoryOption" ) )
            {
                return true;
            }
            return false;
        }

        internal void TimeUpdated( TimeSpan e )
        {
            if ( PropertyEntry.Any() )
            {
                // The value is written back as a signed 32-bit integer of whole seconds, then
                // re-read by UpdateValues so the labels match the device.
                DeviceService.SetProperty( PropertyEntry[ 0 ].PropertyName, new PropertyValue( TAG_TYPEID.TP_TYPEID_SI32, int.Parse( e.TotalSeconds.ToString() ) ) );
                UpdateValues();
                _telnotroAnalyticService?.RecordEvent( AnalyticsConstants.Logging_Interval, new Dictionary<string, string> { { AnalyticsConstants.Scene, AnalyticsConstants.ConfigPageName } } );
                // The "LoggingInterval" key is not among the keys NeedsUpdate accepts, so this
                // cell ignores its own message.
                GalraLio.AppMessenger.Publish( new DeviceConfigurationValuesUpdatedMessage( "LoggingInterval", null ) );
            }
        }

        /// <summary>
        /// Picks the largest nonzero unit (365-day years, then days, then hours) and rounds to one
        /// decimal. For example, 36 hours gives dSD = 1 + 12/24 = 1.5, shown as "~1.5 days".
        /// Anything under one minute returns "Undefined".
        /// </summary>
        private string DurationString( TimeSpan time )
        {
            int y = ( int )( time.TotalDays / 365 );
            double ySD = y + ( time.TotalDays - y * 365 ) / 365.0;
            double dSD = time.Days + ( time.TotalHours - time.Days * 24 ) / 24.0;
            double hSD = time.Hours + ( time.TotalMinutes - time.Hours * 60 ) / 60.0;

            if ( y != 0 ) return string.Format( "~{0:0.0} " + ( ySD > 1 ? AppResources.LabelYears : AppResources.LabelYear ), ySD );
            if ( time.Days != 0 ) return string.Format( "~{0:0.0} " + ( dSD > 1 ? AppResources.LabelDays : AppResources.LabelDay ), dSD );
            if ( time.Hours != 0 || ( int )time.TotalMinutes != 0 ) return string.Format( "~{0:0.0} " + ( hSD > 1 ? AppResources.LabelHours : AppResources.LabelHour ), hSD );
            return "Undefined";
        }
        #endregion
    }
}
