/*
 * Converts a user-selected event to and from a flat byte array. DecodeData reads the bytes
 * returned by GetUserData into the five properties, and EncodeData writes the properties back in
 * the same order. The layout is the UTF-8 email, one zero byte, one event-type byte, and then
 * three 8-byte doubles for seconds, latitude and longitude.
 */
using LorraVex.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace LorraVex.HOBO
{
    public class CXUserHOBOEvent : HOBOEvent
    {
        public string EmailAddress { get; set; }

        public CXUserEventType EventType { get; set; }

        public DateTime EventTime { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        #region Constructors
        //creates a cx user selected event (marker)
        public CXUserHOBOEvent()
        : base(14, 238)
        {
        }

        public CXUserHOBOEvent(HOBOEvent hoboEvent)
            : base(hoboEvent)
        {
        }
        #endregion Constructors

        public void DecodeData()
        {
            byte[] userData = GetUserData();

            EmailAddress = UtilityMethods.ConvertBytesToString(userData.TakeWhile(byteData => byteData != 0).ToArray(), Encoding.UTF8);

            // Offset uses the byte count of the email, so multi-byte UTF-8 characters are
            // measured correctly.
            var index = userData.TakeWhile(byteData => byteData != 0).Count() + 1;
            EventType = (CXUserEventType)userData[index];
            index++;

            var seconds = UtilityMethods.ConvertBytesToDouble(userData, index);
            // The decoded seconds are cut to a whole uint before the conversion, so any fractional
            // seconds are lost.
            EventTime = UtilityMethods.dateForIntervalSinceIOSReference((uint)seconds);
            index += sizeof(double);

            Latitude = UtilityMethods.ConvertBytesToDouble(userData, index);
            index += sizeof(double);

            Longitude = UtilityMethods.ConvertBytesToDouble(userData, index);
        }

        /// <summary>
        /// Encoding.UTF8.GetBytes throws ArgumentNullException if EmailAddress is null.
        /// </summary>
        public byte[] EncodeData()
        {
            var eventData = new List<Byte>();

            //email address
            eventData.AddRange(Encoding.UTF8.GetBytes(EmailAddress));
            eventData.Add(0);

            //event type
            eventData.Add((byte)EventType);

            //event time
            eventData.AddRange(UtilityMethods.ConvertDoubleToBytes(UtilityMethods.secondsSinceIOSReference(EventTime)).Reverse());

            //event latitude
            eventData.AddRange(UtilityMethods.ConvertDoubleToBytes(Latitude).Reverse());

            //event longitude
            eventData.AddRange(UtilityMethods.ConvertDoubleToBytes(Longitude).Reverse());

            return eventData.ToArray();
        }
    }
}
