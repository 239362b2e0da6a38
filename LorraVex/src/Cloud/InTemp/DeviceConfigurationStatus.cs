/*
 * Defines the configuration states a device can report, plus a Json.NET converter that maps them
 * to and from upper-case JSON strings. Reading turns the five known strings into their members and
 * rejects any other string with an exception; writing does the reverse and writes Unknown as a
 * JSON null. The static Singleton lets serializer settings share one converter instance.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace LorraVex.Cloud.InTemp
{
    public enum DeviceConfigurationStatus
    {
        [EnumMember(Value = "CANCELLED")]
        Cancelled,

        [EnumMember(Value = "PLANNED")]
        Planned,

        [EnumMember(Value = "RELEASED")]
        Released,

        [EnumMember(Value = "DELIVERED")]
        Delivered,

        [EnumMember(Value = "CONFIGURED")]
        Configured,

        /// <summary>
        /// Has no JSON string of its own; the converter writes it as null.
        /// </summary>
        Unknown
    }

    internal class DeviceConfigurationStatusConverter : JsonConverter
    {
        /// <summary>
        /// Also claims the nullable form, so DeviceConfigurationStatus? properties go through the
        /// same mapping.
        /// </summary>
        public override bool CanConvert(Type t) => t == typeof(DeviceConfigurationStatus) || t == typeof(DeviceConfigurationStatus?);

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            // A JSON null yields null here rather than Unknown.
            if (reader.TokenType == JsonToken.Null) return null;

            var value = serializer.Deserialize<string>(reader);
            switch (value)
            {
                case "CANCELLED":
                    return DeviceConfigurationStatus.Cancelled;
                case "PLANNED":
                    return DeviceConfigurationStatus.Planned;
                case "RELEASED":
                    return DeviceConfigurationStatus.Released;
                case "DELIVERED":
                    return DeviceConfigurationStatus.Delivered;
                case "CONFIGURED":
                    return DeviceConfigurationStatus.Configured;
                case null:
                    return DeviceConfigurationStatus.Unknown;
            }

            // Matching is exact and case-sensitive, so for example "planned" or "CLOSED" ends up
            // here.
            throw new Exception("Cannot unmarshal type DeviceConfigurationStatus");
        }

        public override void WriteJson(JsonWriter writer, object untypedValue, JsonSerializer serializer)
        {
            // A null nullable value is written as JSON null.
            if (untypedValue == null)
            {
                serializer.Serialize(writer, null);
                return;
            }
            var value = (DeviceConfigurationStatus)untypedValue;
            switch (value)
            {
                case DeviceConfigurationStatus.Planned:
                    serializer.Serialize(writer, "PLANNED");
                    return;
                case DeviceConfigurationStatus.Released:
                    serializer.Serialize(writer, "RELEASED");
                    return;
                case DeviceConfigurationStatus.Delivered:
                    serializer.Serialize(writer, "DELIVERED");
                    return;
                case DeviceConfigurationStatus.Cancelled:
                    serializer.Serialize(writer, "CANCELLED");
                    return;
                case DeviceConfigurationStatus.Configured:
                    serializer.Serialize(writer, "CONFIGURED");
                    return;
                case DeviceConfigurationStatus.Unknown:
                    serializer.Serialize(writer, null);
                    break;
                // Reached only for a numeric value outside the declared members, such as
                // (DeviceConfigurationStatus)42.
                default:
                    throw new Exception("Cannot marshal type DeviceConfigurationStatus");
            }
        }

        public static readonly DeviceConfigurationStatusConverter Singleton = new DeviceConfigurationStatusConverter();
    }
}
