/*
 * Interprets a logger's STATUS64 reply and event bits as logical state questions, such as logging,
 * waiting, full, alarmed and memory use. SetStatusValues and SetEventValues store the raw values.
 * Every query then reads them, so the status-based answers are false or 0 until SetStatusValues
 * has been called. Memory figures come from the data file pointer measured against the first data
 * address, or against a 0x1000-byte header for the percentage.
 */
using System;
using LorraVex.Devices;
using static LorraVex.Commands.DeviceCommands;
using LorraVex.Logs;
using LorraVex.Devices.Properties;

namespace LorraVex.Devices.Connection
{
  class MXLoggerStatus
  {
    const double HEADER_SZ = 0x1000;
    const double DEFAULT_MEM_SZ = 0x20000;   // if no DeviceSize is available in the logger's property dictionary

    bool wrapped = false;
    uint memorySize = 0;
    uint firstDataByteAddress = 0;
    CommandSTATUS64 status64Command = null;
    ushort eventSTATbits = 0;
    ushort eventSTAT_SBCDbits = 0;
    ushort eventFIREbits = 0;
    ushort eventFIRE_SBCDbits = 0;
    bool allowsButtonRestart = false;
    bool isUberLogger = false;
    readonly ILogger _logger = null;

    public MXLoggerStatus(uint firstDataByteAddress, uint memorySize, ILogger logger)
    {
      wrapped = false;
      eventSTATbits = 0;
      eventSTAT_SBCDbits = 0;
      this.memorySize = memorySize;
      this.firstDataByteAddress = firstDataByteAddress;
      eventFIREbits = 0;
      eventFIRE_SBCDbits = 0;
      _logger = logger;
    }

    /// <summary>
    /// The following queries each test one SFBits bit: 0x01 just powered, 0x02 logging, 0x04
    /// delaying, 0x08 waiting, 0x10 not read out and 0x80 pointer-on-nybble.
    /// </summary>
    public bool IsJustPowered()
    {
      return (status64Command != null) ? (status64Command.SFBits & 0x01) > 0 : false;
    }

    public bool IsLogging()
    {
      return (status64Command != null) ? (status64Command.SFBits & 0x02) > 0 : false;
    }

    public bool IsDelaying()
    {
      return (status64Command != null) ? (status64Command.SFBits & 0x04) > 0 : false;
    }

    bool IsWaiting()
    {
      return (status64Command != null) ? (status64Command.SFBits & 0x08) > 0 : false;
    }

    public bool NotReadout()
    {
      return (status64Command != null) ? (status64Command.SFBits & 0x10) > 0 : false;
    }

    public bool DtfpOnNybble()
    {
      return (status64Command != null) ? (status64Command.SFBits & 0x80) > 0 : false;
    }

    public uint GetDtfp()
    {
      if (status64Command != null)
        return status64Command.DataFilePointer;
      else
        return 0;
    }

    public ushort GetIntervalTime()
    {
      return (status64Command != null) ? status64Command.Interval : (ushort)0;
    }

    /// <summary>
    /// Reads status64Command for the debug line, so a null argument throws here.
    /// </summary>
    public void SetStatusValues(CommandSTATUS64 status64Command, bool allowsButtonRestart, bool isUberLogger)
    {
      this.status64Command = status64Command;
      this.allowsButtonRestart = allowsButtonRestart;
      this.isUberLogger = isUberLogger;
      _logger.Debug("SetStatusValues: SF = 0x" + Convert.ToString(status64Command.SFBits, 2).PadLeft(8, '0') +
                           ", dtfp = 0x" + status64Command.DataFilePointer.ToString("X") +
                           ", Interval = 0x" + status64Command.Interval.ToString("X") +
                           ", Delay = 0x" + status64Command.Delay.ToString("X"));
    }

    /// <summary>
    /// Returns 100 when full or wrapped. It returns -1 when there is no usable position: the device
    /// is just powered, there is no status, or the pointer is below the header. Otherwise it gives
    /// the share of memory past the header. Example: pointer 0x11000 with the 0x20000 default gives
    /// (69632−4096)/(131072−4096)×100 ≈ 51.6.
    /// </summary>
    public double GetMemoryPercentage(Device TelnotroDevice)
    {
      double percentComplete;

      if (IsFull())
      {
        percentComplete = 100;
      }
      else
      {
        if (TelnotroDevice.IsJustPowered || status64Command == null || status64Command.DataFilePointer < HEADER_SZ)
        {
          percentComplete = -1;
        }
        else if (status64Command.WrapCount > 0)
        {
          percentComplete = 100;
        }
        else
        {
          PropertyEntry deviceSize = TelnotroDevice.GetProperty("DeviceSize");
          double maxMemory = (deviceSize == null) ? DEFAULT_MEM_SZ : deviceSize.GetPropertyValue().AsInteger32;

          percentComplete = ((status64Command.DataFilePointer - HEADER_SZ)/(maxMemory-HEADER_SZ)*100.0);
        }
      }

      return percentComplete;
    }

    public void SetEventValues(ushort fireBits, ushort fireBitsSbcd, ushort statBits, ushort statBitsSbcd)
    {
      eventFIREbits = fireBits;
      eventFIRE_SBCDbits = fireBitsSbcd;
      eventSTATbits = statBits;
      eventSTAT_SBCDbits = statBitsSbcd;
      _logger.Debug("SetEventValues: FIRE = 0x" + fireBits.ToString("X") +
                           ", sbcd = 0x" + fireBitsSbcd.ToString("X") +
                           ", STAT = 0x" + statBits.ToString("X") +
                           ", sbcd = 0x" + statBitsSbcd.ToString("X"));
    }

    /// <summary>
    /// The following button and battery checks read single bits of the STAT SBCD word: 16, 0x0200
    /// and 32.
    /// </summary>
    public bool IsButtonDown()
    {
      if ((eventSTAT_SBCDbits & 16) != 0)
        return true;
      else
        return false;
    }

    public bool IsCalButtonDown()
    {
      if ((eventSTAT_SBCDbits & 0x0200) != 0)
        return true;
      else
        return false;
    }

    public bool IsBatteryBad()
    {
      if ((eventSTAT_SBCDbits & 32) != 0)
        return true;
      else
        return false;
    }

    public bool IsAlarmed()
    {
      return (IsAlarmTripped(1) || IsAlarmTripped(2) || IsAlarmTripped(3) || IsAlarmTripped(4));
    }

    /// <summary>
    /// Each channel 1–4 has its own mask value tested against the STAT SBCD word. Any other channel
    /// number gets mask 0 and reports false.
    /// </summary>
    bool IsAlarmTripped(byte channelNumber)
    {
      ushort alarmBitMask = 0;

      switch (channelNumber)
      {
        case 1:
          alarmBitMask = 24;
          break;
        case 2:
          alarmBitMask = 26;
          break;
        case 3:
          alarmBitMask = 28;
          break;
        case 4:
          alarmBitMask = 30;
          break;
        default:
          alarmBitMask = 0;
          break;
      }

      if (alarmBitMask != 0)
      {
        if ((eventSTAT_SBCDbits & alarmBitMask) != 0)
          return true;
        else
          return false;
      }
      else
        return false;
    }

    public bool isConfigured()
    {
      return (IsLogging() || IsDelaying() || IsWaiting()) ? true : false;
    }

    /// <summary>
    /// Full means the pointer is 0, an interval is set and the nybble bit is clear. Before any
    /// status arrives the interval is 0, so this is false.
    /// </summary>
    public bool IsFull()
    {
      return ((GetDtfp() == 0) && (GetIntervalTime() != 0) && (!DtfpOnNybble()));
    }

    /// <summary>
    /// With restart allowed, waiting counts as a first start only while the pointer still sits at
    /// the first data address. Once data exists, IsAwaitingButtonRestart claims the wait instead.
    /// </summary>
    public bool IsAwaitingPushButtonStart()
    {
      if (allowsButtonRestart)
        return IsWaiting() && (GetDtfp() == firstDataByteAddress);
      else
        return IsWaiting();
    }

    public bool IsAwaitingButtonRestart()
    {
      if (allowsButtonRestart)
        return IsWaiting() && (GetDtfp() > firstDataByteAddress);
      else
        return false;
    }

    public bool IsStoppedWithNoRestart()
    {
      return (!IsWaiting() && !IsLogging() && !IsDelaying());
    }

    /// <summary>
    /// Data counts as read out only when neither the not-read-out bit nor the just-powered bit is
    /// set.
    /// </summary>
    public bool IsReadOut()
    {
      return (NotReadout() || IsJustPowered()) ? false : true;
    }

    public uint GetMemoryUsed()
    {
      return (wrapped) ? memorySize : GetDtfp();
    }

    /// <summary>
    /// Unsigned subtraction, so the pointer is expected to be at or above firstDataByteAddress.
    /// Otherwise the result wraps to a large value.
    /// </summary>
    public uint GetDataMemoryUsed()
    {
      return (wrapped) ? memorySize - firstDataByteAddress : GetDtfp() - firstDataByteAddress;
    }


    public bool isUnreadDataAvailable()
    {
      return (NotReadout());
    }

    /// <summary>
    /// Only a stored value of exactly 1 counts as USB-powered.
    /// </summary>
    internal bool IsUsbPowered()
    {
      return (status64Command != null) ? (status64Command.IsUsbPowered == 1) : false;
    }
  }
}
