/*
 * A filter made of an id, a display name and a device predicate; JsonIgnore keeps the predicate
 * out of Newtonsoft JSON.
 */
using Newtonsoft.Json;
using NordeTor.BL.Interfaces;
using System;

namespace NordeTor.BL.Models
{
    public class Filter : IFilerCriteria
    {
        public int Id { get; set; }
        public string DisplayName { get; set; }

        [JsonIgnore]
        public Func<IDeviceInfo, bool> Predicate { get; set; }
    }
}
