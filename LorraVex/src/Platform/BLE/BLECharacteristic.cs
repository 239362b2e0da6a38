using System;
using LorraVex.Platform.Devices.BLE;

namespace LorraVex.Platform.BLE
{
    /// <summary>
    /// The GATT services that commands go to: the logger's command service, and the radio's
    /// firmware update (DFU) services. Ids are upper-case UUID strings, as the connector keys the
    /// characteristics it finds.
    /// </summary>
    public class BLECharacteristic : IBLECharacteristic
    {
        /// <summary>The logger's command service: commands and arguments share one characteristic.</summary>
        public static readonly BLECharacteristic TELNOTRO_LOGGER_CHARACTERISTICS_UUID = new BLECharacteristic(
            "6E0C0001-7A4B-4E2F-9D1C-3B5A8F2E6D10", "6E0C0002-7A4B-4E2F-9D1C-3B5A8F2E6D10", "6E0C0002-7A4B-4E2F-9D1C-3B5A8F2E6D10");

        /// <summary>The command service of older loggers.</summary>
        public static readonly BLECharacteristic ONSET_LOGGER_CHARACTERISTICS_UUID = new BLECharacteristic(
            "6E0C1001-7A4B-4E2F-9D1C-3B5A8F2E6D10", "6E0C1002-7A4B-4E2F-9D1C-3B5A8F2E6D10", "6E0C1002-7A4B-4E2F-9D1C-3B5A8F2E6D10");

        /// <summary>Nordic legacy DFU service: control point, and packet for the image.</summary>
        public static readonly BLECharacteristic NORDIC_RADIO_CHARACTERISTICS_UUID = new BLECharacteristic(
            "00001530-1212-EFDE-1523-785FEABCD123", "00001531-1212-EFDE-1523-785FEABCD123", "00001532-1212-EFDE-1523-785FEABCD123");

        /// <summary>Nordic secure DFU service: control point, and packet for the image.</summary>
        public static readonly BLECharacteristic NORDIC_SECURE_RADIO_CHARACTERISTICS_UUID = new BLECharacteristic(
            "0000FE59-0000-1000-8000-00805F9B34FB", "8EC90001-F315-4F60-9FB8-838830DAEA50", "8EC90002-F315-4F60-9FB8-838830DAEA50");

        public BLECharacteristic(string serviceId, string commandCharacteristicId, string argumentCharacteristicId)
        {
            ServiceId = serviceId;
            CommandCharacteristicId = commandCharacteristicId;
            ArgumentCharacteristicId = argumentCharacteristicId;
        }

        public string ServiceId { get; }
        public string CommandCharacteristicId { get; }
        public string ArgumentCharacteristicId { get; }

        public bool IsExpectedCharacterstic(string uuid)
        {
            return string.Equals(uuid, CommandCharacteristicId, StringComparison.OrdinalIgnoreCase)
                || string.Equals(uuid, ArgumentCharacteristicId, StringComparison.OrdinalIgnoreCase);
        }
    }
}
