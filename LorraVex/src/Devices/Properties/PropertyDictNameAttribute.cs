/*
 * Tags model properties with the dictionary key or value-provider type the conversion service
 * uses.
 */
using System;

namespace LorraVex.Devices.Properties
{
    public class PropertyDictNameAttribute : Attribute
    {
        public string PropertyName { get; set; }

        public Type GetPropertyValue { get; set; }

        public bool IsDifferentBehaviour { get; set; } = false;
    }
}
