/*
 * Bundles one real-time sample for consumers: its timestamp, sensor readings, memory and battery
 * figures, calibration flags and a copy of the gateway status fields. The gateway and time fields
 * have internal setters, so only code in this assembly fills them.
 */
using System;
using System.Collections.Generic;
using LorraVex.Common;
using static LorraVex.Common.Definitions;
using LorraVex.Devices.States;
using LorraVex.Sensors;

namespace LorraVex.Devices.Connection
{
  public class RealtimeDataMessage
  {
    public DateTime SampleTimeStamp;

    public RealtimeDataMessage(DateTime sampleTimeStamp)
    {
      SampleTimeStamp = sampleTimeStamp;
    }

    public List<SensorReading> SensorReadings { get; set; }

    /// <summary>
    /// On the same scale as GetMemoryPercentage, where -1 means no usable position.
    /// </summary>
    public double MemoryStat { get; set; }

    public double BatteryStat { get; set; }

    public bool IsLowBattery { get; set; }

    public bool IsCalibrationOld { get; set; }

    public bool IsCalibrationFactory { get; set; }

    public int NumberOfLoggersInRange { get; internal set; }

    public bool IsGatewayConfigured { get; internal set; }

    public bool IsGatewayRunning { get; internal set; }

    public GATEWAY_NETWORK_STATUS NetworkStatus { get; internal set; }

    public GATEWAY_NETWORK_TYPE NetworkType { get; internal set; }

    public ICheckBoxStatus CheckBoxStatus { get; set; }

    public DateTime LastConnectedTime { get; internal set; }

    public DateTime LastTimeConnectedToItc { get; internal set; }

    public GatewayMessageCode MessageCode { get; internal set; }
  }
}
