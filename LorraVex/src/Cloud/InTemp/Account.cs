/*
 * Maps the JSON of a cloud account response onto plain classes. An Account holds roles with
 * privileges, device config profiles with per-measurement alarm settings, gateway profiles with
 * per-family settings, and trip info fields with value lists. Newtonsoft.Json binds each property
 * to the camelCase key named in its JsonProperty attribute. Enum-valued fields are turned to and
 * from fixed wire strings by small JsonConverter classes, and each converter exposes one shared
 * Singleton instance. AuthenticationResponseModelConverter.Settings gathers those converters
 * together with date and metadata options. ToJson serializes with the same settings, so it writes
 * the spellings the readers accept.
 */
using System;
using System.Collections.Generic;

using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace LorraVex.Cloud.InTemp
{
    /// <summary>
    /// Root account record. With default Json.NET handling, any array whose key is missing from the
    /// JSON stays null, so code that walks Roles or ConfigProfiles has to check for null first.
    /// </summary>
    public class Account
    {
        [JsonProperty("accountID")]
        public long AccountId { get; set; }

        [JsonProperty("accountIsActive")]
        public bool AccountIsActive { get; set; }

        [JsonProperty("accountName")]
        public string AccountName { get; set; }

        [JsonProperty("userIsActive")]
        public bool UserIsActive { get; set; }

        /// <summary>
        /// Read as a 64-bit number. InTempAccount keeps its PassKey as int, so copying this value
        /// across needs an explicit narrowing cast.
        /// </summary>
        [JsonProperty("passkey")]
        public long Passkey { get; set; }

        /// <summary>
        /// Each role carries its own privileges, and a role has two active flags: one for the role
        /// itself and one for this user's membership in it.
        /// </summary>
        [JsonProperty("roles")]
        public Role[] Roles { get; set; }

        [JsonProperty("configProfiles")]
        public ConfigProfile[] ConfigProfiles { get; set; }

        [JsonProperty("tripInfoFields")]
        public TripInfoField[] TripInfoFields { get; set; }

        /// <summary>
        /// Separate from ConfigProfiles: these profiles keep their settings per device family in
        /// nested ConfigFamilyProfile entries rather than on the profile itself.
        /// </summary>
        [JsonProperty("gatewayConfigProfiles")]
        public GatewayConfigProfile[] GatewayConfigProfiles { get; set; }
    }

    /// <summary>
    /// Gateway profile whose settings are split by device family in ConfigFamilyProfiles. This
    /// outer level holds only identity, name and an active flag.
    /// </summary>
    public class GatewayConfigProfile
    {
        [JsonProperty("configProfileId")]
        public long ConfigProfileId { get; set; }

        [JsonProperty("isActive")]
        public bool IsActive { get; set; }

        [JsonProperty("configName")]
        public string ConfigName { get; set; }

        [JsonProperty("configFamilyProfiles")]
        public ConfigFamilyProfile[] ConfigFamilyProfiles { get; set; }
    }

    public class TripInfoField
    {
        [JsonProperty("fieldID")]
        public long FieldId { get; set; }

        [JsonProperty("isActive")]
        public bool IsActive { get; set; }

        [JsonProperty("isRequired")]
        public bool IsRequired { get; set; }

        /// <summary>
        /// Kept as a plain string rather than the DeviceFamily enum, so DeviceFamilyConverter is
        /// not applied here and an unrecognized family name deserializes without error.
        /// </summary>
        [JsonProperty("deviceFamily")]
        public string DeviceFamily { get; set; }

        [JsonProperty("fieldName")]
        public string FieldName { get; set; }

        [JsonProperty("fieldNum")]
        public long FieldNum { get; set; }

        [JsonProperty("valueType")]
        public string ValueType { get; set; }

        /// <summary>
        /// Non-nullable, so it reads as 0 when the key is absent.
        /// </summary>
        [JsonProperty("stringValueMaxLength")]
        public long StringValueMaxLength { get; set; }

        /// <summary>
        /// Resolves to the List class declared below, not System.Collections.Generic.List&lt;T&gt;,
        /// because the generic type cannot be named without a type argument.
        /// </summary>
        [JsonProperty("list")]
        public List List { get; set; }

        /// <summary>
        /// Also plain strings, so the list can hold any family names the JSON sends without going
        /// through the enum converter.
        /// </summary>
        [JsonProperty("deviceFamilies")]
        public string[] DeviceFamilies { get; set; }
    }

    /// <summary>
    /// Named set of selectable values for a trip info field. Each entry keeps its own active flag
    /// alongside the list's flag.
    /// </summary>
    public class List
    {
        [JsonProperty("listID")]
        public long ListId { get; set; }

        [JsonProperty("isActive")]
        public bool IsActive { get; set; }

        [JsonProperty("listName")]
        public string ListName { get; set; }

        [JsonProperty("listValues")]
        public ListValue[] ListValues { get; set; }
    }

    public class ListValue
    {
        [JsonProperty("valueID")]
        public long ValueId { get; set; }

        [JsonProperty("isActive")]
        public bool IsActive { get; set; }

        [JsonProperty("value")]
        public string Value { get; set; }
    }

    /// <summary>
    /// Per-family settings inside a gateway profile. DeviceFamily goes through
    /// DeviceFamilyConverter, so a family string outside the six it knows throws during
    /// deserialization. ConnectionAction and SeenIncrement use the converters of the same names
    /// registered in Settings.
    /// </summary>
    public class ConfigFamilyProfile
    {
        [JsonProperty("configFamilyProfileId")]
        public long ConfigFamilyProfileId { get; set; }

        [JsonProperty("isActive")]
        public bool IsActive { get; set; }

        /// <summary>
        /// Typed as the enum, unlike TripInfoField.DeviceFamily, so only the exact strings
        /// DeviceFamilyConverter recognizes are accepted.
        /// </summary>
        [JsonProperty("deviceFamily")]
        public DeviceFamily DeviceFamily { get; set; }

        [JsonProperty("connectionAction")]
        public ConnectionAction ConnectionAction { get; set; }

        [JsonProperty("seenIncrement")]
        public SeenIncrementAction SeenIncrement { get; set; }

        [JsonProperty("immediateSensorAlarm")]
        public bool ImmediateSensorAlarm { get; set; }

        [JsonProperty("immediateNotSeen")]
        public bool ImmediateNotSeen { get; set; }

        [JsonProperty("immediateStopped")]
        public bool ImmediateStopped { get; set; }

        [JsonProperty("immediateLowBatteryAlarm")]
        public bool ImmediateLowBatteryAlarm { get; set; }
    }

    /// <summary>
    /// Logger configuration profile. Nullable numbers and trip actions read as null when their key
    /// is absent or the JSON holds null. Non-nullable numbers and flags fall back to 0 or false.
    /// </summary>
    public class ConfigProfile
    {
        [JsonProperty("configProfileId")]
        public long ConfigProfileId { get; set; }

        [JsonProperty("isActive")]
        public bool IsActive { get; set; }

        [JsonProperty("configName")]
        public string ConfigName { get; set; }

        /// <summary>
        /// Converted by DeviceFamilyConverter; for example "CX500" becomes DeviceFamily.CX500.
        /// </summary>
        [JsonProperty("deviceFamily")]
        public DeviceFamily DeviceFamily { get; set; }

        /// <summary>
        /// Null when no delay is given. The JSON value is taken as a count of seconds.
        /// </summary>
        [JsonProperty("delayStartSeconds")]
        public long? DelayStartSeconds { get; set; }

        [JsonProperty("highAlarmLimitSI")]
        public double? HighAlarmLimitSi { get; set; }

        [JsonProperty("lowAlarmLimitSI")]
        public double? LowAlarmLimitSi { get; set; }

        [JsonProperty("isAudibleAlarmEnabled")]
        public bool IsAudibleAlarmEnabled { get; set; }

        /// <summary>
        /// The initializer equals the bool default, so the value stays false whenever the key is
        /// absent.
        /// </summary>
        [JsonProperty("isLowBatteryAudibleAlarmEnabled")]
        public bool IsLowBatteryAudibleAlarmEnabled { get; set; } = false;

        [JsonProperty("isUserDefinedConfig")]
        public bool IsUserDefinedConfig { get; set; }

        [JsonProperty("loggingIntervalSeconds")]
        public long LoggingIntervalSeconds { get; set; }

        /// <summary>
        /// The profile carries both a single sample count and separate high and low counts. Each of
        /// them may be null on its own.
        /// </summary>
        [JsonProperty("numSamplesBeforeAlarmTrip")]
        public long? NumSamplesBeforeAlarmTrip { get; set; }

        [JsonProperty("numSamplesBeforeHighAlarmTrip")]
        public long? NumSamplesBeforeHighAlarmTrip { get; set; }

        [JsonProperty("numSamplesBeforeLowAlarmTrip")]
        public long? NumSamplesBeforeLowAlarmTrip { get; set; }

        [JsonProperty("isStopWithButton")]
        public bool IsStopWithButton { get; set; }

        /// <summary>
        /// Nullable, so AlarmTripActionConverter's null branch yields null for a JSON null instead
        /// of throwing.
        /// </summary>
        [JsonProperty("alarmHighTripAction")]
        public AlarmTripAction? AlarmHighTripAction { get; set; }

        [JsonProperty("alarmLowTripAction")]
        public AlarmTripAction? AlarmLowTripAction { get; set; }

        [JsonProperty("alarmTripAction")]
        public AlarmTripAction? AlarmTripAction { get; set; }

        /// <summary>
        /// Read through StartLoggingOptionConverter; for example "ON_INTERVAL" becomes
        /// StartLoggingOption.OnInterval.
        /// </summary>
        [JsonProperty("startLoggingOption")]
        public StartLoggingOption StartLoggingOption { get; set; }

        /// <summary>
        /// Sent over the wire as the strings "0", "1" or "2" by DailyChecksActionConverter, not as
        /// the bare number that default enum handling would write.
        /// </summary>
        [JsonProperty("numDailyChecks")]
        public DailyChecksAction NumDailyChecks {get; set; }

        [JsonProperty("includeLocationInEvents")]
        public bool IncludeLocationInEvents { get; set; }

        /// <summary>
        /// Per-measurement alarm settings. Each entry repeats the alarm-limit shape of the profile
        /// for one MeasurementType.
        /// </summary>
        [JsonProperty("deviceAlarmConfigs")]
        public DeviceAlarmConfig[] DeviceAlarmConfigs { get; set; }
    }

    /// <summary>
    /// Alarm limits and trip rules for one measurement type. MeasurementTypeConverter decodes the
    /// type, so a measurement name it does not know fails the whole read.
    /// </summary>
    public class DeviceAlarmConfig
    {
        [JsonProperty("isActive")]
        public bool IsActive { get; set; }

        [JsonProperty("measurementType")]
        public MeasurementType MeasurementType { get; set; }

        [JsonProperty("highAlarmLimitSI")]
        public double? HighAlarmLimitSi { get; set; }

        [JsonProperty("lowAlarmLimitSI")]
        public double? LowAlarmLimitSi { get; set; }

        [JsonProperty("isAudibleAlarmEnabled")]
        public bool IsAudibleAlarmEnabled { get; set; }

        [JsonProperty("numSamplesBeforeAlarmTrip")]
        public long? NumSamplesBeforeAlarmTrip { get; set; }

        [JsonProperty("numSamplesBeforeHighAlarmTrip")]
        public long? NumSamplesBeforeHighAlarmTrip { get; set; }

        [JsonProperty("numSamplesBeforeLowAlarmTrip")]
        public long? NumSamplesBeforeLowAlarmTrip { get; set; }

        [JsonProperty("alarmHighTripAction")]
        public AlarmTripAction? AlarmHighTripAction { get; set; }

        [JsonProperty("alarmLowTripAction")]
        public AlarmTripAction? AlarmLowTripAction { get; set; }

        [JsonProperty("alarmTripAction")]
        public AlarmTripAction? AlarmTripAction { get; set; }
    }

    /// <summary>
    /// Role granted to the account's user. Its privileges are listed inline rather than referenced
    /// by id.
    /// </summary>
    public class Role
    {
        [JsonProperty("roleID")]
        public long RoleId { get; set; }

        [JsonProperty("roleIsActive")]
        public bool RoleIsActive { get; set; }

        [JsonProperty("userRoleIsActive")]
        public bool UserRoleIsActive { get; set; }

        [JsonProperty("roleName")]
        public string RoleName { get; set; }

        [JsonProperty("privileges")]
        public Privilege[] Privileges { get; set; }
    }

    /// <summary>
    /// One privilege within a role. PrivilegeKey is a free string, so the JSON decides which keys
    /// appear.
    /// </summary>
    public class Privilege
    {
        [JsonProperty("privilegeID")]
        public long PrivilegeId { get; set; }

        [JsonProperty("privilegeIsActive")]
        public bool PrivilegeIsActive { get; set; }

        [JsonProperty("rolePrivilegeIsActive")]
        public bool RolePrivilegeIsActive { get; set; }

        [JsonProperty("privilegeKey")]
        public string PrivilegeKey { get; set; }

        [JsonProperty("privilegeDescription")]
        public string PrivilegeDescription { get; set; }
    }

    /// <summary>
    /// Extension method that serializes an AuthenticationResponseModel with the shared Settings, so
    /// the enum converters write the same strings they read.
    /// </summary>
    public static class Serialize
    {
        public static string ToJson(this AuthenticationResponseModel self) => JsonConvert.SerializeObject(self, AuthenticationResponseModelConverter.Settings);
    }

    internal static class AuthenticationResponseModelConverter
    {
        /// <summary>
        /// MetadataPropertyHandling.Ignore reads keys such as $type or $id as ordinary properties.
        /// DateParseHandling.None keeps date-looking strings as strings while tokens are read. The
        /// IsoDateTimeConverter uses AssumeUniversal, so a timestamp with no offset is taken as
        /// UTC. Each converter in the list serves both its enum and that enum's nullable form.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters =
            {
                DailyChecksActionConverter.Singleton,
                AlarmTripActionConverter.Singleton,
                MeasurementTypeConverter.Singleton,
                DeviceFamilyConverter.Singleton,
                StartLoggingOptionConverter.Singleton,
                ConnectionActionConverter.Singleton,
                SeenIncrementActionConverter.Singleton,
                new IsoDateTimeConverter { DateTimeStyles = DateTimeStyles.AssumeUniversal },
            },
        };
    }

    /// <summary>
    /// Maps DailyChecksAction to the digit strings "0", "1" and "2". The mapping is exact in both
    /// directions.
    /// </summary>
    internal class DailyChecksActionConverter : JsonConverter
    {
        /// <summary>
        /// Also claims the nullable type, so properties declared as DailyChecksAction? go through
        /// this converter and can hold null.
        /// </summary>
        public override bool CanConvert(Type t) => t == typeof(DailyChecksAction) || t == typeof(DailyChecksAction?);

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            // A JSON null returns null before the switch runs, so null never reaches the string
            // match.
            if (reader.TokenType == JsonToken.Null) return null;
            // The token is read as a string and matched exactly. For example "1" gives OnceDaily,
            // while " 1" matches no case.
            var value = serializer.Deserialize<string>(reader);
            switch (value)
            {
                case "0":
                    return DailyChecksAction.Never;
                case "1":
                    return DailyChecksAction.OnceDaily;
                case "2":
                    return DailyChecksAction.TwiceDaily;
            }
            // Any string outside the three cases, such as "3", ends the deserialization with an
            // exception.
            throw new Exception("Cannot unmarshal type AlarmTripAction");
        }

        public override void WriteJson(JsonWriter writer, object untypedValue, JsonSerializer serializer)
        {
            // A null value is written as JSON null, which mirrors the read side.
            if (untypedValue == null)
            {
                serializer.Serialize(writer, null);
                return;
            }
            var value = (DailyChecksAction)untypedValue;
            switch (value)
            {
                case DailyChecksAction.Never:
                    serializer.Serialize(writer, "0");
                    return;
                case DailyChecksAction.OnceDaily:
                    serializer.Serialize(writer, "1");
                    return;
                case DailyChecksAction.TwiceDaily:
                    serializer.Serialize(writer, "2");
                    return;
            }
            // An enum value outside the three named members, such as (DailyChecksAction)5, falls
            // past the switch and throws.
            throw new Exception("Cannot marshal type AlarmTripAction");
        }

        /// <summary>
        /// One shared, stateless instance, which is the one registered in Settings.
        /// </summary>
        public static readonly DailyChecksActionConverter Singleton = new DailyChecksActionConverter();
    }

    /// <summary>
    /// Maps AlarmTripAction to the upper-case strings "CONSECUTIVE" and "CUMULATIVE".
    /// </summary>
    internal class AlarmTripActionConverter : JsonConverter
    {
        public override bool CanConvert(Type t) => t == typeof(AlarmTripAction) || t == typeof(AlarmTripAction?);

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null) return null;
            var value = serializer.Deserialize<string>(reader);
            // Matching is case-sensitive, so "consecutive" or "Cumulative" reach the throw below.
            switch (value)
            {
                case "CONSECUTIVE":
                    return AlarmTripAction.Consecutive;
                case "CUMULATIVE":
                    return AlarmTripAction.Cumulative;
            }
            throw new Exception("Cannot unmarshal type AlarmTripAction");
        }

        public override void WriteJson(JsonWriter writer, object untypedValue, JsonSerializer serializer)
        {
            if (untypedValue == null)
            {
                serializer.Serialize(writer, null);
                return;
            }
            // A value that is not one of the two named members falls through to the exception.
            var value = (AlarmTripAction)untypedValue;
            switch (value)
            {
                case AlarmTripAction.Consecutive:
                    serializer.Serialize(writer, "CONSECUTIVE");
                    return;
                case AlarmTripAction.Cumulative:
                    serializer.Serialize(writer, "CUMULATIVE");
                    return;
            }
            throw new Exception("Cannot marshal type AlarmTripAction");
        }

        public static readonly AlarmTripActionConverter Singleton = new AlarmTripActionConverter();
    }

    /// <summary>
    /// Maps MeasurementType to mixed-case names ("Temperature", "RH", "Battery"). These differ from
    /// the upper-case style of the other converters, so the spelling here has to match the wire
    /// exactly.
    /// </summary>
    internal class MeasurementTypeConverter : JsonConverter
    {
        public override bool CanConvert(Type t) => t == typeof(MeasurementType) || t == typeof(MeasurementType?);

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null) return null;
            var value = serializer.Deserialize<string>(reader);
            // Exact match only: "temperature" or "RH " throws instead of mapping.
            switch (value)
            {
                case "Temperature":
                    return MeasurementType.Temperature;
                case "RH":
                    return MeasurementType.RH;
                case "Battery":
                    return MeasurementType.Battery;
            }
            throw new Exception("Cannot unmarshal type MeasurementType");
        }

        public override void WriteJson(JsonWriter writer, object untypedValue, JsonSerializer serializer)
        {
            if (untypedValue == null)
            {
                serializer.Serialize(writer, null);
                return;
            }
            var value = (MeasurementType)untypedValue;
            // Writes the same three strings that ReadJson accepts, so a round trip gives back the
            // original value.
            switch (value)
            {
                case MeasurementType.Temperature:
                    serializer.Serialize(writer, "Temperature");
                    return;
                case MeasurementType.RH:
                    serializer.Serialize(writer, "RH");
                    return;
                case MeasurementType.Battery:
                    serializer.Serialize(writer, "Battery");
                    return;
            }
            throw new Exception("Cannot marshal type MeasurementType");
        }

        public static readonly MeasurementTypeConverter Singleton = new MeasurementTypeConverter();
    }

    /// <summary>
    /// Maps DeviceFamily to model strings that share their spelling with the enum member names.
    /// </summary>
    internal class DeviceFamilyConverter : JsonConverter
    {
        public override bool CanConvert(Type t) => t == typeof(DeviceFamily) || t == typeof(DeviceFamily?);

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null) return null;
            var value = serializer.Deserialize<string>(reader);
            // Only the six listed families are accepted; for example "CX800" reaches the
            // exception.
            switch (value)
            {
                case "CX400":
                    return DeviceFamily.CX400;
                case "CX450":
                    return DeviceFamily.CX450;
                case "CX500":
                    return DeviceFamily.CX500;
                case "CX600":
                    return DeviceFamily.CX600;
                case "CX700":
                    return DeviceFamily.CX700;
                case "MX400":
                    return DeviceFamily.MX400;
            }
            throw new Exception("Cannot unmarshal type DeviceFamily");
        }

        public override void WriteJson(JsonWriter writer, object untypedValue, JsonSerializer serializer)
        {
            if (untypedValue == null)
            {
                serializer.Serialize(writer, null);
                return;
            }
            var value = (DeviceFamily)untypedValue;
            // An enum value added later without a case here would throw on write, even though
            // reading stays unaffected until a matching string is added.
            switch (value)
            {
                case DeviceFamily.CX400:
                    serializer.Serialize(writer, "CX400");
                    return;
                case DeviceFamily.CX450:
                    serializer.Serialize(writer, "CX450");
                    return;
                case DeviceFamily.CX500:
                    serializer.Serialize(writer, "CX500");
                    return;
                case DeviceFamily.CX600:
                    serializer.Serialize(writer, "CX600");
                    return;
                case DeviceFamily.CX700:
                    serializer.Serialize(writer, "CX700");
                    return;
                case DeviceFamily.MX400:
                    serializer.Serialize(writer, "MX400");
                    return;
            }
            throw new Exception("Cannot marshal type DeviceFamily");
        }

        public static readonly DeviceFamilyConverter Singleton = new DeviceFamilyConverter();
    }

    /// <summary>
    /// Maps StartLoggingOption between upper snake-case wire strings and PascalCase members, for
    /// example "ON_BUTTON_PUSH_DELAY" to OnButtonPushDelay.
    /// </summary>
    internal class StartLoggingOptionConverter : JsonConverter
    {
        public override bool CanConvert(Type t) => t == typeof(StartLoggingOption) || t == typeof(StartLoggingOption?);

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null) return null;
            var value = serializer.Deserialize<string>(reader);
            // Six exact strings are recognized. Any other spelling, including a change of case,
            // throws.
            switch (value)
            {
                case "AFTER_ELAPSED_TIME":
                    return StartLoggingOption.AfterElapsedTime;
                case "BUTTON_PUSH":
                    return StartLoggingOption.ButtonPush;
                case "NOW":
                    return StartLoggingOption.Now;
                case "ON_INTERVAL":
                    return StartLoggingOption.OnInterval;
                case "ON_DATE_TIME":
                    return StartLoggingOption.OnDateTime;
                case "ON_BUTTON_PUSH_DELAY":
                    return StartLoggingOption.OnButtonPushDelay;
            }
            throw new Exception("Cannot unmarshal type StartLoggingOption");
        }

        public override void WriteJson(JsonWriter writer, object untypedValue, JsonSerializer serializer)
        {
            if (untypedValue == null)
            {
                serializer.Serialize(writer, null);
                return;
            }
            var value = (StartLoggingOption)untypedValue;
            // Mirrors the read table one to one, so a value written here reads back as the same
            // member.
            switch (value)
            {
                case StartLoggingOption.AfterElapsedTime:
                    serializer.Serialize(writer, "AFTER_ELAPSED_TIME");
                    return;
                case StartLoggingOption.ButtonPush:
                    serializer.Serialize(writer, "BUTTON_PUSH");
                    return;
                case StartLoggingOption.Now:
                    serializer.Serialize(writer, "NOW");
                    return;
                case StartLoggingOption.OnInterval:
                    serializer.Serialize(writer, "ON_INTERVAL");
                    return;
                case StartLoggingOption.OnDateTime:
                    serializer.Serialize(writer, "ON_DATE_TIME");
                    return;
                case StartLoggingOption.OnButtonPushDelay:
                    serializer.Serialize(writer, "ON_BUTTON_PUSH_DELAY");
                    return;
            }
            throw new Exception("Cannot marshal type StartLoggingOption");
        }

        /// <summary>
        /// Shared instance registered in Settings alongside the other converters.
        /// </summary>
        public static readonly StartLoggingOptionConverter Singleton = new StartLoggingOptionConverter();
    }
}
