/*
 * Static helpers that read a named attribute of an XML node and parse it as a date, float, int,
 * nullable float or bool. The date, float and int readers throw when the attribute is missing or
 * malformed. ExtractFloatObjectValue returns null instead, and ExtractBoolValue returns false.
 */
using System;
using System.Xml;

namespace DataAnalysisModule
{
    public static class XMLExtractUtil
    {
        #region Public Methods

        public static DateTime ExtractDateTimeValue(XmlNode node, string attributeName)
        {
            // The value is not trimmed and is parsed with the current culture; a missing attribute
            // throws NullReferenceException.
            return DateTime.Parse(node.Attributes[attributeName].Value);
        }
        public static float ExtractFloatValue(XmlNode node, string attributeName)
        {
            return SytaNix.ToolUtility.FloatCultureParse(node.Attributes[attributeName].Value.Trim());
        }

        public static int ExtractIntValue(XmlNode node, string attributeName)
        {
            return int.Parse(node.Attributes[attributeName].Value.Trim());
        }

        /// <summary>
        /// Returns null when the attribute is missing, blank after trimming, or not parsable, so
        /// callers can tell absent from zero.
        /// </summary>
        public static float? ExtractFloatObjectValue(XmlNode node, string attributeName)
        {
            XmlAttribute attribute = node.Attributes[attributeName];
            if (attribute == null)
            {
                return null;
            }
            string value = attribute.Value.Trim();
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }

            float result = 0f;
            return SytaNix.ToolUtility.FloatCultureParse(value, out result) ? (float?) result : null;
        }

        public static bool ExtractBoolValue(XmlNode node, string attributeName)
        {
            XmlAttribute attribute = node.Attributes[attributeName];
            if (attribute == null)
            {
                return false;
            }
            // The match is exact and case-sensitive after trimming, so any other text, and a
            // missing attribute, give false.
            if (attribute.Value.Trim() == hv.ij.Dg())
            {
                return true;
            }
            return false;
        }
        #endregion
    }
}
