/*
 * Describes the options attached to a property entry: a type, display text, name, value and unit,
 * with a range variant that adds Low and High bounds and a multiple-choice variant that holds a
 * nested option list. The properties are set only in the constructors, which are internal.
 */
using System.Collections.Generic;

namespace LorraVex.Devices.Properties
{
    public class PropertyOption
    {
        public OptionType OptionType { get; private set; }

        public string Name { get; private set; }

        public OptionUnit OptionUnit { get; private set; }

        public string Text { get; private set; }

        public string Value { get; private set; }

        /// <summary>
        /// The name and value default to empty strings and the unit defaults to Nil.
        /// </summary>
        internal PropertyOption(OptionType type, string text, string name = "", string value = "", OptionUnit unit = OptionUnit.Nil)
        {
            OptionType = type;
            Text = text;
            Name = name;
            OptionUnit = unit;
            Value = value;

        }

        #region Clone

        /// <summary>
        /// This builds a new base PropertyOption from the five base fields.
        /// </summary>
        public PropertyOption Clone()
        {
            return new PropertyOption(this.OptionType, Text, Name, Value, OptionUnit);
        }

        #endregion

    }

    public class RangePropertyOptions : PropertyOption
    {
        public long Low { get; private set; }
        public long High { get; private set; }

        /// <summary>
        /// Low and High are stored as given, with no check on their order.
        /// </summary>
        internal RangePropertyOptions(OptionType type, string text, long low, long high, string name = "", string value = "", OptionUnit unit = OptionUnit.Nil) : base(type, text, name, value, unit)
        {
            Low = low;
            High = high;
        }
    }

    public class MultipleChoicePropertyOptions : PropertyOption
    {
        public List<PropertyOption> Options { get; private set; }

        /// <summary>
        /// The nested list is kept by reference, not copied.
        /// </summary>
        internal MultipleChoicePropertyOptions(OptionType type, string text, List<PropertyOption> options, string name = "", string value = "", OptionUnit unit = OptionUnit.Nil) : base(type, text, name, value, unit)
        {
            Options = options;
        }
    }
}
