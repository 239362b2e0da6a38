using Newtonsoft.Json;

namespace LorraVex.Cloud
{
    /// <summary>
    /// One trip information field sent with an uploaded readout ("tripInfoList").
    /// </summary>
    public class TripInfo
    {
        [JsonProperty("fieldId")]
        public long FieldId { get; set; }

        [JsonProperty("fieldNum")]
        public long FieldNum { get; set; }

        [JsonProperty("fieldValueString")]
        public string FieldValueString { get; set; }

        [JsonProperty("fieldValueTime")]
        public long? FieldValueTime { get; set; }
    }
}
