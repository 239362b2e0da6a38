/*
 * Two Newtonsoft.Json converters map enum values to and from fixed upper-case JSON strings, one
 * for SeenIncrementAction and one for ConnectionAction. Each reads a string token and switches to
 * the matching enum member, and writes the reverse mapping. A JSON null or null value passes
 * through as null, and any unlisted string or value throws. Each class exposes a shared static
 * Singleton instance.
 */
namespace LorraVex.Cloud.InTemp
{
	using System;
	using Newtonsoft.Json;

	internal class SeenIncrementActionConverter : JsonConverter
	{
		/// <summary>
		/// Matches only the exact enum type, so a nullable form of it does not pass this check.
		/// </summary>
		public override bool CanConvert(Type t) => t == typeof(SeenIncrementAction);

		public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
		{
			// A JSON null returns null before the string read, so only non-null tokens reach the
			// switch.
			if (reader.TokenType == JsonToken.Null) return null;
			// String comparison is case-sensitive, so "day" or "Day" falls through to the
			// exception.
			var value = serializer.Deserialize<string>(reader);
			switch (value)
			{
				case "DAY":
					return SeenIncrementAction.Day;
				case "WEEK":
					return SeenIncrementAction.Week;
				case "MONTH":
					return SeenIncrementAction.Month;
				case "TWELVEHOUR":
					return SeenIncrementAction.TwelveHour;
				case "HOUR":
					return SeenIncrementAction.Hour;
			}
			throw new Exception("Cannot unmarshal type AlarmTripAction");
		}

		public override void WriteJson(JsonWriter writer, object untypedValue, JsonSerializer serializer)
		{
			// A null value is written as JSON null, mirroring the null check in ReadJson.
			if (untypedValue == null)
			{
				serializer.Serialize(writer, null);
				return;
			}
			var value = (SeenIncrementAction)untypedValue;
			switch (value)
			{
				case SeenIncrementAction.Day:
					serializer.Serialize(writer, "DAY");
					return;
				case SeenIncrementAction.Week:
					serializer.Serialize(writer, "WEEK");
					return;
				case SeenIncrementAction.Month:
					serializer.Serialize(writer, "MONTH");
					return;
				case SeenIncrementAction.TwelveHour:
					serializer.Serialize(writer, "TWELVEHOUR");
					return;
				case SeenIncrementAction.Hour:
					serializer.Serialize(writer, "HOUR");
					return;
			}
			// Reached for any value outside the listed members, such as an integer cast to the
			// enum.
			throw new Exception("Cannot marshal type AlarmTripAction");
		}

		/// <summary>
		/// The converter holds no state, so one shared instance can serve every serializer.
		/// </summary>
		public static readonly SeenIncrementActionConverter Singleton = new SeenIncrementActionConverter();
	}

	internal class ConnectionActionConverter : JsonConverter
	{
		public override bool CanConvert(Type t) => t == typeof(ConnectionAction);

		public override object ReadJson(JsonReader reader, Type t, object existingValue, JsonSerializer serializer)
		{
			if (reader.TokenType == JsonToken.Null) return null;
			// The same case-sensitive exact match applies here, so "stop" throws rather than
			// mapping to Stop.
			var value = serializer.Deserialize<string>(reader);
			switch (value)
			{
				case "RESTART":
					return ConnectionAction.Restart;
				case "STOP":
					return ConnectionAction.Stop;
				case "CONTINUE":
					return ConnectionAction.Continue;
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
			var value = (ConnectionAction)untypedValue;
			switch (value)
			{
				case ConnectionAction.Restart:
					serializer.Serialize(writer, "RESTART");
					return;
				case ConnectionAction.Stop:
					serializer.Serialize(writer, "STOP");
					return;
				case ConnectionAction.Continue:
					serializer.Serialize(writer, "CONTINUE");
					return;
			}
			throw new Exception("Cannot marshal type AlarmTripAction");
		}

		public static readonly ConnectionActionConverter Singleton = new ConnectionActionConverter();
	}
}
