// Stand-in for GaltaVia.FrameUtil.ConvertUtil of the frame shell.
using System;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
namespace GaltaVia.FrameUtil
{
    /// <summary>Conversions between stored text and binary values.</summary>
    public static class ConvertUtil
    {
        /// <summary>
        /// Binary values are stored as Base64 text; null stays null.
        /// </summary>
        public static byte[] ConvertStringToByteArray(this string value)
        {
            return value == null ? null : Convert.FromBase64String(value);
        }

        public static string ConvertByteArrayToString(this byte[] value)
        {
            return value == null ? null : Convert.ToBase64String(value);
        }

        public static byte[] BinSerialize(object value)
        {
            using (var stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, value);
                return stream.ToArray();
            }
        }

        public static object BinDeserialize(byte[] data)
        {
            using (var stream = new MemoryStream(data))
            {
                return new BinaryFormatter().Deserialize(stream);
            }
        }

        /// <summary>
        /// Reads a time stamp written by a device (invariant culture).
        /// </summary>
        public static DateTime GetTime(string value)
        {
            return DateTime.Parse(value, CultureInfo.InvariantCulture);
        }
    }
}
