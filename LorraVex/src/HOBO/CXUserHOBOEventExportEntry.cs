/*
 * Export row for a user-selected event: it adds the email, event type, event time and position to
 * the fields that HOBOEventExportEntry already holds.
 */
using LorraVex.Sensors;
using System;

namespace LorraVex.HOBO
{
    public class CXUserHOBOEventExportEntry : HOBOEventExportEntry
    {
        #region Constructors

        /// <summary>
        /// Only the first seven arguments go to the short base constructor, so ValueInSi,
        /// ValueInUs, the unit strings and DisplayPatteren keep their default values.
        /// </summary>
        public CXUserHOBOEventExportEntry(DateTime time_, int ordinal_, DeviceSensors sensor_, double dataValue_,
            string stringValue_, uint eventCode_, uint subCode_, 
            string emailAddress_, CXUserEventType eventType_, DateTime eventTime_, 
            double latitude_, double longitude_)
            : base(time_, ordinal_, sensor_, dataValue_, stringValue_, eventCode_, subCode_)
        {
            EmailAddress = emailAddress_;
            EventTime = eventTime_;
            EventType = eventType_;
            Latitude = latitude_;
            Longitude = longitude_;
        }

        #endregion Constructors

        #region Properties

        public string EmailAddress { get; set; }

        public CXUserEventType EventType { get; set; }

        public DateTime EventTime { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        #endregion Properties
    }
}
