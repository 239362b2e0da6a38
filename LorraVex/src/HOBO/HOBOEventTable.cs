using LorraVex.Common;
using System.Collections.Generic;

/// 
/// List of all possible Event Code/ Sub Event Code pairs
/// 

namespace LorraVex.HOBO
{
	#region HOBOEventTable Class

	/// <summary>
	/// Class representing enumerated types for event code and sub event codes
	/// </summary>
	/// 
	public class HOBOEventTable
	{
		#region Constants

		/// <summary>
		/// EVENT_USER_EVENT (0xFF) sits outside the 0x00–0x0F range of the other event codes, and
		/// the table pairs it only with SUB_EVENT_DOWNLOAD. That sub code has the same value as
		/// SUB_EVENT_STARTED, so a sub code means nothing on its own. Lookups always need the event
		/// code alongside it.
		/// </summary>
		public const uint EVENT_USER_EVENT = 0xFF;
		public const uint SUB_EVENT_DOWNLOAD = 0x01;

		/// <summary>
		/// Reserved event codes 0x00–0x05 still get table entries, each paired with sub code 0x00,
		/// so FindEventInfo returns a reserved description for them instead of null.
		/// </summary>
		public const uint EVENT_RESERVED_0 = 0x00;
		public const uint EVENT_RESERVED_1 = 0x01;
		public const uint EVENT_RESERVED_2 = 0x02;
		public const uint EVENT_RESERVED_3 = 0x03;
		public const uint EVENT_RESERVED_4 = 0x04;
		public const uint EVENT_RESERVED_5 = 0x05;

		public const uint EVENT_LINE_1_OPEN = 0x06;
		public const uint EVENT_LINE_1_CLOSE = 0x07;
		public const uint EVENT_LINE_2_OPEN = 0x08;
		public const uint EVENT_LINE_2_CLOSE = 0x09;
		public const uint EVENT_LINE_3_OPEN = 0x0A;
		public const uint EVENT_LINE_3_CLOSE = 0x0B;
		public const uint EVENT_LINE_4_OPEN = 0x0C;
		public const uint EVENT_LINE_4_CLOSE = 0x0D;

		/// <summary>
		/// This is the only event code the table pairs with more than one sub code. Every
		/// SUB_EVENT_ value defined below has an entry under 0x0E.
		/// </summary>
		public const uint EVENT_EXTENDED_EVENT = 0x0E;
		public const uint EVENT_END_OF_FILE = 0x0F;


		/// <summary>
		/// Sub code 0x00 is also the sub code stored for every event code from 0x00 to 0x0D and for
		/// 0x0F. A lookup of a reserved, line or end-of-file event must therefore pass 0, and any
		/// other sub code with those event codes finds nothing.
		/// </summary>
		public const uint SUB_EVENT_HOST_CONNECTED = 0x00;
		public const uint SUB_EVENT_STARTED = 0x01;
		public const uint SUB_EVENT_STOPPED = 0x02;
		public const uint SUB_EVENT_BUTTON_UP = 0x03;
		public const uint SUB_EVENT_BUTTON_DOWN = 0x04;
		public const uint SUB_EVENT_BAD_BATTERY = 0x05;
		public const uint SUB_EVENT_GOOD_BATTERY = 0x06;
		public const uint SUB_EVENT_SAFESHUTDOWN = 0x07;
		public const uint SUB_EVENT_CAL_BTN_UP = 0x08;
		public const uint SUB_EVENT_CAL_BTN_DOWN = 0x09;
		/// <summary>
		/// Reserved sub codes 0x0A–0x0E and 0x14–0x17 have table entries with plot percent 0 and
		/// the small filled-circle icon, so they resolve rather than returning null.
		/// </summary>
		public const uint SUB_EVENT_RESERVED_A = 0x0A;
		public const uint SUB_EVENT_RESERVED_B = 0x0B;
		public const uint SUB_EVENT_RESERVED_C = 0x0C;
		public const uint SUB_EVENT_RESERVED_D = 0x0D;
		public const uint SUB_EVENT_RESERVED_E = 0x0E;
		public const uint SUB_EVENT_CUSTOM = 0x0F;
		public const uint SUB_EVENT_NEW_INTV = 0x10;
		public const uint SUB_EVENT_BLOCKCOUNT = 0x11;
		public const uint SUB_EVENT_ALARMCOUNT = 0x12;
		public const uint SUB_EVENT_BEH_END = 0x13;
		public const uint SUB_EVENT_RESERVED_14 = 0x14;
		public const uint SUB_EVENT_RESERVED_15 = 0x15;
		public const uint SUB_EVENT_RESERVED_16 = 0x16;
		public const uint SUB_EVENT_RESERVED_17 = 0x17;
		/// <summary>
		/// Alarm set for channel n is 0x16 + 2n and clear is the next value. Channel 2 set is 0x16
		/// + 4 = 0x1A and its clear is 0x1B.
		/// </summary>
		public const uint SUB_EVENT_CHAN1_ALARM_SET = 0x18;
		public const uint SUB_EVENT_CHAN1_ALARM_CLEAR = 0x19;
		public const uint SUB_EVENT_CHAN2_ALARM_SET = 0x1A;
		public const uint SUB_EVENT_CHAN2_ALARM_CLEAR = 0x1B;
		public const uint SUB_EVENT_CHAN3_ALARM_SET = 0x1C;
		public const uint SUB_EVENT_CHAN3_ALARM_CLEAR = 0x1D;
		public const uint SUB_EVENT_CHAN4_ALARM_SET = 0x1E;
		public const uint SUB_EVENT_CHAN4_ALARM_CLEAR = 0x1F;
		public const uint SUB_EVENT_INTERNAL_CALIBRATION = 0x20;
		public const uint SUB_EVENT_HOST_CALIBRATION = 0x21;
		public const uint SUB_EVENT_CALIBRATION_FAILURE = 0x22;
		public const uint SUB_EVENT_DATA_EVENT = 0x23;
		public const uint SUB_EVENT_STARTED_OFFSET = 0x24;
		public const uint SUB_EVENT_NEXT_SAMPLE = 0x25;
		public const uint SUB_EVENT_LINE_LOSS = 0x26;
		public const uint SUB_EVENT_LINE_RESUME = 0x27;
		public const uint SUB_EVENT_REFERENCE_DEPTH = 0x28;
		public const uint SUB_EVENT_WATER_DENSITY = 0x29;
		public const uint SUB_EVENT_TIME_SET = 0x2A;
		public const uint SUB_EVENT_PROBE_REMOVED = 0x2B;
		public const uint SUB_EVENT_PROBE_ATTACHED = 0x2C;
		public const uint SUB_EVENT_CHECK_MISSED = 0x2D;
		public const uint SUB_EVENT_WATER_DETECT = 0x2E;
		public const uint SUB_EVENT_LOWER_POWER_WARNING = 0x2F;
		public const uint SUB_EVENT_START_PH_CAL = 0x30;
		public const uint SUB_EVENT_END_PH_CAL = 0x31;
		public const uint SUB_EVENT_CANCEL_PH_CAL = 0x32;
		public const uint SUB_EVENT_PH_CAL_VALUES = 0x33;
		public const uint SUB_EVENT_BATTERY_DATA = 0x34;
		/// <summary>
		/// Burst data for channel n is 0x34 + n, so channel 3 is 0x37. SUB_EVENT_END_BURST_DATA
		/// (0x39) directly follows channel 4.
		/// </summary>
		public const uint SUB_EVENT_CHAN1_BURST_DATA = 0x35;
		public const uint SUB_EVENT_CHAN2_BURST_DATA = 0x36;
		public const uint SUB_EVENT_CHAN3_BURST_DATA = 0x37;
		public const uint SUB_EVENT_CHAN4_BURST_DATA = 0x38;
		public const uint SUB_EVENT_END_BURST_DATA = 0x39;
		/// <summary>
		/// Values jump from 0x39 to 0x4A. Nothing in 0x3A–0x49 has a constant or a table entry, so
		/// FindEventInfo returns null for those sub codes under 0x0E.
		/// </summary>
		public const uint SUB_EVENT_PH_CAL_TIME = 0x4A;
		public const uint SUB_EVENT_PH_CAL_BUFFERS = 0x4B;
		public const uint SUB_EVENT_SENSOR_PLUGGED = 0x4C;
		public const uint SUB_EVENT_SENSOR_UNPLUGGED = 0x4D;
		/// <summary>
		/// 0xEE is a sub code under EVENT_EXTENDED_EVENT and is separate from the event code
		/// EVENT_USER_EVENT (0xFF). Each has its own table entry and description.
		/// </summary>
		public const uint SUB_EVENT_USER_EVENT = 0xEE;

		#endregion

		/// <summary>
		/// EncodeManager Event Code
		/// </summary>
		private uint EventCode;

		/// <summary>
		/// EncodeManager Event SubCode
		/// </summary>
		private uint EventSubcode;

		/// <summary>
		/// Description of EncodeManager Event
		/// </summary>
		private string EventDescription;

		/// <summary>
		/// Event plot percentage
		/// </summary>
		private uint EventPlotPercent;

		/// <summary>
		/// Icon path for EncodeManager Event
		/// </summary>
		private string EventIcon;

		/// <summary>
		/// Flag indicating it is a user event in the event table
		/// </summary>
		public bool IsUserEvent = false;


		#region Constructors
		/// <summary>
		/// An instance built here is not added to the table: its codes are 0 and its description
		/// and icon are null. GetEventTableList is an instance method, so any instance, this one
		/// included, reaches the same shared table.
		/// </summary>
		public HOBOEventTable() { }

        /// <summary>
        /// Private constructor to initialize HOBOEventTable with specified event code, subevent code,
        /// event description, plot percent, icon path and a flag indicating if it is a user event
        /// </summary>
        /// <param name="eventCode">eventCode is an encoded value representing the type of event.</param>
        /// <param name="subEventCode">subEventCode contains additional information about the event
        /// for example: a "starting/started" event code, the related subevent codes could be "started launched" and
        /// "started logging."</param>
        /// <param name="description">description is a string that describes the event.</param>
        /// <param name="plotPercent">plotPercent is the amount of the HOBO File, in one percentage amounts,
        /// at which the associated data event occured.</param>
        /// <param name="iconPath">iconPath is the path where the Icon for the event is located.</param>
        /// <param name="isUserEvent">isUserEvent is a bool that identifies if the event is a user event.</param>
		private HOBOEventTable(uint eventCode, uint subEventCode, string description, uint plotPercent, string iconPath, bool isUserEvent = false)
		{
			IsUserEvent = isUserEvent;

			// The constructor is private, so every populated entry comes from m_eventNameList
			// below. Values are stored as given, with no range check on the plot percent and no
			// null check on the strings.
			EventCode = eventCode;
			EventSubcode = subEventCode;
			EventDescription = description;
			EventPlotPercent = plotPercent;
			EventIcon = iconPath;
		}
		#endregion

		#region Getter Functions

		/// <summary>
		/// Accessor function to get event code
		/// </summary>
		/// <returns></returns>
		public uint GetEventCode()
		{
			return EventCode;
		}

		/// <summary>
		/// Accessor function to get event sub code
		/// </summary>
		/// <returns></returns>
		public uint GetEventSubCode()
		{
			return EventSubcode;
		}

		/// <summary>
		/// Accessor function to get event description
		/// </summary>
		/// <returns></returns>
		public string GetEventDescription()
		{
			return EventDescription;
		}

		/// <summary>
		/// Accessor function to get event plot percent
		/// </summary>
		/// <returns></returns>
		public uint GetEventPlotPercent()
		{
			return EventPlotPercent;
		}

		/// <summary>
		/// Accessor function to get event icon
		/// </summary>
		/// <returns></returns>
		public string GetEventIcon()
		{
			return EventIcon;
		}

        #endregion

        #region Accessor Functions

        /// <summary>
        /// Method to get the list of events.
        /// </summary>
        /// <returns></returns>
        public List<HOBOEventTable> GetEventTableList()
		{
			// Returns the static list itself, not a copy. Anything a caller adds, removes or
			// changes on an entry, such as the public IsUserEvent field, is seen by every later
			// FindEventInfo call and by every instance.
			return m_eventNameList;
		}

        /// <summary>
        /// Method to find the event via the event code and sub event code.
        /// </summary>
        /// <param name="eventCode"> parameter to specify the specific event code.</param>
        /// <param name="subEventCode"> parameter to specify the specific sub event code.</param>
        /// <returns></returns>
		public static HOBOEventTable FindEventInfo(uint eventCode, uint subEventCode)
		{
			// Linear scan in table order. The first entry matching both codes wins, so a duplicate
			// pair placed later in the list would never be returned.
			foreach (HOBOEventTable info in m_eventNameList)
			{
				if (info.GetEventCode() == eventCode && info.GetEventSubCode() == subEventCode)
				{
					return info;
				}
			}
			// Null for any pair without an entry, for example sub code 0x3A under 0x0E or a line
			// event with a nonzero sub code. Callers must check before using the result.
			return null;
		}

        /// <summary>
        /// Method to get the HOBO Event string to fetch the corresponding value from .resx files
        /// </summary>
        /// <param name="hOBOEvent">HOBO Event Name</param>
        /// <returns>string to fetch the corresponding value from .resx files</returns>
        public static string GetEventString(TelnotroResources hOBOEvent)
        {
            // This runs from the static initializer of m_eventNameList, so the resource service
            // must be resolvable through NorsaFen.Current when the class's static fields are
            // initialized. If this throws, the type initializer fails and every later use of the
            // class throws TypeInitializationException. Descriptions are fetched only once at that
            // point, so later resource changes never reach the table. The key is the enum member's
            // name, so renaming a TelnotroResources member changes which resource is read.
            return NorsaFen.Current.GetInstance<IResourceService>().GetResourceString(hOBOEvent.ToString());
        }

		#endregion

        /// <summary>
        /// A static table list of all of the event codes, sub-event codes, the associated EventNames,
        /// Event Descriptions, Plot Percentage, Icon Path location, Custom Event values, etc.
        /// List includes all reserved event codes and unsupported sub event codes in the event data.
        /// </summary>
		private static List<HOBOEventTable> m_eventNameList = new List<HOBOEventTable>() {
			/// Reserved
			new HOBOEventTable(EVENT_RESERVED_0, SUB_EVENT_HOST_CONNECTED, GetEventString(TelnotroResources.HOBOEvent_Reserved0), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Reserved
			new HOBOEventTable(EVENT_RESERVED_1, SUB_EVENT_HOST_CONNECTED, GetEventString(TelnotroResources.HOBOEvent_Reserved1), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Reserved
			new HOBOEventTable(EVENT_RESERVED_2, SUB_EVENT_HOST_CONNECTED, GetEventString(TelnotroResources.HOBOEvent_Reserved2), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Reserved
			new HOBOEventTable(EVENT_RESERVED_3, SUB_EVENT_HOST_CONNECTED, GetEventString(TelnotroResources.HOBOEvent_Reserved3), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Reserved
			new HOBOEventTable(EVENT_RESERVED_4, SUB_EVENT_HOST_CONNECTED, GetEventString(TelnotroResources.HOBOEvent_Reserved4), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Reserved
			new HOBOEventTable(EVENT_RESERVED_5, SUB_EVENT_HOST_CONNECTED, GetEventString(TelnotroResources.HOBOEvent_Reserved5), 0, "Assets/EventIcons/FilledCircleSmall.png", false),
	
			/// Line 1 open/close
			new HOBOEventTable(EVENT_LINE_1_OPEN, SUB_EVENT_HOST_CONNECTED, GetEventString(TelnotroResources.HOBOEvent_Line1Open), 5, "Assets/EventIcons/ArrowheadUp.png", false),
			new HOBOEventTable(EVENT_LINE_1_CLOSE, SUB_EVENT_HOST_CONNECTED, GetEventString(TelnotroResources.HOBOEvent_Line1Close), 5, "Assets/EventIcons/ArrowheadDown.png", false),
	
			/// Line 2 open/close
			new HOBOEventTable(EVENT_LINE_2_OPEN, SUB_EVENT_HOST_CONNECTED, GetEventString(TelnotroResources.HOBOEvent_Line2Open), 7, "Assets/EventIcons/ArrowheadUp.png", false),
			new HOBOEventTable(EVENT_LINE_2_CLOSE, SUB_EVENT_HOST_CONNECTED, GetEventString(TelnotroResources.HOBOEvent_Line2Close), 7, "Assets/EventIcons/ArrowheadDown.png", false),
	
			/// Line 3 open/close
			new HOBOEventTable(EVENT_LINE_3_OPEN, SUB_EVENT_HOST_CONNECTED, GetEventString(TelnotroResources.HOBOEvent_Line3Open), 9, "Assets/EventIcons/ArrowheadUp.png", false),
			new HOBOEventTable(EVENT_LINE_3_CLOSE, SUB_EVENT_HOST_CONNECTED, GetEventString(TelnotroResources.HOBOEvent_Line3Close), 9, "Assets/EventIcons/ArrowheadDown.png", false),

			/// Line 4 open/close
			new HOBOEventTable(EVENT_LINE_4_OPEN, SUB_EVENT_HOST_CONNECTED, GetEventString(TelnotroResources.HOBOEvent_Line4Open), 11, "Assets/EventIcons/ArrowheadUp.png", false),
			new HOBOEventTable(EVENT_LINE_4_CLOSE, SUB_EVENT_HOST_CONNECTED, GetEventString(TelnotroResources.HOBOEvent_Line4Close), 11, "Assets/EventIcons/ArrowheadDown.png", false),

			/// End of file
			new HOBOEventTable(EVENT_END_OF_FILE, SUB_EVENT_HOST_CONNECTED, GetEventString(TelnotroResources.HOBOEvent_EndOfFile), 50, "Assets/EventIcons/Xmark.png", false),

			/// Extended Event - Host Connected
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_HOST_CONNECTED, GetEventString(TelnotroResources.HOBOEvent_HostConnected), 20, "Assets/EventIcons/Diamond.png", false),

			/// Extended Event - Logger Started
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_STARTED, GetEventString(TelnotroResources.HOBOEvent_Started), 20, "Assets/EventIcons/Circle.png", false),

			/// Extended Event - Logger Stopped
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_STOPPED, GetEventString(TelnotroResources.HOBOEvent_Stopped), 20, "Assets/EventIcons/FilledCircle.png", false),

			/// Extended Event - Button Up
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_BUTTON_UP, GetEventString(TelnotroResources.HOBOEvent_ButtonUp), 25, "Assets/EventIcons/ArrowheadUp.png", false),

			/// Extended Event - Button Down
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_BUTTON_DOWN, GetEventString(TelnotroResources.HOBOEvent_ButtonDown), 30, "Assets/EventIcons/ArrowheadDown.png", false),

			/// Extended Event - Battery Low
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_BAD_BATTERY, GetEventString(TelnotroResources.HOBOEvent_BatteryLow), 15, "Assets/EventIcons/ArrowheadDown.png", false),

			/// Extended Event - Battery OK
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_GOOD_BATTERY, GetEventString(TelnotroResources.HOBOEvent_BatteryOK), 15, "Assets/EventIcons/ArrowheadUp.png", false),

			/// Extended Event - Safe Shut Down
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_SAFESHUTDOWN, GetEventString(TelnotroResources.HOBOEvent_SafeShutdown), 15, "Assets/EventIcons/Xmark.png", false),

			/// Extended Event - Calibration Button Up
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_CAL_BTN_UP, GetEventString(TelnotroResources.HOBOEvent_CalButtonUp), 30, "Assets/EventIcons/ArrowheadUp.png", false),

			/// Extended Event - Calibration Button Down
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_CAL_BTN_DOWN, GetEventString(TelnotroResources.HOBOEvent_CalButtonDown), 30, "Assets/EventIcons/ArrowheadDown.png", false),

			/// Extended Event - Reserved A
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_RESERVED_A, GetEventString(TelnotroResources.HOBOEvent_ReservedA), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Extended Event - Reserved B
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_RESERVED_B, GetEventString(TelnotroResources.HOBOEvent_ReservedB), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Extended Event - Reserved C
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_RESERVED_C, GetEventString(TelnotroResources.HOBOEvent_ReservedC), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Extended Event - Reserved D
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_RESERVED_D, GetEventString(TelnotroResources.HOBOEvent_ReservedD), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Extended Event - Reserved E
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_RESERVED_E, GetEventString(TelnotroResources.HOBOEvent_ReservedE), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Extended Event - Custom Event
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_CUSTOM, GetEventString(TelnotroResources.HOBOEvent_CustomEvent), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Extended Event - New Interval
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_NEW_INTV, GetEventString(TelnotroResources.HOBOEvent_NewInterval), 40, "Assets/EventIcons/Plus.png", false),

			/// Extended Event - Block Count
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_BLOCKCOUNT, GetEventString(TelnotroResources.HOBOEvent_BlockCount), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Extended Event - Alarm Count
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_ALARMCOUNT, GetEventString(TelnotroResources.HOBOEvent_AlarmCount), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Extended Event - Behavior End
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_BEH_END, GetEventString(TelnotroResources.HOBOEvent_BehaviorEnd), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Extended Event - Reserved 14
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_RESERVED_14, GetEventString(TelnotroResources.HOBOEvent_Reserved14), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Extended Event - Reserved 15
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_RESERVED_15, GetEventString(TelnotroResources.HOBOEvent_Reserved15), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Extended Event - Reserved16
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_RESERVED_16, GetEventString(TelnotroResources.HOBOEvent_Reserved16), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Extended Event - Reserved17
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_RESERVED_17, GetEventString(TelnotroResources.HOBOEvent_Reserved17), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Extended Event - Channel 1 Alarm Set
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_CHAN1_ALARM_SET, GetEventString(TelnotroResources.HOBOEvent_Chan1AlarmSet), 60, "Assets/EventIcons/Square.png", false),

			/// Extended Event - Channel 1 Alarm Clear
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_CHAN1_ALARM_CLEAR, GetEventString(TelnotroResources.HOBOEvent_Chan1AlarmClear), 60, "Assets/EventIcons/Diamond.png", false),

			/// Extended Event - Channel 2 Alarm Set
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_CHAN2_ALARM_SET, GetEventString(TelnotroResources.HOBOEvent_Chan2AlarmSet), 65, "Assets/EventIcons/Square.png", false),

			/// Extended Event - Channel 2 Alarm Clear
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_CHAN2_ALARM_CLEAR, GetEventString(TelnotroResources.HOBOEvent_Chan2AlarmClear), 65, "Assets/EventIcons/Diamond.png", false),

			/// Extended Event - Channel 3 Alarm Set
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_CHAN3_ALARM_SET, GetEventString(TelnotroResources.HOBOEvent_Chan3AlarmSet), 70, "Assets/EventIcons/Square.png", false),

			/// Extended Event - Channel 3 Alarm Clear
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_CHAN3_ALARM_CLEAR, GetEventString(TelnotroResources.HOBOEvent_Chan3AlarmClear), 70, "Assets/EventIcons/Diamond.png", false),

			/// Extended Event - Channel 4 Alarm Set
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_CHAN4_ALARM_SET, GetEventString(TelnotroResources.HOBOEvent_Chan4AlarmSet), 75, "Assets/EventIcons/Square.png", false),

			/// Extended Event - Channel 4 Alarm Clear
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_CHAN4_ALARM_CLEAR, GetEventString(TelnotroResources.HOBOEvent_Chan4AlarmClear), 75, "Assets/EventIcons/Diamond.png", false),

			/// Extended Event - Internal Calibration
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_INTERNAL_CALIBRATION, GetEventString(TelnotroResources.HOBOEvent_InternalCalibration), 80, "Assets/EventIcons/Diamond.png", false),

			/// Extended Event - Host Calibration
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_HOST_CALIBRATION, GetEventString(TelnotroResources.HOBOEvent_HostCalibration), 80, "Assets/EventIcons/Diamond.png", false),

			/// Extended Event - Calibration Failure
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_CALIBRATION_FAILURE, GetEventString(TelnotroResources.HOBOEvent_CalibrationFailure), 80, "Assets/EventIcons/Xmark.png", false),

			/// Extended Event - Data Event
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_DATA_EVENT, GetEventString(TelnotroResources.HOBOEvent_DataEvent), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Extended Event - Started Offset
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_STARTED_OFFSET, GetEventString(TelnotroResources.HOBOEvent_StartedOffset), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Extended Event - Next Sample
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_NEXT_SAMPLE, GetEventString(TelnotroResources.HOBOEvent_NextSample), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Extended Event - Line Loss
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_LINE_LOSS, GetEventString(TelnotroResources.HOBOEvent_LineLoss), 85, "Assets/EventIcons/ArrowheadDown.png", false),

			/// Extended Event - Line Resume
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_LINE_RESUME, GetEventString(TelnotroResources.HOBOEvent_LineResume), 85, "Assets/EventIcons/ArrowheadUp.png", false),

			/// Extended Event - Reference Depth
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_REFERENCE_DEPTH, GetEventString(TelnotroResources.HOBOEvent_ReferenceDepth), 85, "Assets/EventIcons/Plus.png", false),

			/// Extended Event - Water Density
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_WATER_DENSITY, GetEventString(TelnotroResources.HOBOEvent_WaterDensity), 80, "Assets/EventIcons/Square.png", false),

			/// Extended Event - Time Set
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_TIME_SET, GetEventString(TelnotroResources.HOBOEvent_TimeSet), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Extended Event - Sensor Cable Removed
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_PROBE_REMOVED, GetEventString(TelnotroResources.HOBOEvent_SensorCableRemoved), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Extended Event - Sensor Cable Attached
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_PROBE_ATTACHED, GetEventString(TelnotroResources.HOBOEvent_SensorCableAttached), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Extended Event - Check Missed
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_CHECK_MISSED, GetEventString(TelnotroResources.HOBOEvent_CheckMissed), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Extended Event - Water Detected
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_WATER_DETECT, GetEventString(TelnotroResources.HOBOEvent_WaterDetected), 45, "Assets/EventIcons/Square.png", false),

			/// Extended Event - Lower Power
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_LOWER_POWER_WARNING, GetEventString(TelnotroResources.HOBOEvent_LowerPower), 40, "Assets/EventIcons/Circle.png", false),

			/// Extended Event - Start PH Calibration
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_START_PH_CAL, GetEventString(TelnotroResources.HOBOEvent_StartPhCalibration), 35, "Assets/EventIcons/ArrowheadRight.png", false),

			/// Extended Event - End PH Calibration
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_END_PH_CAL, GetEventString(TelnotroResources.HOBOEvent_EndPhCalibration), 35, "Assets/EventIcons/ArrowheadLeft.png", false),

			/// Extended Event - Cancel Ph Calibration
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_CANCEL_PH_CAL, GetEventString(TelnotroResources.HOBOEvent_CancelPhCalibration), 35, "Assets/EventIcons/FilledCircle.png", false),

			/// Extended Event - Calibration Values
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_PH_CAL_VALUES, GetEventString(TelnotroResources.HOBOEvent_PhCalibrationValues), 30, "Assets/EventIcons/Plus.png", false),

			/// Extended Event - Battery Data
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_BATTERY_DATA, GetEventString(TelnotroResources.HOBOEvent_BatteryData), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Extended Event - Burst Channel 1 Data
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_CHAN1_BURST_DATA, GetEventString(TelnotroResources.HOBOEvent_BurstChannel1Data), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Extended Event - Burst Channel 2 Data
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_CHAN2_BURST_DATA, GetEventString(TelnotroResources.HOBOEvent_BurstChannel2Data), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Extended Event - Burst Channel 3 Data
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_CHAN3_BURST_DATA, GetEventString(TelnotroResources.HOBOEvent_BurstChannel3Data), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Extended Event - Burst Channel 4 Data
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_CHAN4_BURST_DATA, GetEventString(TelnotroResources.HOBOEvent_BurstChannel4Data), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Extended Event - End Burst Data
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_END_BURST_DATA, GetEventString(TelnotroResources.HOBOEvent_EndBurstData), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Extended Event - PH Calibration Time
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_PH_CAL_TIME, GetEventString(TelnotroResources.HOBOEvent_PhCalibrationTime), 55, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// Extended Event - PH Calibration Buffers
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_PH_CAL_BUFFERS, GetEventString(TelnotroResources.HOBOEvent_PhCalibrationStop), 45, "Assets/EventIcons/Xmark.png", false),

			/// Extended Event - Sensor Port A Attached
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_SENSOR_PLUGGED, GetEventString(TelnotroResources.HOBOEvent_SensorCableAAttached), 25, "Assets/EventIcons/Xmark.png", false),

			/// Extended Event - Sensor Port A Removed
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_SENSOR_UNPLUGGED, GetEventString(TelnotroResources.HOBOEvent_SensorCableARemoved), 25, "Assets/EventIcons/Xmark.png", false),

			/// Extended Event - User Event
			new HOBOEventTable(EVENT_EXTENDED_EVENT, SUB_EVENT_USER_EVENT, GetEventString(TelnotroResources.HOBOEvent_UserEvent), 0, "Assets/EventIcons/FilledCircleSmall.png", false),

			/// User Event - Signature User Event
			new HOBOEventTable(EVENT_USER_EVENT, SUB_EVENT_DOWNLOAD, GetEventString(TelnotroResources.HOBOEvent_SignatureUserEvent), 50, "Assets/EventIcons/Xmark.png", false),
		};

        /// <summary>
        /// List indicating event numbers which should not be diplayed to the user
        /// </summary>
		public static List<short> m_eventHiddenList = new List<short>() {
			{ 3619 },
			{ 3636 },
			{ 3637 },
			{ 3638 },
			{ 3639 },
			{ 3640 },
			{ 3641 },
			{ 3658 },
		};
	};
	#endregion
}
