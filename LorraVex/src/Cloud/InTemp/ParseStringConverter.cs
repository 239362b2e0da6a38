/*
 * Lets long values travel as JSON strings: reading parses a string such as "1024" into 1024L and
 * throws when the text is not a valid long, and writing emits the number's ToString text.
 */
using System;
using Newtonsoft.Json;

namespace LorraVex.Cloud.InTemp
{
    internal class ParseStringConverter : JsonConverter
    {
        public override bool CanConvert(Type t) => t == typeof(long) || t == typeof(long?);

        public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
        {
            // A JSON null yields null, which suits long? targets.
            if (reader.TokenType == JsonToken.Null) return null;

            var value = serializer.Deserialize<string>(reader);
            // TryParse rejects empty text, decimals such as "1.5" and values beyond long's range,
            // and each of these throws below.
            if (long.TryParse(value, out var l))
            {
                return l;
            }
            throw new Exception("Cannot unmarshal type long");
        }

        public override void WriteJson(JsonWriter writer, object untypedValue, JsonSerializer serializer)
        {
            if (untypedValue == null)
            {
                serializer.Serialize(writer, null);
                return;
            }
            var value = (long)untypedValue;
            serializer.Serialize(writer, value.ToString());
        }

        public static readonly ParseStringConverter Singleton = new ParseStringConverter();
    }
}
