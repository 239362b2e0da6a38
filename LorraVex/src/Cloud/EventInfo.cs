using System.Collections.Generic;
using Newtonsoft.Json;

namespace LorraVex.Cloud
{
    /// <summary>
    /// One event sent with an uploaded readout ("eventList"), in the form the upload services
    /// write: code, subcode, time, value and location.
    /// </summary>
    public class EventInfo
    {
        [JsonProperty("eventCode")]
        public int EventCode { get; set; }

        [JsonProperty("eventSubcode")]
        public int EventSubcode { get; set; }

        [JsonProperty("time")]
        public long Time { get; set; }

        [JsonProperty("eventValue")]
        public double? EventValue { get; set; }

        [JsonProperty("eventValueString")]
        public string EventValueString { get; set; }

        [JsonProperty("location")]
        public Dictionary<string, double> Location { get; set; }
    }
}
