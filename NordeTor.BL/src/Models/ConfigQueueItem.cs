/*
 * Pairs a configuration post request with a model number and records when the pair was created, as
 * local DateTime.Now ticks, one tick being 100 nanoseconds. Because the time is local, it moves
 * with time zone and daylight-saving changes.
 */
using LorraVex.Cloud.Upload.Configuration;
using System;

namespace NordeTor.BL.Models
{
    public class ConfigQueueItem
    {
        public ConfigQueueItem(ConfigurationPostRequest configurationPostRequest, string modelNumber)
        {
            ConfigurationPostRequest = configurationPostRequest;
            ModelNumber = modelNumber;
            AddedTimeStampInTicks = DateTime.Now.Ticks;
        }

        public ConfigurationPostRequest ConfigurationPostRequest { get; }

        public long AddedTimeStampInTicks { get; }

        public string ModelNumber { get; set; }
    }
}
