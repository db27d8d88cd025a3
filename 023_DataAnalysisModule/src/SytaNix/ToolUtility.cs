using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml;
using DataAnalysisModule;

namespace SytaNix
{
    /// <summary>
    /// Parsing, conversion and text helpers shared by the importers, the calculators and the
    /// chart control.
    /// </summary>
    public static class ToolUtility
    {
        /// <summary>
        /// Separates the values of a log line.
        /// </summary>
        public const string DEFAULT_SPLIT = ",";

        /// <summary>
        /// Ends a log line.
        /// </summary>
        public const string LINE_SPLIT = "\r\n";

        /// <summary>
        /// Parses a number written with either the invariant or the current culture's decimal
        /// separator. Throws FormatException when neither reads it.
        /// </summary>
        public static float FloatCultureParse(string value)
        {
            float result;
            if (!FloatCultureParse(value, out result))
            {
                throw new FormatException(value);
            }
            return result;
        }

        public static bool FloatCultureParse(string value, out float result)
        {
            result = 0f;
            if (value == null)
            {
                return false;
            }
            value = value.Trim();
            return float.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out result)
                || float.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out result);
        }

        public static float[] ConvertCulturefloatArray(string[] values)
        {
            float[] result = new float[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                result[i] = FloatCultureParse(values[i]);
            }
            return result;
        }

        /// <summary>
        /// The numbers of a comma-separated text; a trailing comma is allowed.
        /// </summary>
        internal static float[] ParseFloatList(string text)
        {
            return ConvertCulturefloatArray(text.TrimEnd(',').Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries));
        }

        /// <summary>
        /// Seconds since 1970-01-01 UTC.
        /// </summary>
        public static long ToUnixTimestamp(DateTime time)
        {
            return ConversionUtil.ConvertFromDateTime(time);
        }

        /// <summary>
        /// Writes a decimal id as hexadecimal, with the 0x prefix when withPrefix is set; text that
        /// is not a decimal number is returned as it is.
        /// </summary>
        public static string ConvertToHex(string value, bool withPrefix)
        {
            long number;
            if (!long.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
            {
                return value;
            }
            string hex = number.ToString("X2", CultureInfo.InvariantCulture);
            return withPrefix ? "0x" + hex : hex;
        }

        /// <summary>
        /// The host passes the texts as a base64 text of GZip-compressed UTF-8 lines "key=value".
        /// </summary>
        public static Dictionary<string, string> DecompressionString(string texts)
        {
            Dictionary<string, string> map = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(texts))
            {
                return map;
            }
            string plain;
            using (MemoryStream input = new MemoryStream(Convert.FromBase64String(texts)))
            using (GZipStream zip = new GZipStream(input, CompressionMode.Decompress))
            using (StreamReader reader = new StreamReader(zip, Encoding.UTF8))
            {
                plain = reader.ReadToEnd();
            }
            foreach (string line in plain.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                int index = line.IndexOf('=');
                if (index > 0)
                {
                    map[line.Substring(0, index)] = line.Substring(index + 1);
                }
            }
            return map;
        }

        /// <summary>
        /// The language of the host's texts: the "Language" entry holds a culture name such as
        /// de-DE or a locale id.
        /// </summary>
        public static ELanguage GetLanguageID(Dictionary<string, string> textMap)
        {
            string language;
            if (textMap == null || !textMap.TryGetValue("Language", out language) || string.IsNullOrEmpty(language))
            {
                return ELanguage.E_Unknown;
            }
            int lcid;
            if (!int.TryParse(language, out lcid))
            {
                try
                {
                    lcid = new CultureInfo(language.Trim()).LCID;
                }
                catch (ArgumentException)
                {
                    return ELanguage.E_Unknown;
                }
            }
            if (lcid == 1036)
            {
                return ELanguage.E_French;
            }
            return Enum.IsDefined(typeof(ELanguage), lcid) ? (ELanguage)lcid : ELanguage.E_Unknown;
        }

        /// <summary>
        /// The translated text of key from the host's texts, or defaultText.
        /// </summary>
        public static string TranslateString(string key, string defaultText)
        {
            string text;
            if (key != null && ViewDiagResult.m_TextMap.TryGetValue(key, out text))
            {
                return text;
            }
            return defaultText;
        }

        /// <summary>
        /// The tests of a data file's Files element are stored as escaped XML text; this turns
        /// them back into one XML document with a Files root.
        /// </summary>
        public static string EncodeStringToXmlString(string text)
        {
            string xml = text.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&apos;", "'").Replace("&amp;", "&");
            xml = System.Text.RegularExpressions.Regex.Replace(xml, @"<\?xml[^>]*\?>", string.Empty);
            return "<Files>" + xml + "</Files>";
        }

        /// <summary>
        /// Converts a step's AD counts linearly into engineering values: the first count maps to
        /// lastPointEng (the previous step's last value) and the last count to end.
        /// </summary>
        public static string getEngineerPoints(XmlElement stepNode, float start, float end, float lastPointEng, out float currentPointEng)
        {
            XmlNode values = stepNode.SelectSingleNode(BizPhysics.SINGAL_SECOND_INTERY) ?? stepNode.SelectSingleNode(BizPhysics.STEP_VALUES);
            float[] counts = ParseFloatList(values.InnerText);
            currentPointEng = end;
            if (counts.Length == 0)
            {
                return string.Empty;
            }
            float from = lastPointEng;
            float first = counts[0];
            float last = counts[counts.Length - 1];
            string[] result = new string[counts.Length];
            for (int i = 0; i < counts.Length; i++)
            {
                float value = last == first ? end : from + (counts[i] - first) / (last - first) * (end - from);
                result[i] = value.ToString(CultureInfo.InvariantCulture);
                currentPointEng = value;
            }
            return string.Join(",", result);
        }

        /// <summary>
        /// Decodes raw records of fieldsCount values: the pressure is the coefficient-1 field plus
        /// ten times the coefficient-10 field, times resolution; the first other field is the
        /// position in counts (16384 = 100 %). Gives position, pressure pairs.
        /// </summary>
        public static float[] ExtRawDataToEngineerData(float[] raw, int fieldsCount, int coef1Position, int coef10Position, float resolution)
        {
            int positionField = 0;
            while (positionField == coef1Position || positionField == coef10Position)
            {
                positionField++;
            }
            int records = raw.Length / fieldsCount;
            float[] result = new float[records * 2];
            for (int i = 0; i < records; i++)
            {
                int offset = i * fieldsCount;
                result[2 * i] = raw[offset + positionField] / 163.84f;
                result[2 * i + 1] = (raw[offset + coef1Position] + raw[offset + coef10Position] * 10f) * resolution;
            }
            return result;
        }

        /// <summary>
        /// Swaps the two values of every pair.
        /// </summary>
        public static float[] ReverseOddEvenPositions(float[] values)
        {
            float[] result = (float[])values.Clone();
            for (int i = 0; i + 1 < result.Length; i += 2)
            {
                result[i] = values[i + 1];
                result[i + 1] = values[i];
            }
            return result;
        }

        /// <summary>
        /// Hidden string provider members: their values are not in the tree.
        /// </summary>
        public static string A()
        {
            return null;
        }

        public static string a()
        {
            return null;
        }
    }
}
