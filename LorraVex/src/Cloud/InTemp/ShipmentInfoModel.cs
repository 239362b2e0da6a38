/*
 * Models the shipment JSON: a shipment with origin and destination locations and a list of logger
 * configurations, each with its own trip fields. FromJson and ToJson share one settings object, so
 * the converters for LoggerType, ShipmentStatus and DeviceConfigurationStatus and the ISO date
 * handling apply only through those two methods. ShipmentStatusConverter maps the server's
 * upper-case status strings to the enum in both directions and throws on any string or value it
 * does not list.
 */
namespace LorraVex.Cloud.InTemp
{
    using System;
    using System.Net.Http;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    public class ShipmentInfoModel
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("shipmentNumber")]
        public string ShipmentNumber { get; set; }

        /// <summary>
        /// Nullable, so a missing or null organization id is read as null rather than 0.
        /// </summary>
        [JsonProperty("organizatonId")]
        public long? OrganizationId { get; set; }

        [JsonProperty("organizationName")]
        public string OrganizationName { get; set; }

        [JsonProperty("origin")]
        public ShipmentLocation Origin { get; set; }

        [JsonProperty("destination")]
        public ShipmentLocation Destination { get; set; }

        /// <summary>
        /// Read through ShipmentStatusConverter only when the Settings are used; with plain
        /// JsonConvert the default enum handling applies instead.
        /// </summary>
        [JsonProperty("shipmentStatus")]
        public ShipmentStatus ShipmentStatus { get; set; }

        [JsonProperty("shipmentStatusDisplay")]
        public string ShipmentStatusDisplay { get; set; }

        [JsonProperty("deploymentName")]
        public string DeploymentName { get; set; }

        [JsonProperty("cloudLoggerConfigs")]
        public List<CloudLoggerConfig> CloudLoggerConfigs { get; set; }

        /// <summary>
        /// Throws if the JSON holds a status string that ShipmentStatusConverter does not list.
        /// </summary>
        public static ShipmentInfoModel FromJson(string json) => JsonConvert.DeserializeObject<ShipmentInfoModel>(json, ShipmentInfoModelSerializeConverter.Settings);
    }

    public class CloudLoggerConfig
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("label")]
        public string Label { get; set; }

        [JsonProperty("productCode")]
        public LoggerType ProductCode { get; set; }

        /// <summary>
        /// The converter is set on the property itself, so it applies even when this type is
        /// deserialized without the shared Settings.
        /// </summary>
        [JsonProperty("serialNumber"), JsonConverter(typeof(ParseStringConverter))]
        public long SerialNumber { get; set; }

        [JsonProperty("status")]
        public DeviceConfigurationStatus Status { get; set; }

        [JsonProperty("statusReason")]
        public object StatusReason { get; set; }

        [JsonProperty("standaloneConfigProfileId")]
        public long? StandaloneConfigProfileId { get; set; }

        /// <summary>
        /// Typed as object, and because Settings use DateParseHandling.None a date string here
        /// stays a string rather than becoming a DateTime.
        /// </summary>
        [JsonProperty("startDate")]
        public object StartDate { get; set; }

        [JsonProperty("unitsPreference")]
        public string UnitsPreference { get; set; }

        [JsonProperty("tripInfos")]
        public List<ShipmentTripInfo> TripInfos { get; set; }

    }

    public class ShipmentTripInfo
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("fieldId")]
        public long FieldId { get; set; }

        [JsonProperty("fieldName")]
        public string FieldName { get; set; }

        [JsonProperty("fieldNum")]
        public long FieldNum { get; set; }

        [JsonProperty("fieldValueString")]
        public string FieldValueString { get; set; }

        [JsonProperty("fieldValueTime")]
        public object FieldValueTime { get; set; }
    }

    public class ShipmentLocation
    {
        [JsonProperty("id")]
        public long Id { get; set; }

        [JsonProperty("location")]
        public string Location { get; set; }

        [JsonProperty("area")]
        public string Area { get; set; }

        [JsonProperty("locationLabel")]
        public string LocationLabel { get; set; }

        /// <summary>
        /// Nullable so that missing coordinates stay null instead of reading as 0, which is a real
        /// position.
        /// </summary>
        [JsonProperty("latitude")]
        public double? Latitude { get; set; }

        [JsonProperty("longitude")]
        public double? Longitude { get; set; }
    }

    internal class ShipmentStatusConverter : JsonConverter
    {
        /// <summary>
        /// Also claims the nullable enum so that ShipmentStatus? properties use the same mapping.
        /// </summary>
        public override bool CanConvert(Type t) => t == typeof(ShipmentStatus) || t == typeof(ShipmentStatus?);

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            // A JSON null token returns null before any string is read.
            if (reader.TokenType == JsonToken.Null) return null;
            var value = serializer.Deserialize<string>(reader);
            // Matching is exact and case-sensitive, so "planned" throws while "PLANNED" maps to
            // Planned; "CONFIGURATION_COMPLETE" is the string for Configured.
            switch (value)
            {
                case "CANCELLED":
                    return ShipmentStatus.Cancelled;
                case "PLANNED":
                    return ShipmentStatus.Planned;
                case "RELEASED":
                    return ShipmentStatus.Released;
                case "DELIVERED":
                    return ShipmentStatus.Delivered;
                case "CONFIGURATION_COMPLETE":
                    return ShipmentStatus.Configured;
                case "PARTIALLY_CONFIGURED":
                    return ShipmentStatus.PartiallyConfigured;
                case "PARTIALLY_DELIVERED":
                    return ShipmentStatus.PartiallyDelivered;
                case null:
                    return ShipmentStatus.Unknown;
            }
            throw new Exception("Cannot unmarshal type ShipmentStatus - " + value);
        }

        /// <summary>
        /// Inverse of ReadJson: each named value is written as the same string ReadJson accepts,
        /// and Unknown is written as JSON null.
        /// </summary>
        public override void WriteJson(JsonWriter writer, object untypedValue, JsonSerializer serializer)
        {
            if (untypedValue == null)
            {
                serializer.Serialize(writer, null);
                return;
            }
            var value = (ShipmentStatus)untypedValue;
            switch (value)
            {
                case ShipmentStatus.Unknown:
                    serializer.Serialize(writer, null);
                    return;
                case ShipmentStatus.Planned:
                    serializer.Serialize(writer, "PLANNED");
                    return;
                case ShipmentStatus.Released:
                    serializer.Serialize(writer, "RELEASED");
                    return;
                case ShipmentStatus.Delivered:
                    serializer.Serialize(writer, "DELIVERED");
                    return;
                case ShipmentStatus.Cancelled:
                    serializer.Serialize(writer, "CANCELLED");
                    return;
                case ShipmentStatus.Configured:
                    serializer.Serialize(writer, "CONFIGURATION_COMPLETE");
                    return;
                case ShipmentStatus.PartiallyConfigured:
                    serializer.Serialize(writer, "PARTIALLY_CONFIGURED");
                    return;
                case ShipmentStatus.PartiallyDelivered:
                    serializer.Serialize(writer, "PARTIALLY_DELIVERED");
                    return;
            }
            // Reached for a value outside the named cases, such as an integer cast to
            // ShipmentStatus.
            throw new Exception("Cannot marshal type ShipmentStatus - " + value);
        }

        /// <summary>
        /// Holds no state, so the one instance is shared through the Settings converter list.
        /// </summary>
        public static readonly ShipmentStatusConverter Singleton = new ShipmentStatusConverter();
    }

    public static class ShipmentInfoModelSerialize
    {
        /// <summary>
        /// Serializes with the same Settings as FromJson, so the enums and dates are written in the
        /// server's string forms.
        /// </summary>
        public static string ToJson(this ShipmentInfoModel self) => JsonConvert.SerializeObject(self, ShipmentInfoModelSerializeConverter.Settings);
    }

    static class ShipmentInfoModelSerializeConverter
    {
        /// <summary>
        /// MetadataPropertyHandling.Ignore stops keys like "$type" from being acted on;
        /// DateParseHandling.None keeps date-like strings unparsed unless the target property is a
        /// DateTime, where IsoDateTimeConverter reads them as UTC when they carry no offset.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters = {
                new IsoDateTimeConverter { DateTimeStyles = System.Globalization.DateTimeStyles.AssumeUniversal },
                LoggerTypeConverter.Singleton,
                ShipmentStatusConverter.Singleton,
                DeviceConfigurationStatusConverter.Singleton,
            },
        };
    }
}
