using System;
using System.Collections.Generic;
using LorraVex.Common;
using LorraVex.Utilities;

namespace LorraVex.HOBO
{

	#region HOBOEvent Class

	/// <summary>
	/// HOBOEvent class representing a single event.
	/// </summary>
    public class HOBOEvent
	{
		#region Member Variables
		/// <summary>
		/// 4 bits of event code.
		/// </summary>
		private uint EventCode;

		/// <summary>
		/// 8 bits of event code subcode [sometimes null].
		/// </summary>
		private uint EventSubCode;

		/// <summary>
		/// Event name of the event.
		/// </summary>
		private string EventName;

		/// <summary>
		/// length of time offset and the encoded time offset
		/// for this event (per MFC docs)
		/// 0 length indicates correctly a size of 1s offset 
		/// (this is a cleaver GFC/MFC compaction trick)
		/// per documentation 0 length time offset follows event flag field (5 bits) 
		///                   0000 length or 4 bits of time offset size 
		///                   0 bits of event code and subevent code totalling to 5 bits to indicate a time offset length of 0
		///                   4 bits wide zero time offset in seconds 
		/// </summary>
		private int TemporalOffset;

		/// <summary>
		/// data value associated with event
		/// (if event log has no sample rate field)
		/// </summary>
		private ulong DataValue;

		/// <summary>
		/// Length in bits for event, used to advance the file parser
		/// Set to large negative number to identify this event will be
		/// replaced by the intended correct event following this one
		/// </summary>
		private int EventBitLength;

		/// <summary>
		/// Flag indicating if it is data event {sample]
		/// </summary>
		private bool m_bIsDataEvent;

		/// <summary>
		/// byte array containing user data
		/// </summary>
		private byte[] m_userData;

        #region EventFlag Variables

		/// <summary>
		/// Size of the event flag 
		/// </summary>
		private readonly int m_iFirstChannelBitSize;
        /// <summary>
        /// Event flag Mask, used to verify parser is on track.
        /// </summary>
        private uint m_iEventFlagMask;
		/// <summary>
		/// Flag indicating if data is signed
		/// </summary>
		private readonly bool m_bSigned;
		/// <summary>
		/// Flag indicating if signature is valid
		/// </summary>
		private readonly bool m_bSignatureValid;
		#endregion
		#endregion

		#region Constants
		/// <summary>
		/// Size of Event Code IN BITS
		/// </summary>
		public const int EventCodeSize = 4;
		/// <summary>
		/// size of Event Subcode IN BITS
		/// </summary>
		public const int EventSubCodeSize = 8;
		/// <summary>
		/// size of temporal(time) code IN BITS
		/// </summary>
		public const int EventTemporalLength = 4;
		/// <summary>
		/// size of event data IN BITS
		/// </summary>
		public const int EventDataLength = 4;

		/// <summary>
		/// Event codes: extended (sensor) events and the plug-in events that carry no text.
		/// </summary>
		public const uint SENSOR_CODE = HOBOEventTable.EVENT_EXTENDED_EVENT;
		public const uint PLUGIN_CODE = HOBOEventTable.EVENT_END_OF_FILE;

		/// <summary>
		/// Subcodes of extended events, as listed in HOBOEventTable.
		/// </summary>
		public const uint STARTED = HOBOEventTable.SUB_EVENT_STARTED;
		public const uint STOPPED = HOBOEventTable.SUB_EVENT_STOPPED;
		public const uint USER_HIGH_ALARM_TRIPPED = HOBOEventTable.SUB_EVENT_CHAN1_ALARM_SET;
		public const uint USER_HIGH_ALARM_CLEARED = HOBOEventTable.SUB_EVENT_CHAN1_ALARM_CLEAR;
		public const uint RH_USER_HIGH_ALARM_TRIPPED = HOBOEventTable.SUB_EVENT_CHAN2_ALARM_SET;
		public const uint RH_USER_HIGH_ALARM_CLEARED = HOBOEventTable.SUB_EVENT_CHAN2_ALARM_CLEAR;
		public const uint EVENT = HOBOEventTable.SUB_EVENT_DATA_EVENT;
		public const uint TIMESTAMP = HOBOEventTable.SUB_EVENT_TIME_SET;
		public const uint PROBE_DISCONNECT_STARTS = HOBOEventTable.SUB_EVENT_PROBE_REMOVED;
		public const uint PROBE_DISCONNECT_ENDS = HOBOEventTable.SUB_EVENT_PROBE_ATTACHED;
		public const uint NOTICE = HOBOEventTable.SUB_EVENT_LOWER_POWER_WARNING;
		/// <summary>
		/// Subcode of the CX user events (CXUserHOBOEvent).
		/// </summary>
		public const uint SET_SAMPLE_SETTINGS_REFERENCE = 238;
		#endregion

		/// <summary>
		/// event Info in a table (this field is static and is the same for all events
		/// therefore, it is made static to prevent object bloat)
		/// </summary>
		private static HOBOEventTable m_objEventInfoList;

		/// <summary>
		/// cached copy of the result of Event Table list (this field is static and is the same for all events
		/// therefore, it is made static to prevent object bloat)
		/// cache the get list call just this once
		/// </summary>
		private static List<HOBOEventTable> m_listHOBOEventTable;

		/// <summary>
		/// Per Event code information : None or Error or Data or Userevent
		/// </summary>
		private bool m_bIsComplete;

		/// <summary>
		/// Flag indicating if this is a phoenix event
		/// </summary>
		private bool m_bIsPhoenix = false;
		/// <summary>
		/// Flag to indicate if an event is valid
		/// </summary>
		private bool m_bIsValid = true;
		/// <summary>
		/// Public constructor for HOBOEvent class.  NOTE - DO NOT DELETE, USED TO INSTANTIATE
		/// A HOBOEvent Object.
		/// </summary>
		public HOBOEvent()
		{
			if (m_objEventInfoList == null)
				m_objEventInfoList = new HOBOEventTable();

			if (m_listHOBOEventTable == null)
				m_listHOBOEventTable = m_objEventInfoList.GetEventTableList();
		}
        /// <summary>
        /// Public constructor for HOBOEvent class.  NOTE - DO NOT DELETE, USED TO INSTANTIATE
        /// A HOBOEvent Object.
        /// </summary>
        /// <param name="eventCode"> parameter to create a static HOBO event table that
        /// lists the eventCode and subEventCode within it's index.</param>
        /// <param name="subCode"> parameter / subEventCode listed to designate the event code per index.</param>
        public HOBOEvent(uint eventCode, uint subCode)
		{
			if (m_objEventInfoList == null)
				m_objEventInfoList = new HOBOEventTable();

			if (m_listHOBOEventTable == null)
				m_listHOBOEventTable = m_objEventInfoList.GetEventTableList();

			EventCode = eventCode;
			EventSubCode = subCode;
		}
        /// <summary>
        /// Copy constructor for HOBOEvent class, copying the values of the given event.
		/// NOTE - DO NOT DELETE, USED TO INSTANTIATE A HOBOEvent Object.
        /// </summary>
        /// <param name="hoboEvent">The event to copy.</param>
		public HOBOEvent(HOBOEvent hoboEvent)
		{
			EventCode = hoboEvent.EventCode;
			EventSubCode = hoboEvent.EventSubCode;
			EventName = hoboEvent.EventName;
			TemporalOffset = hoboEvent.TemporalOffset;
			DataValue = hoboEvent.DataValue;
			EventBitLength = hoboEvent.EventBitLength;
			m_bIsPhoenix = hoboEvent.m_bIsPhoenix;
			m_bIsDataEvent = hoboEvent.m_bIsDataEvent;
			m_userData = hoboEvent.m_userData;
			m_iEventFlagMask = hoboEvent.m_iEventFlagMask;
			m_bIsValid = hoboEvent.m_bIsValid;
		}
        /// <summary>
		/// Function called to parse a HOBO event from the input data
		/// Given the following:
		/// data.  The data parameter is the array of data to be parsed.
		/// eventFlagSize.  The eventFlagSize parameter is the flag size for the event.
		/// currentFileIndex.  The currentBitIndex parameter is the current bit
		/// propagation index within the file.  Events can exist across file blocks.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="eventFlagSize"></param>
        /// <param name="currentBitIndex"></param>
        /// <returns></returns>
		public HOBOEvent ParseHOBOEvent(byte[] data, int eventFlagSize, int currentBitIndex)
		{
			//could be caught on first Event
			if (m_iEventFlagMask == 0)
				m_iEventFlagMask = CreateEventFlag(eventFlagSize);
			int eventBitLength = 0;

			uint currentEventFlag = GetXBits(eventFlagSize, data, currentBitIndex);
			currentBitIndex += eventFlagSize;

			eventBitLength += eventFlagSize;

			if (currentEventFlag == m_iEventFlagMask)
			{
				uint eventCode = GetXBits(EventCodeSize, data, currentBitIndex);
				currentBitIndex += EventCodeSize;

				eventBitLength += EventCodeSize;

				SetEventCode(eventCode);
				if (eventCode == HOBOEventTable.EVENT_END_OF_FILE) //end of parse
				{
					//long but safe!
					SetEventName(GetEventNameFromList(eventCode));
					SetTemporalOffset(0);
					SetDataValue(0);
				}
				//all user events
				else if (eventCode == HOBOEventTable.EVENT_EXTENDED_EVENT)
				{
					//get sub event
					uint subEventCode = GetXBits(EventSubCodeSize, data, currentBitIndex);
					currentBitIndex += EventSubCodeSize;
					eventBitLength += EventSubCodeSize;
					SetSubCode(subEventCode);
					SetEventName(GetEventNameFromList(eventCode, subEventCode));
					uint temporalFlag = GetXBits(EventTemporalLength, data, currentBitIndex);
					currentBitIndex += EventTemporalLength;
					eventBitLength += EventTemporalLength;
					if (temporalFlag == 0)
					{
						//no time offset bits seen
						SetTemporalOffset(0);
					}
					else
					{
						uint eventTemporalValue = GetXBits((int)temporalFlag * EventTemporalLength, data, currentBitIndex);
						currentBitIndex += (int)temporalFlag * EventTemporalLength;
						eventBitLength += (int)temporalFlag * EventTemporalLength;
						SetTemporalOffset((int)eventTemporalValue);

					}
					if (subEventCode == 0xEE) //user event holds data, size saved in 16 bits,  or two bytes 
					{
						int lookBackSize = 16;
						uint lookBack = GetXBits(lookBackSize, data, currentBitIndex) / 2;
						currentBitIndex += lookBackSize;

						eventBitLength += lookBackSize;
						if (lookBack != 0)
						{
							if (currentBitIndex + (long)lookBack * 8 > (long)data.Length * 8)
								throw new ParseFailedException("User data length exceeds the available event data.");
							m_userData = new byte[lookBack];
							for (int userDatumIndex = 0; userDatumIndex < lookBack; userDatumIndex++)
							{
								byte userDatum = (byte)GetXBits(8, data, currentBitIndex);
								currentBitIndex += 8;
								m_userData[userDatumIndex] = userDatum;
							}
							eventBitLength += (int)lookBack * 8;
						}

						//UI is responsible for looking up this subcode in the table to find the icon
					}
					else
					{//normal User event, not 0xEE
						uint miniEdrFlag = GetXBits(EventDataLength, data, currentBitIndex);
						currentBitIndex += EventDataLength;

						eventBitLength += EventDataLength;
						if (miniEdrFlag == 0)
						{
							//MiniEDR event follows bit wise
							SetDataValue(0);
						}
						else
						{
							ulong dataValue = GetXBits((int)miniEdrFlag * EventDataLength, data, currentBitIndex);
							currentBitIndex += (int)miniEdrFlag * EventDataLength;

							eventBitLength += (int)miniEdrFlag * EventDataLength;
							SetDataValue(dataValue);
						}
					}
					SetEventBitLength(eventBitLength);
				}
				else
				{
					SetEventName(GetEventNameFromList(eventCode));
					uint temporalFlag = GetXBits(EventTemporalLength, data, currentBitIndex);
					currentBitIndex += EventTemporalLength;
					eventBitLength += EventTemporalLength;
					if (temporalFlag == 0)
					{
						//no time offset bits seen
						SetTemporalOffset(0);
					}
					else
					{
						uint eventTemporalValue = GetXBits((int)temporalFlag * EventTemporalLength, data, currentBitIndex);
						currentBitIndex += (int)temporalFlag * EventTemporalLength;
						eventBitLength += (int)temporalFlag * EventTemporalLength;
						SetTemporalOffset((int)eventTemporalValue);
					}
				}
				SetEventBitLength(eventBitLength);
				return this;
			}
			else
			{
				m_bIsValid = false;
				return null;
			}
		}
        /// <summary>
        /// Method that gets User Data.
        /// </summary>
        /// <returns></returns>
		public byte[] GetUserData()
		{
			return m_userData;
		}

		///
		/// setters and getters
		/// 
        /// <summary>
        /// Method to set Event Code.
        /// indicates:
        /// 4 bit  event code.   0=reseved event
        ///				1=reseved event
        ///				2=reseved event
        ///				3=reseved event
        ///				4=reseved event
        ///				5=reseved event
        ///				6=Logger Zero Line1 Open
        ///				7=Logger Zero Line1 Close
        ///				8=Logger Zero Line2 Open
        ///				9=Logger Zero Line2 Close
        ///				10=Logger Zero Line3 Open
        ///				11=Logger Zero Line3 Close
        ///				12=Logger Zero Line4 Open
        ///				13=Logger Zero Line4 Close
        ///				14=Logger Zero Extended Event (sub_code follows)
        ///				15=Logger Zero End of File
        /// </summary>
        /// <param name="eventCode"></param>
		private void SetEventCode(uint eventCode)
		{
			EventCode = eventCode;
		}
        /// <summary>
        /// Method to get the Event Code
        /// </summary>
        /// <returns></returns>
		public uint GetEventCode()
		{
			return EventCode;
		}

        /// <summary>
        /// indicates:
        ///  8 bits of sub event code
        ///				0=Logger Zero HOST Connected
        ///				1=Logger Zero Started
        ///				2=Logger Zero Stopped
        ///				3=Logger Zero Button Up
        ///				4=Logger Zero Button Down
        ///				5=Logger Zero Bad Battery
        ///				6=Logger Zero Good Battery
        ///				7=Logger Zero Safe Shutdown
        ///				8=Logger Zero Calibration Button Up
        ///				9=Logger Zero Calibration Button Down
        ///				10=Reserved A
        ///				11=Reserved B
        ///				12=Reserved C
        ///				13=Reserved D
        ///				14=Reserved E
        ///				15=Logger Zero Custom Event (Legacy Only)
        ///				16=Logger Zero New Interval (MiniDot Only)
        ///				17=Logger Zero Block Count (MiniDot Only)
        ///				18=Logger Zero Alarm Count
        ///				19=Logger Zero Behavior End
        ///				20=Reserved 14
        ///				21=Reserved 15
        ///				22=Reserved 16
        ///				23=Reserved 17
        ///				24=Logger Zero Channel 1 Alarm Set
        ///				25=Logger Zero Channel 1 Alarm Clear
        ///				26=Logger Zero Channel 2 Alarm Set
        ///				27=Logger Zero Channel 2 Alarm Clear
        ///				28=Logger Zero Channel 3 Alarm Set
        ///				29=Logger Zero Channel 3 Alarm Clear
        ///				30=Logger Zero Channel 4 Alarm Set
        ///				31=Logger Zero Channel 4 Alarm Clear
        ///				32=Logger Zero Internal Calibration
        ///				33=Logger Zero Host Calibration
        ///				34=Logger Zero Internal Calibration Failure
        ///				35=Logger Zero Data Event (MiniEDR)
        ///				36=Logger Zero Start Offset (minutes)
        ///				37=Logger Zero Next Sample Time (seconds)
        ///				38=Logger Zero Line Loss
        ///				39=Logger Zero Line Resume
        ///				40=Logger Zero Reference Depth (0.1mm)
        ///				41=Logger Zero Water Density  (.001g)
        ///				42=Logger Zero Time Correction(seconds)
        ///				43=Logger Zero Probe Removed
        ///				44=Logger Zero Probe Connected
        ///				45=Logger Zero Check Missed
        ///				46=Logger Zero Water Detected (MiniDot Only)
        /// </summary>
        /// <param name="subCode"></param>
		private void SetSubCode(uint subCode)
		{
			EventSubCode = subCode;
		}

        /// <summary>
        /// Method to get the sub code results.
        /// </summary>
        /// <returns></returns>
		public uint GetSubCode()
		{
			return EventSubCode;
		}

        /// <summary>
        /// The TemporalOffset is the length of time in seconds that the value represents.For instance, 
        /// with dataValue being number this Event represents, if the TemporalOffset is 360, 
        /// if this is the 1st Event, that means the dataValue occurred 360 seconds ago, 
        /// if this is the 3rd Event, that means the dataValue occurred 360 seconds after the point to which
        /// the 2nd Event refers, and so on.
        /// SetTemporalOffset uses the int temporalOffset to designate the TemporalOffset value.
        /// </summary>
        /// <param name="temporalOffset"></param>
        private void SetTemporalOffset(int temporalOffset)
		{
			TemporalOffset = temporalOffset;
		}
        /// <summary>
        /// GetTemporalOffset returns the value of the TemporalOffset.  TemporalOffset is the length of time in seconds 
        /// that the value represents.For instance, 
        /// with dataValue being number this Event represents, if the TemporalOffset is 360, 
        /// if this is the 1st Event, that means the dataValue occurred 360 seconds ago, 
        /// if this is the 3rd Event, that means the dataValue occurred 360 seconds after the point to which
        /// the 2nd Event refers, and so on.
        /// </summary>
        /// <returns></returns>
		public int GetTemporalOffset()
		{
			return TemporalOffset;
		}

        /// <summary>
        /// Sets the value of the Data Value.
        /// </summary>
        /// <param name="dataValue"> dataValue is the number the Event represents.</param>
        private void SetDataValue(ulong dataValue)
		{
			DataValue = dataValue;
		}
        /// <summary>
        /// Gets the value of the Data Value.
        /// </summary>
        /// <returns></returns>
		public ulong GetDataValue()
		{
			return DataValue;
		}

        /// <summary>
        /// Designates the event name.
        /// </summary>
        /// <param name="name"></param>
		private void SetEventName(string name)
		{
			EventName = name;
		}
        /// <summary>
        /// Gets the event name.
        /// </summary>
        /// <returns></returns>
		public string GetEventName()
		{
			return EventName;
		}

        ///<summary>
        /// Sets the Event Bit Length.
        /// </summary>
        /// <param name="bitSize"> parameter to designate the bit size for the Event Bit Length.</param>
        private void SetEventBitLength(int bitSize)
		{
			EventBitLength = bitSize;
		}

        /// <summary>
        /// Gets the Event Bit Length.
        /// </summary>
        /// <returns></returns>
		public int GetEventBitLength()
		{
			return EventBitLength;
		}

        /// <summary>
        /// Set if Event is valid.
        /// </summary>
        /// <param name="valid"> parameter sets Boolean flag.</param>
		public void SetIsValid(bool valid)
		{
			m_bIsValid = valid;
		}
        /// <summary>
        /// Indicates if an event is valid.
        /// </summary>
        /// <returns> Returns a boolean flag indicating validation of an event.</returns>
		public bool IsValid()
		{
			return m_bIsValid;
		}

        /// <summary>
        /// Called to Set if an event is complete.
        /// </summary>
        /// <param name="complete"> parameter sets Boolean flag.</param>
		public void SetIsComplete(bool complete)
		{
			m_bIsComplete = complete;
		}

        /// <summary>
        /// Called to see if Event is complete.
        /// </summary>
        /// <returns> Returns a Boolean flag indicating Event completion.</returns>
		public bool isComplete()
		{
			return m_bIsComplete;
		}
        /// <summary>
        /// Called to Set the Event Flag to indicate if the event is Data Event.
        /// </summary>
        /// <param name="dataEvent"> parameter sets Boolean flag.</param>
		public void SetIsDataEvent(bool dataEvent)
		{
			m_bIsDataEvent = dataEvent;
		}

        /// <summary>
        /// Called to see if the event is a Data Event.
        /// </summary>
        /// <returns> Returns a Boolean flag indicating if an event is a Data Event.</returns>
		public bool isDataEvent()
		{
			return m_bIsDataEvent;
		}

        /// <summary>
        /// Sets the Event Names using a list that lists the eventCode, event name, etc.
        /// Parameter eventCode to designates event code per event.
        /// </summary>
        /// <param name="eventCode"></param>
        /// <returns></returns>
		private string GetEventNameFromList(uint eventCode)
		{
			HOBOEventTable eventTable = HOBOEventTable.FindEventInfo(eventCode, 0);
			if (eventTable != null)
				return eventTable.GetEventDescription();
			return "";
		}

        /// <summary>
        /// Sets the Event Names using a list that lists the eventCode, event name, etc.
        /// First parameter eventCode tp designate a code for each event.
        /// Second parameter eventSubCode to designate a subCode to designate a subcode per event.
        /// </summary>
        /// <param name="eventCode"></param>
        /// <param name="eventSubCode"></param>
        /// <returns></returns>
		private string GetEventNameFromList(uint eventCode, uint eventSubCode)
		{
			HOBOEventTable eventTable = HOBOEventTable.FindEventInfo(eventCode, eventSubCode);
			if (eventTable != null)
				return eventTable.GetEventDescription();
			return "";
		}

        /// <summary>
        /// Gets the BitLength for the code for an event.
        /// </summary>
        /// <param name="bitCount"></param>
        /// <param name="data"></param>
        /// <param name="bitIndex"></param>
        /// <returns></returns>
		private uint GetXBits(int bitCount, byte[] data, int bitIndex)

		{
			ulong bitmask = (1UL << bitCount) - 1;

			int bytesToGet = (bitIndex % 8 + bitCount + 7) / 8;
			int byteIndex = bitIndex / 8;
			int rightShift = (bytesToGet * 8) - (bitIndex % 8 + bitCount);

			ulong eigth = 1;
			ulong returnVal = 0;

			int lastByteIndex = byteIndex + bytesToGet - 1;

			if (bitIndex < 0 || lastByteIndex >= data.Length)
				throw new ParseFailedException("Event data ended before the event could be read.");

			for (int i = lastByteIndex; i >= byteIndex; i--)
			{
				returnVal += data[i] * eigth;
				eigth *= 256;
			}

			returnVal >>= rightShift;
			returnVal &= bitmask;

			return (uint)returnVal;
		}

        /// <summary>
        /// Creates the Event Flag
        /// </summary>
        /// <param name="bitSize"> parameter to designate the flag size.</param>
        /// <returns></returns>
		private static uint CreateEventFlag(int bitSize) //needs event flag bit size
		{
			uint flag = (uint)(IntPower(2, bitSize) - 1);
			return flag;
		}

        /// <summary>
        /// Used to calculate the value in the IntPower Function.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="power"></param>
        /// <returns></returns>
		private static int IntPower(int value, int power)
		{
			int answer = 1;
			while (power > 0)
			{
				answer = answer * value;
				power--;
			}

			return answer;
		}
	}
	#endregion
}
