// Stand-in for GaltaVia.FrameUtil.StrUtil of the frame shell.
using System;
using System.Globalization;
using System.Security;
namespace GaltaVia.FrameUtil
{
    /// <summary>String comparisons and escaping used throughout the shell.</summary>
    public static class StrUtil
    {
        /// <summary>
        /// Null and empty count as the same value.
        /// </summary>
        public static bool ValueEquals(string value1, string value2)
        {
            return string.Equals(value1 ?? string.Empty, value2 ?? string.Empty, StringComparison.Ordinal);
        }

        /// <summary>
        /// Two numbers compare by value ("007" equals "7"); anything else compares as text.
        /// </summary>
        public static bool ValueNumberEquals(string value1, string value2)
        {
            long number1;
            long number2;
            if (long.TryParse(value1, NumberStyles.Integer, CultureInfo.InvariantCulture, out number1)
                && long.TryParse(value2, NumberStyles.Integer, CultureInfo.InvariantCulture, out number2))
            {
                return number1 == number2;
            }
            return ValueEquals(value1, value2);
        }

        /// <summary>
        /// Escapes the characters that may not stand in an XML attribute value.
        /// </summary>
        public static string EncodeIllegalString(string value)
        {
            return value == null ? null : SecurityElement.Escape(value);
        }
    }
}
