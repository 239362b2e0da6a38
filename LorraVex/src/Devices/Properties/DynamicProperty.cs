using System;
using System.Collections.Generic;
using System.Dynamic;

namespace LorraVex.Devices.Properties
{
    /// <summary>
    /// A property value with named fields set at run time (a logging interval, a calibration and
    /// its buffers); used through <c>dynamic</c>. Field names are matched whatever their case
    /// (Interval and interval are one field); reading a field never set gives null.
    /// </summary>
    [Serializable]
    public class DynamicProperty : DynamicObject
    {
        private readonly Dictionary<string, object> _members = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public override bool TryGetMember(GetMemberBinder binder, out object result)
        {
            _members.TryGetValue(binder.Name, out result);
            return true;
        }

        public override bool TrySetMember(SetMemberBinder binder, object value)
        {
            _members[binder.Name] = value;
            return true;
        }

        public override IEnumerable<string> GetDynamicMemberNames()
        {
            return _members.Keys;
        }
    }

    /// <summary>
    /// Reads a value out of a device for a property that PropertyDictName maps through it.
    /// </summary>
    public interface IGetPropertyValue
    {
        object GetValue(Device device);
    }

    /// <summary>
    /// The parts of a sensor property that change while the logger runs, kept apart so that a
    /// change can be made and then applied or dropped.
    /// </summary>
    [Serializable]
    public class RealtimeProperties
    {
        public RealtimeProperties(string sensorName)
        {
            SensorName = new PropertyValue(TAG_TYPEID.TYPEIDString, sensorName);
        }

        public PropertyValue SensorName { get; set; }

        public RealtimeProperties Clone()
        {
            return new RealtimeProperties(SensorName?.AsString);
        }
    }
}
