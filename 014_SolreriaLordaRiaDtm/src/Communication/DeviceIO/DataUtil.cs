/*
 * Static helpers for comparing strings and lists, testing whether a value is empty, reading single
 * bits from a byte array and turning text into typed values. Text conversion runs in a chain.
 * GetValue<T> calls ConvertTextToObject(string, Type), which unwraps Nullable<T> and asks
 * FieldTypeConsts.GetFieldTypeString for a type key. That overload then calls
 * ConvertTextToObject(string, string), which dispatches on the key to one private ConvertTo*
 * parser. Those parsers do not throw on bad text; each substitutes a default value. The class
 * holds no state.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Solreria.LordaRia.Dtm.Communication.DeviceIO
{
    /// <summary>
    /// Provide data process method.
    /// </summary>
    public static class DataUtil
    {
        /// <summary>
        /// Treats null and empty as the same value, so Equals(null, "") is true; otherwise the
        /// strings are compared ordinally by string.Equals, and a null on one side makes the result
        /// false.
        /// </summary>
        public static bool Equals(string str1, string str2)
        {
            if (string.IsNullOrEmpty(str1) &&
                string.IsNullOrEmpty(str2))
            {
                return true;
            }

            // At least one string is non-empty here, so calling Equals on the non-null side never
            // calls a method on null.
            if (str1 != null)
            {
                return str1.Equals(str2);
            }

            return str2.Equals(str1);
        }

        /// <summary>
        /// True for null, DBNull, and strings that are empty or whitespace only, e.g. "  " gives
        /// true.
        /// </summary>
        public static bool IsEmpty(object value)
        {
            if (value == null || value is DBNull)
            {
                return true;
            }

            string txt = value as string;
            if (txt != null)
            {
                return txt.Trim() == string.Empty;
            }

            // Any other object reaches Equals(null), which is false for the built-in value types,
            // so 0 and false count as non-empty.
            return value.Equals(null);
        }

        /// <summary>
        /// Tests if two array are equal.
        /// </summary>
        public static bool ArrayEqual(IList arr1, IList arr2)
        {
            // The same reference, including both lists being null, counts as equal before any
            // element is read.
            if (arr1 == arr2)
            {
                return true;
            }

            if (arr1 == null || arr2 == null)
            {
                return false;
            }

            // Lists of different length are unequal; otherwise elements are compared pairwise with
            // Equals, in order, and the loop stops at the first mismatch.
            if (arr1.Count == arr2.Count)
            {
                int i = 0;
                for (; i < arr1.Count; i++)
                {
                    if (!arr1[i].Equals(arr2[i]))
                    {
                        break;
                    }
                }

                // The counter reaches Count only when no break happened: [1,2,3] against [1,5,3]
                // stops at i = 1 and returns false, while two empty lists give i = 0 = Count and
                // are equal.
                if (i == arr1.Count)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Tests if two array are equal.
        /// </summary>
        public static bool ArrayEqual<T>(IList<T> arr1, IList<T> arr2)
        {
            // Applies the same rules as the IList overload, for typed lists.
            if (arr1 == arr2)
            {
                return true;
            }

            if (arr1 == null || arr2 == null)
            {
                return false;
            }

            if (arr1.Count == arr2.Count)
            {
                int i = 0;
                for (; i < arr1.Count; i++)
                {
                    if (!arr1[i].Equals(arr2[i]))
                    {
                        break;
                    }
                }

                if (i == arr1.Count)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Convert string to the specified type to.
        /// </summary>
        public static T GetValue<T>(string value)
        {
            // Null or empty text returns default(T), so GetValue<int>("") is 0 while
            // GetValue<int?>("") and GetValue<string>("") are null.
            if (string.IsNullOrEmpty(value))
            {
                return default(T);
            }

            // The cast unboxes the converted object; for T = int? the parser returns a boxed int,
            // and unboxing it to int? succeeds.
            return (T)ConvertTextToObject(value.ToString(), typeof(T));
        }

        /// <summary>
        /// Convert data text to data object for specified type.
        /// </summary>
        public static object ConvertTextToObject(string code, Type codeType)
        {
            // Without a target type, the text is returned as it is.
            if (codeType == null)
            {
                return code;
            }

            Type realType = codeType;

            // if nullable type
            if (codeType.IsGenericType &&
                    codeType.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                // Nullable<T> is reduced to T, e.g. typeof(double?) becomes typeof(double) and
                // then the key "double"; GetFieldTypeString has no entry for nullable types and
                // would otherwise answer "string".
                realType = codeType.GetGenericArguments()[0];
            }

            return ConvertTextToObject(code, FieldTypeConsts.GetFieldTypeString(realType));
        }

        /// <summary>
        /// Convert data text to object for specified field type.
        /// </summary>
        public static object ConvertTextToObject(string code, string fieldType)
        {
            // Empty text gives null here for every type, unlike the parsers below, which fall back
            // to zero-like defaults.
            if (string.IsNullOrEmpty(code))
            {
                return null;
            }

            // Keys are the lowercase FieldTypeConsts constants and the match is case-sensitive;
            // "char", "binary" and unknown keys reach default and return the text unchanged.
            switch (fieldType)
            {
                case FieldTypeConsts.StringType:
                    return code;
                case FieldTypeConsts.Int32Type:
                    return ConvertToInt32(code);
                case FieldTypeConsts.Int64Type:
                    return ConvertToInt64(code);
                case FieldTypeConsts.Int16Type:
                    return ConvertToInt16(code);
                case FieldTypeConsts.SingleType:
                    return ConvertToSingle(code);
                case FieldTypeConsts.DoubleType:
                    return ConvertToDouble(code);
                case FieldTypeConsts.DecimalType:
                    return ConvertToDecimal(code);
                case FieldTypeConsts.BooleanType:
                    return ConvertToBoolean(code);
                case FieldTypeConsts.DateTimeType:
                    return ConvertToDateTime(code);
                case FieldTypeConsts.TimeType:
                    return ConvertToTimeSpan(code);
                case FieldTypeConsts.ByteType:
                    return ConvertToByte(code);
                default:
                    return code;
            }
        }

        /// <summary>
        /// Decode boolean value from byte array. 
        /// Input integer index start from 0.
        /// </summary>
        public static bool DecodeBoolean(byte[] byteData, int nIndex)
        {
            // Bits are numbered from the least significant bit of byte 0 upward: index 10 gives
            // byte 1, bit 2, mask 0x04.
            int nByteIndex = nIndex / 8;
            int nBitIndex = nIndex % 8;
            // An index beyond the end of the array reads as false rather than throwing.
            return (byteData.Length > nByteIndex) && (((1 << nBitIndex) & byteData[nByteIndex]) != 0);
        }

        /// <summary>
        /// Tests if the input type is numeric type.
        /// </summary>
        /// <param name="type"></param>
        /// <returns>Returns true if numeric type, otherwise false.</returns>
        public static bool IsNumericType(Type type)
        {
            // Char and DateTime also count as numeric. A null type yields TypeCode.Empty and a
            // Nullable<T> yields TypeCode.Object, so both return false.
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.Char:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.Int32:
                case TypeCode.Int64:
                case TypeCode.SByte:
                case TypeCode.Single:
                case TypeCode.UInt16:
                case TypeCode.UInt32:
                case TypeCode.UInt64:
                case TypeCode.Double:
                case TypeCode.Decimal:
                case TypeCode.DateTime:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Each ConvertTo* parser uses TryParse with the current culture and returns the result
        /// boxed; text that fails, such as "300" for a byte, becomes 0.
        /// </summary>
        private static object ConvertToByte(string code)
        {
            byte retVal;
            if (!byte.TryParse(code, out retVal))
            {
                retVal = default(byte);
            }

            return retVal;
        }

        /// <summary>
        /// Unparsable dates become DateTime.MinValue.
        /// </summary>
        private static object ConvertToDateTime(string code)
        {
            DateTime retVal;
            if (!DateTime.TryParse(code, out retVal))
            {
                retVal = DateTime.MinValue;
            }

            return retVal;
        }

        /// <summary>
        /// Only "true" or "false" parse, in any case and with surrounding spaces allowed; "1"
        /// becomes false.
        /// </summary>
        private static object ConvertToBoolean(string code)
        {
            bool retVal;
            if (!bool.TryParse(code, out retVal))
            {
                retVal = false;
            }

            return retVal;
        }

        /// <summary>
        /// The decimal separator follows the current culture, so under a culture that uses a comma
        /// "1.5" can fail and give 0; the float and decimal parsers behave the same way.
        /// </summary>
        private static object ConvertToDouble(string code)
        {
            double retVal;
            if (!double.TryParse(code, out retVal))
            {
                retVal = default(double);
            }

            return retVal;
        }

        private static object ConvertToSingle(string code)
        {
            float retVal;
            if (!float.TryParse(code, out retVal))
            {
                retVal = default(float);
            }

            return retVal;
        }

        private static object ConvertToDecimal(string code)
        {
            decimal retVal;
            if (!decimal.TryParse(code, out retVal))
            {
                retVal = default(decimal);
            }

            return retVal;
        }

        /// <summary>
        /// Values outside -32768 to 32767 fail to parse and give 0.
        /// </summary>
        private static object ConvertToInt16(string code)
        {
            short retVal;
            if (!short.TryParse(code, out retVal))
            {
                retVal = default(short);
            }

            return retVal;
        }

        /// <summary>
        /// Text outside the int range or with a fraction, such as "2.5", gives 0.
        /// </summary>
        private static object ConvertToInt32(string code)
        {
            int retVal;
            if (!int.TryParse(code, out retVal))
            {
                retVal = default(int);
            }

            return retVal;
        }

        /// <summary>
        /// Text outside the long range gives 0.
        /// </summary>
        private static object ConvertToInt64(string code)
        {
            long retVal;
            if (!long.TryParse(code, out retVal))
            {
                retVal = default(long);
            }

            return retVal;
        }

        /// <summary>
        /// Failure yields a zero TimeSpan; "01:30:00" parses to one and a half hours.
        /// </summary>
        private static object ConvertToTimeSpan(string code)
        {
            TimeSpan retVal;
            if (!TimeSpan.TryParse(code, out retVal))
            {
                retVal = new TimeSpan();
            }

            return retVal;
        }
    }
}
