using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace DorsaRel.Utils
{
    /// <summary>
    /// Helpers of the data manager: device data variables, hex and bit conversions, numbers and
    /// folders.
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// Sub folder of the common application data that holds the logs.
        /// </summary>
        public const string LOG_PATH = "Log";

        /// <summary>
        /// Sub folder of the common application data that holds the .devdata files.
        /// </summary>
        public const string DEVDATA_PATH = "DevData";

        /// <summary>
        /// Prefix of the variables ConfigFlagStringToList makes, one per bit: prefix + bit number.
        /// </summary>
        public const string CONFIG_FLAG_BIT_PREFIX = "ConfigFlags_BIT_";

        /// <summary>
        /// The value of the first variable named name, or "" when there is none.
        /// </summary>
        public static string GetItemFromDevData(List<Variable> variables, string name)
        {
            if (variables != null)
            {
                foreach (Variable variable in variables)
                {
                    if (variable.Name == name)
                    {
                        return variable.Value ?? "";
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Sets the value of the first variable named name, adding the variable when there is none.
        /// </summary>
        public static void SetItemFromDevData(List<Variable> variables, string name, string value)
        {
            foreach (Variable variable in variables)
            {
                if (variable.Name == name)
                {
                    variable.Value = value;
                    return;
                }
            }
            variables.Add(new Variable(name, value));
        }

        /// <summary>
        /// "0A1B" gives { 0x0A, 0x1B }; spaces are ignored and an odd last digit is dropped.
        /// </summary>
        public static byte[] HexStringToByteArray(string hex)
        {
            hex = hex.Replace(" ", "");
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = byte.Parse(hex.Substring(2 * i, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return bytes;
        }

        public static string ByteArrayToHexString(byte[] bytes)
        {
            StringBuilder builder = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
            {
                builder.Append(b.ToString("X2", CultureInfo.InvariantCulture));
            }
            return builder.ToString();
        }

        /// <summary>
        /// Whether bit index (0 the lowest) of value is set.
        /// </summary>
        public static bool GetBitValue(int value, ushort index)
        {
            return (value & (1 << index)) != 0;
        }

        /// <summary>
        /// value with bit index set or cleared.
        /// </summary>
        public static int SetBitValue(int value, int index, bool bit)
        {
            return bit ? value | (1 << index) : value & ~(1 << index);
        }

        /// <summary>
        /// value with the length bits from offset replaced by the low bits of field.
        /// </summary>
        public static int SetBitArrValue(int value, int field, int offset, int length)
        {
            int mask = ((1 << length) - 1) << offset;
            return (value & ~mask) | ((field << offset) & mask);
        }

        /// <summary>
        /// One variable per bit of the Config Flags bytes, named CONFIG_FLAG_BIT_PREFIX + bit
        /// number (byte * 8 + bit), valued "1" or "0".
        /// </summary>
        public static List<Variable> ConfigFlagStringToList(string hex)
        {
            List<Variable> variables = new List<Variable>();
            byte[] bytes = HexStringToByteArray(hex);
            for (int i = 0; i < bytes.Length; i++)
            {
                for (ushort bit = 0; bit < 8; bit++)
                {
                    variables.Add(new Variable(CONFIG_FLAG_BIT_PREFIX + (i * 8 + bit), GetBitValue(bytes[i], bit) ? "1" : "0"));
                }
            }
            return variables;
        }

        /// <summary>
        /// Parses a number written with either the invariant or the current culture's decimal
        /// separator. Throws FormatException when neither reads it.
        /// </summary>
        public static float FloatCultureParse(string value)
        {
            return SytaNix.ToolUtility.FloatCultureParse(value);
        }

        public static float[] ConvertCulturefloatArray(string[] values)
        {
            return SytaNix.ToolUtility.ConvertCulturefloatArray(values);
        }

        /// <summary>
        /// Values are equal when their texts match, ignoring case and surrounding blanks, or when
        /// both are numbers of the same value.
        /// </summary>
        public static bool StringEqual(string a, string b)
        {
            a = (a ?? "").Trim();
            b = (b ?? "").Trim();
            if (string.Equals(a, b, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            double x;
            double y;
            return double.TryParse(a, NumberStyles.Float, CultureInfo.InvariantCulture, out x)
                && double.TryParse(b, NumberStyles.Float, CultureInfo.InvariantCulture, out y)
                && x == y;
        }

        /// <summary>
        /// The data manager's folder subFolder under the common application data, created when
        /// missing, ending with a separator.
        /// </summary>
        public static string GetCommAppDataFolder(string subFolder)
        {
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "DorsaRel", subFolder);
            Directory.CreateDirectory(folder);
            return folder + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// The length of the file in bytes, 0 when it does not exist.
        /// </summary>
        public static long GetFileLen(string filePath)
        {
            return File.Exists(filePath) ? new FileInfo(filePath).Length : 0;
        }
    }
}
