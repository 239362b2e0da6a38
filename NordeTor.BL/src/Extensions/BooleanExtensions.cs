/*
 * Reads a bool from text: only a case-insensitive "true" gives true, while null and any other text
 * give false.
 */
using System;

namespace NordeTor.BL.Extensions
{
    public static class BooleanExtensions
    {
        public static bool BoolValue(this string str)
        {
            if (str == null)
                return false;
            return string.Equals(str.ToLower(), "true");
        }

        public static bool BoolValue(this object obj)
        {
            if (obj == null)
                return false;

            // Objects are compared through their ToString text, so a boxed true prints "True",
            // which then matches.
            return obj.ToString().BoolValue();
        }
    }
}
