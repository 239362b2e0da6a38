/*
 * Decodes a gateway status packet into flags, network status, times, logger count, message code
 * and an optional version string. UpdateStatus overwrites every field except NetworkType, which
 * only UpdateNetwoktype sets.
 */
using System;
using System.Linq;
using System.Text;
using LorraVex.Devices.States;
using LorraVex.Utilities;

namespace LorraVex.Devices.Connection
{
	class MXGatewayStatus
	{
		const byte GATEWAY_CONFIGURED_MASK = 0x01;      // Bit Flag
		const byte GATEWAY_RUNNING_MASK = 0x02;     // Bit Flag
		/// <summary>
		/// A two-bit field in bits 2–3, shifted down to 0..3 in UpdateStatus.
		/// </summary>
		const byte GATEWAY_NETWORK_MASK = 0x0C;     // Map to Gateway State
		public bool IsGatewayConfigured { get; private set; } = false;
		public bool IsGatewayRunning { get; private set; } = false;
		public GATEWAY_NETWORK_STATUS NetworkStatus { get; private set; }
		public GATEWAY_NETWORK_TYPE NetworkType { get; private set; }
		public string GatewayVersion { get; private set; } = null;

		public DateTime LastConnectedTime { get; private set; } = default(DateTime);
		public DateTime LastTimeConnectedToItc { get; private set; } = default(DateTime);
		public int NumbersOfLoggersInRange { get; private set; } = 0;
		public GatewayMessageCode MessageCode { get; private set; }

		/// <summary>
		/// The fixed fields take bytes 4 through 16: flags at 4, current time at 5–8, last upload
		/// time at 9–12, logger count at 13–14 and message code at 15–16. Anything from byte 17 on
		/// is read as ASCII version text.
		/// </summary>
		public void UpdateStatus(byte[] statusData)
		{

			byte tempByte = statusData[4];

			uint Currtime = UtilityMethods.ConvertBytesToUInt32(statusData.Skip(5).Take(4).ToArray(), 0);
			uint LastUploadTime = UtilityMethods.ConvertBytesToUInt32(statusData.Skip(9).Take(4).ToArray(), 0);

			ushort numLoggerOnGatewayList = UtilityMethods.ConvertBytesToUInt16(statusData.Skip(13).Take(2).ToArray(), 0);
			MessageCode = (GatewayMessageCode)UtilityMethods.ConvertBytesToUInt16(statusData.Skip(15).Take(2).ToArray(), 0);

			DateTime lastConnectedTime;

			DateTime ti = UtilityMethods.DateForIntervalSinceIOSReferenceForInTemp(LastUploadTime);
			LastTimeConnectedToItc = ti.ToLocalTime();

			lastConnectedTime = UtilityMethods.DateForIntervalSinceIOSReferenceForInTemp(Currtime);
			// A decoded time equal to 2000-01-01 Unspecified is stored as default(DateTime) rather
			// than converted to local time. LastTimeConnectedToItc gets no such check.
			if (lastConnectedTime == new DateTime(2000, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified))
			{
				LastConnectedTime = new DateTime();
			}
			else
			{
				LastConnectedTime = lastConnectedTime.ToLocalTime();
			}

			//for old firmware, we don't have enough bytes, so just skip it
			if (statusData.Length > 17)
				GatewayVersion = UtilityMethods.ConvertBytesToString(statusData.Skip(17).ToArray(), Encoding.ASCII);

			IsGatewayConfigured = ((tempByte & GATEWAY_CONFIGURED_MASK) != 0);

			IsGatewayRunning = ((tempByte & GATEWAY_RUNNING_MASK) != 0);

			// Example: a flags byte of 0x0B sets configured (0x01) and running (0x02). (0x0B &
			// 0x0C) >> 2 = 2, which gives GATEWAY_CONNECTED.
			uint networkStatus = (uint)((tempByte & GATEWAY_NETWORK_MASK) >> 2);

			// The two-bit value can only be 0 to 3, so one of the four cases always applies.
			switch (networkStatus)
			{
				case 0:
					NetworkStatus = GATEWAY_NETWORK_STATUS.GATEWAY_CONNECTED_WAIT;
					break;
				case 1:
					NetworkStatus = GATEWAY_NETWORK_STATUS.GATEWAY_CONNECTING;
					break;
				case 2:
					NetworkStatus = GATEWAY_NETWORK_STATUS.GATEWAY_CONNECTED;
					break;
				case 3:
					NetworkStatus = GATEWAY_NETWORK_STATUS.GATEWAY_CONNECTION_ERROR;
					break;
			}

			NumbersOfLoggersInRange = numLoggerOnGatewayList;
		}

		public void UpdateNetwoktype(GATEWAY_NETWORK_TYPE networkType)
		{
			NetworkType = networkType;
		}
	}
}
