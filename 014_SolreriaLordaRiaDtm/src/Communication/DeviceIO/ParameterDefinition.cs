/*
 * Holds the description of one device parameter read from a Param XML node. It records where the
 * parameter sits (function block, parameter and sub index, bit range), how to decode it
 * (DataType), how to show it (Printf, Description, an enum key-to-text map) and, for UCharArray,
 * its size and element names. Everything is read once in the constructor, and the properties keep
 * the parsed values unless they are set later.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Solreria.LordaRia.Dtm.Communication.DeviceIO
{
    public class ParameterDefinition
    {
        public ParameterDefinition(XmlNode node)
        {
            ParseXml(node);
        }

        /// <summary>
        /// Each attribute is optional: a missing or non-integer index leaves the nullable indexes
        /// null and leaves StartIndex, EndIndex and Size at 0.
        /// </summary>
        private void ParseXml(XmlNode node)
        {
            XmlAttribute attr;

            attr = node.Attributes["Name"];
            if (attr != null)
            {
                this.Name = attr.Value;
            }

            attr = node.Attributes["FunctionBlock"];
            if (attr != null)
            {
                this.FunctionBlock = attr.Value;
            }

            attr = node.Attributes["Parameter"];
            if (attr != null)
            {
                this.Parameter = attr.Value;
            }

            attr = node.Attributes["FunctionBlockIndex"];
            int i;
            if (attr != null && int.TryParse(attr.Value, out i))
            {
                this.FunctionBlockIndex = i;
            }

            attr = node.Attributes["ParameterIndex"];
            if (attr != null && int.TryParse(attr.Value, out i))
            {
                this.ParameterIndex = i;
            }

            attr = node.Attributes["SubIndex"];
            if (attr != null && int.TryParse(attr.Value, out i))
            {
                this.SubIndex = i;
            }

            // A missing DataType leaves Type at its zero value, Float, while a present but
            // unrecognized one becomes UChar.
            attr = node.Attributes["DataType"];
            if (attr != null)
            {
                this.Type = ConvertToDataType(attr.Value);
            }

            attr = node.Attributes["Printf"];
            if (attr != null)
            {
                this.PrintF = attr.Value;
            }

            attr = node.Attributes["Description"];
            if (attr != null)
            {
                this.Description = attr.Value;
            }

            attr = node.Attributes["StartIndex"];
            if (attr != null && int.TryParse(attr.Value, out i))
            {
                this.StartIndex = i;
            }

            attr = node.Attributes["EndIndex"];
            if (attr != null && int.TryParse(attr.Value, out i))
            {
                this.EndIndex = i;
            }

            // EnumValues is created only when at least one EnumValues/EnumValue child exists;
            // otherwise it stays null, and callers must handle that.
            XmlNodeList enumValues = node.SelectNodes( "EnumValues/EnumValue" );
            string key, value;
            if ( enumValues != null && enumValues.Count > 0 )
            {
                this.EnumValues = new Dictionary<string, string>();

                foreach ( XmlNode enumValue in enumValues )
                {
                    key = null;
                    value = null;
                    attr = enumValue.Attributes[ "Key" ];
                    if ( attr != null )
                    {
                        key = attr.Value;
                    }
                    attr = enumValue.Attributes[ "Value" ];
                    if ( attr != null )
                    {
                        value = attr.Value;
                    }

                    // Entries with a missing or empty Key are skipped, and Value may be null; a
                    // repeated Key makes Dictionary.Add throw ArgumentException.
                    if ( !string.IsNullOrEmpty( key ) )
                    {
                        this.EnumValues.Add( key, value );
                    }
                }
            }

            // This block must follow the DataType parse above, because Size and element names are
            // read only for UCharArray; for other types they stay 0 and null.
            if (Type == DataType.UCharArray)
            {
                attr = node.Attributes["Size"];
                if (attr != null && int.TryParse(attr.Value, out i))
                {
                    Size = i;
                }

                // Direct Value children supply the element names in document order; children
                // without a Name attribute are skipped.
                XmlNodeList valueNodes = node.SelectNodes("Value");
                if (valueNodes != null && valueNodes.Count > 0)
                {
                    this.ArrayValueNames = new List<string>();
                    foreach (XmlNode valueNode in valueNodes)
                    {
                        attr = valueNode.Attributes["Name"];
                        if (attr != null)
                        {
                            this.ArrayValueNames.Add(attr.Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The match is exact and case-sensitive: "Float" gives Float, but "float" gives UChar; the
        /// all-caps "UINT4" maps to UInt4.
        /// </summary>
        private DataType ConvertToDataType(string dataTypeString)
        {
            if (dataTypeString == "Float")
            {
                return DataType.Float;
            }
            if (dataTypeString == "UChar")
            {
                return DataType.UChar;
            }
            if (dataTypeString == "UCharRange")
            {
                return DataType.UCharRange;
            }
            if (dataTypeString == "UChar2Range")
            {
                return DataType.UChar2Range;
            }
            if (dataTypeString == "UINT4")
            {
                return DataType.UInt4;
            }
            if (dataTypeString == "UCharArray")
            {
                return DataType.UCharArray;
            }

            // Any unmatched string falls back to UChar.
            return DataType.UChar;
        }
        
        public string FunctionBlock { get; set; }

        /// <summary>
        /// Null when the attribute is absent or is not an integer; the same holds for
        /// ParameterIndex and SubIndex.
        /// </summary>
        public int? FunctionBlockIndex { get; set; }

        /// <summary>
        /// Parameter, ParameterIndex and SubIndex can be set only while parsing.
        /// </summary>
        public string Parameter { get; private set; }

        public int? ParameterIndex { get; private set; }

        public int? SubIndex { get; private set; }

        public DataType Type { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string PrintF { get; set; }

        /// <summary>
        /// The start data index in the device response.
        /// The unit is in BIT.
        /// The data index from LEAST SIGNIFICATIVE BIT as 0.
        /// </summary>
        public int StartIndex { get; set; }

        /// <summary>
        /// The end data index in the device response.
        /// The unit is in BIT.
        /// The data index from LEAST SIGNIFICATIVE BIT as 0.
        /// </summary>
        public int EndIndex { get; set; }

        public int Size { get; set; }

        /// <summary>
        /// Null unless Type is UCharArray and at least one named Value child exists.
        /// </summary>
        public IList<string> ArrayValueNames { get; set; }

        public enum DataType
        {
            Float,
            UChar,
            UCharRange,
            UChar2Range,
            UInt4,
            UCharArray,
        }

        /// <summary>
        /// The key value mapping.
        /// </summary>
        public IDictionary<string, string> EnumValues { get; set; }
    }
}
