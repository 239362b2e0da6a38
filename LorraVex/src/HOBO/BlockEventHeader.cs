/*
 * Reads a chain of HOBOEvent records from a raw byte buffer, starting at a byte index and
 * advancing by bit offsets, and turns selected event sub-codes into block metadata: block count,
 * time offset, burst correction, button start offset, sample interval and calibration values. The
 * constructor runs the parse at once, so callers check isValid before trusting the getters.
 * Parsing continues while each event has code 0xE, and stops after the first event with another
 * code or with sub-code 0x13. The bit position after the last event becomes the start of the
 * block's data, and a null or invalid event ends the parse with the header marked invalid.
 */
using System;
using System.Collections.Generic;
using LorraVex.Devices;

namespace LorraVex.HOBO
{
    internal class BlockEventHeader
    {
        public List<HOBOEvent> ContainedEventList;
        private int BlockStartDataBit;
        private int BlockEndDataByte;
        private int BlockStartIndex;
        private int PhysicalBlockNumber;
        private int BlockCount = 0;
        private long TimeOffset = 0;
        private long BurstSampleCorrection = 0;
        private long ButtonStartOffset = 0;
        private int SampleInterval = 0;
        private bool m_isValid = false;
        private bool m_usesCXStyleEvents;
        private dynamic Calibration;

        public BlockEventHeader(byte[] data, int startIndex, int eventFlagSize, int blockNumber,
                                bool loggerUsesCXStyleEvent)
        {
            m_isValid = false;
            m_usesCXStyleEvents = loggerUsesCXStyleEvent;
            ContainedEventList = new List<HOBOEvent>();
            BlockStartIndex = startIndex;
            // The end is fixed at 0x1000 bytes past the start, so a block starting at byte 8192
            // ends at 12288, whatever the events contain.
            BlockEndDataByte = startIndex + 0x1000;
            PhysicalBlockNumber = blockNumber;
            ParseBlockEventHeader(data, startIndex, eventFlagSize);
        }

        public bool isValid()
        {
            return m_isValid;
        }

        public int GetBlockCount()
        {
            return BlockCount;
        }

        public int GetStartOfDataBit()
        {
            return BlockStartDataBit;
        }

        public int GetEndOfDataByte()
        {
            return BlockEndDataByte;
        }

        public long GetTimeOffset()
        {
            return TimeOffset;
        }

        public long GetBurstSampleCorrection()
        {
            return BurstSampleCorrection;
        }

        public long GetButtonStartOffset()
        {
            return ButtonStartOffset;
        }

        public int GetSampleInterval()
        {
            return SampleInterval;
        }

        public dynamic GetCalibration()
        {
            return Calibration;
        }

        private void ParseBlockEventHeader(byte[] data, int startIndex, int eventFlagSize)
        {
            // Events are addressed in bits, so the byte index is scaled by 8; startIndex 16 gives
            // bit 128.
            int offset = startIndex*8;
            long calculatedOffset = 0;
            HOBOEvent currentEvent;
            m_isValid = false;
            do
            {
                currentEvent = new HOBOEvent().ParseHOBOEvent(data, eventFlagSize, offset);
                // Returning here leaves m_isValid false, but events and fields parsed before the
                // bad one remain set.
                if ((currentEvent == null) || !currentEvent.IsValid())
                {
                    m_isValid = false;
                    return;
                }
                //Set the data bit offset to the next event
                offset += currentEvent.GetEventBitLength();
                ContainedEventList.Add(currentEvent);
                if (currentEvent.GetSubCode() == 0x11)
                {
                    BlockCount = (int) currentEvent.GetDataValue();
                }
                else if (currentEvent.GetSubCode() == 0x01)
                {
                    // CX-style loggers carry the time offset in the event's data value; others
                    // carry it in the event's temporal offset.
                    if (m_usesCXStyleEvents)
                    {
                        TimeOffset = (long) currentEvent.GetDataValue();
                    }
                    else
                    {
                        TimeOffset = currentEvent.GetTemporalOffset();
                    }
                }
                else if (currentEvent.GetSubCode() == 0x25)
                {
                    BurstSampleCorrection = (long) currentEvent.GetDataValue();
                }
                else if (currentEvent.GetSubCode() == 0x24)
                {
                    ButtonStartOffset = (long) currentEvent.GetDataValue();
                }
                else if (currentEvent.GetSubCode() == 0x10)
                {
                    // Only the low 16 bits are kept, so a data value of 0x0003003C gives an
                    // interval of 60.
                    SampleInterval = ((int) currentEvent.GetDataValue() & 0xFFFF);
                }
                else if (currentEvent.GetSubCode() == 0x4A)
                {
                    if ((Calibration == null))
                    {
                        // Calibration is created by whichever of sub-codes 0x4A, 0x33 or 0x4B
                        // comes first, and all three write into the same object.
                        Calibration = new LorraVex.Devices.Properties.DynamicProperty();
                    }
                    // Each 0x4A event stores a new empty list, so buffers added by earlier 0x4B
                    // events are dropped from Calibration.
                    List<LorraVex.Devices.Properties.DynamicProperty> buffers = new List<LorraVex.Devices.Properties.DynamicProperty>();
                    Calibration.date = (int)currentEvent.GetDataValue();
                    Calibration.buffers = buffers;                  
                }
                else if (currentEvent.GetSubCode() == 0x33)
                {
                    if ((Calibration == null))
                    {
                        Calibration = new LorraVex.Devices.Properties.DynamicProperty();
                    }
                    // The low 16 bits are a signed value divided by -1000, so 0xFC18 (-1000) gives
                    // an offset of 1.0; the high 16 bits are unsigned and divided by 10000, so
                    // 0x2710 gives a slope of 1.0.
                    double offset2 = ((short)(((int)currentEvent.GetDataValue()) & 0xFFFF)) / -1000.0;
                    double slope = (ushort)(((uint)currentEvent.GetDataValue()) >> 16 & 0xFFFF) / 10000.0;                    
                    Calibration.slope = slope;
                    Calibration.offset = offset2;                    
                }
                else if (currentEvent.GetSubCode() == 0x4B)
                {
                    if ((Calibration == null))
                    {
                        Calibration = new LorraVex.Devices.Properties.DynamicProperty();
                    }
                    // Appends to the list stored in Calibration.buffers, which is the list a 0x4A
                    // event placed there.
                    List<LorraVex.Devices.Properties.DynamicProperty> buffers = Calibration.buffers;
                    // Bits 15 to 31 form a 17-bit field: its top bit is the sign and its low 16
                    // bits are the millivolt magnitude in hundredths.
                    uint value = (((uint) currentEvent.GetDataValue()) & 0xFFFF8000) >> 15;

                    //Buffer 1
                    uint buffer1Sign = (value & 0x10000) >> 16;
                    uint buffer1Value = value & 0xFFFF;
                    double buffer1 = (buffer1Sign == 1 ? buffer1Value/100.0 * -1 : buffer1Value/100.0);

                    //Buffer 2
                    uint value2 = ((uint) currentEvent.GetDataValue()) & 0x7FFF;
                    uint buffer2Sign = (value2 & 0x4000) >> 14;
                    uint buffer2Value = value2 & 0x3FFF;
                    double buffer2 = (buffer2Sign == 1 ? buffer2Value/100.0 * -1 : buffer2Value/100.0);

                    double pH = LoggerUtilities.bufferpH(buffer1, buffer2);
                    dynamic buffer = new LorraVex.Devices.Properties.DynamicProperty();
                    buffer.type = LoggerUtilities.bufferTypeForPH(pH);
                    buffer.temp = buffer2;
                    buffer.mv = buffer1;
                    buffer.pH = pH;
                    // A buffer is marked disabled when the computed pH is exactly 0.
                    buffer.isEnabled = pH != 0;
                    buffers.Add(buffer); 
                    Calibration.buffers = buffers;               
                }
                else
                {
                    calculatedOffset += currentEvent.GetTemporalOffset();
                }
            } while ((currentEvent.GetEventCode() == 0xE) && !(currentEvent.GetSubCode() == 0x13));

            m_isValid = true;
            // This is a bit offset, not a byte offset: it points just past the terminating event,
            // where sample data begins.
            BlockStartDataBit = offset;
        }
    }
}
