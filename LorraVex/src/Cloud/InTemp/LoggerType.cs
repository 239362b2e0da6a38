/*
 * Lists the logger models that the cloud data can name, plus a Json.NET converter that maps each
 * one to the JSON string equal to its member name. Reading accepts exactly the ten model strings
 * and throws on anything else; writing emits the same strings and writes Unknown as JSON null, so
 * an Unknown that is written out reads back as null rather than Unknown. The shared Singleton
 * instance lets one converter serve all serializer settings.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace LorraVex.Cloud.InTemp
{
    public enum LoggerType
    {
        [EnumMember(Value = "CX402")]
        CX402,

        [EnumMember(Value = "CX403")]
        CX403,

        [EnumMember(Value = "CX405")]
        CX405,

        [EnumMember(Value = "CX450")]
        CX450,

        [EnumMember(Value = "CX502")]
        CX502,

        [EnumMember(Value = "CX503")]
        CX503,

        [EnumMember(Value = "CX602")]
        CX602,

        [EnumMember(Value = "CX603")]
        CX603,

        [EnumMember(Value = "CX702")]
        CX702,

        [EnumMember(Value = "CX703")]
        CX703,

        /// <summary>
        /// Has no JSON string of its own and is written as null.
        /// </summary>
        Unknown
    }

    internal class LoggerTypeConverter : JsonConverter
    {
        /// <summary>
        /// Also covers LoggerType?, so nullable properties use this mapping too.
        /// </summary>
        public override bool CanConvert(Type t) => t == typeof(LoggerType) || t == typeof(LoggerType?);

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            // A JSON null token returns null before any string is read.
            if (reader.TokenType == JsonToken.Null) return null;

            // The token is read as a string and compared exactly, so "cx402" or "CX400" is
            // rejected.
            var value = serializer.Deserialize<string>(reader);
            switch (value)
            {
                case "CX402":
                    return LoggerType.CX402;
                case "CX403":
                    return LoggerType.CX403;
                case "CX405":
                    return LoggerType.CX405;
                case "CX450":
                    return LoggerType.CX450;
                case "CX502":
                    return LoggerType.CX502;
                case "CX503":
                    return LoggerType.CX503;
                case "CX602":
                    return LoggerType.CX602;
                case "CX603":
                    return LoggerType.CX603;
                case "CX702":
                    return LoggerType.CX702;
                case "CX703":
                    return LoggerType.CX703;
                case null:
                    return LoggerType.Unknown;
            }
            // Any string outside the ten listed models ends here, and the exception propagates out
            // of the deserialize call.
            throw new Exception("Cannot unmarshal type LoggerFamily");
        }

        public override void WriteJson(JsonWriter writer, object untypedValue, JsonSerializer serializer)
        {
            // A null from a nullable LoggerType? property is written as JSON null.
            if (untypedValue == null)
            {
                serializer.Serialize(writer, null);
                return;
            }
            var value = (LoggerType)untypedValue;
            switch (value)
            {
                case LoggerType.Unknown:
                    serializer.Serialize(writer, null);
                    break;
                case LoggerType.CX402:
                    serializer.Serialize(writer, "CX402");
                    break;
                case LoggerType.CX403:
                    serializer.Serialize(writer, "CX403");
                    break;
                case LoggerType.CX405:
                    serializer.Serialize(writer, "CX405");
                    break;
                case LoggerType.CX450:
                    serializer.Serialize(writer, "CX450");
                    break;
                case LoggerType.CX502:
                    serializer.Serialize(writer, "CX502");
                    break;
                case LoggerType.CX503:
                    serializer.Serialize(writer, "CX503");
                    break;
                case LoggerType.CX602:
                    serializer.Serialize(writer, "CX602");
                    break;
                case LoggerType.CX603:
                    serializer.Serialize(writer, "CX603");
                    break;
                case LoggerType.CX702:
                    serializer.Serialize(writer, "CX702");
                    break;
                case LoggerType.CX703:
                    serializer.Serialize(writer, "CX703");
                    break;
                // Only a cast integer outside the declared members, for example (LoggerType)99,
                // reaches this branch.
                default:
                    throw new Exception("Cannot marshal type LoggerFamily");
            }
        }

        public static readonly LoggerTypeConverter Singleton = new LoggerTypeConverter();
    }
}
