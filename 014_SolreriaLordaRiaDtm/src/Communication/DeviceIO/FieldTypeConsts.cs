/*
 * Maps CLR types to short lowercase type keys and back again. GetFieldTypeString produces the key
 * that DataUtil.ConvertTextToObject switches on, and GetFieldType turns a key back into a Type.
 * For the thirteen listed types the two methods are inverses, while any other type becomes
 * "string" and then typeof(string).
 */
using System;

namespace Solreria.LordaRia.Dtm.Communication.DeviceIO
{
    /// <summary>
    /// Globally uniquely definition of the field types.
    /// </summary>
    public static class FieldTypeConsts
    {
        /// <summary>
        /// All key values are lowercase, which GetFieldType relies on after lowering its input.
        /// </summary>
        public const string StringType = "string";

        public const string Int32Type = "int";

        public const string Int64Type = "long";

        public const string Int16Type = "short";

        public const string ByteType = "byte";

        public const string CHARType = "char";

        public const string SingleType = "float";

        public const string DoubleType = "double";

        public const string DecimalType = "decimal";

        public const string BooleanType = "bool";

        public const string DateTimeType = "datetime";

        /// <summary>
        /// TimeSpan is keyed as "time", not by its type name.
        /// </summary>
        public const string TimeType = "time";

        /// <summary>
        /// Key for byte arrays; DataUtil has no conversion case for it, so such text comes back
        /// unchanged.
        /// </summary>
        public const string Binary = "binary";

        /// <summary>
        /// Convert data type to string.
        /// </summary>
        public static string GetFieldTypeString(Type fieldType)
        {
            // Null is refused; the types are then compared by exact identity, so a Nullable<int>
            // or an enum type finds no match.
            if (fieldType == null)
            {
                throw new ArgumentNullException("fieldType");
            }

            else if (fieldType == typeof(string))
            {
                return StringType;
            }
            else if (fieldType == typeof(int))
            {
                return Int32Type;
            }
            else if (fieldType == typeof(long))
            {
                return Int64Type;
            }
            else if (fieldType == typeof(Int16))
            {
                return Int16Type;
            }
            else if (fieldType == typeof(byte))
            {
                return ByteType;
            }
            else if (fieldType == typeof(char))
            {
                return CHARType;
            }
            else if (fieldType == typeof(Single))
            {
                return SingleType;
            }
            else if (fieldType == typeof(double))
            {
                return DoubleType;
            }
            else if (fieldType == typeof(decimal))
            {
                return DecimalType;
            }
            else if (fieldType == typeof(bool))
            {
                return BooleanType;
            }
            else if (fieldType == typeof(DateTime))
            {
                return DateTimeType;
            }
            else if (fieldType == typeof(TimeSpan))
            {
                return TimeType;
            }
            else if (fieldType == typeof(byte[]))
            {
                return Binary;
            }

            // Fallback for every unlisted type, e.g. Guid or int? gives "string".
            return StringType;
        }

        /// <summary>
        /// Convert string type to CLR <see cref="Type">type</see>.
        /// </summary>
        public static Type GetFieldType(string fieldType)
        {
            // Both null and "" throw ArgumentNullException.
            if (string.IsNullOrEmpty(fieldType))
            {
                throw new ArgumentNullException("fieldType");
            }

            // After ToLower, which uses the current culture, the match is case-insensitive, so
            // "Int" and "DATETIME" both work.
            switch (fieldType.ToLower())
            {
                case StringType:
                    {
                        return typeof(string);
                    }
                case Int32Type:
                    {
                        return typeof(int);
                    }
                case Int64Type:
                    {
                        return typeof(long);
                    }
                case Int16Type:
                    {
                        return typeof(Int16);
                    }
                case ByteType:
                    {
                        return typeof(byte);
                    }
                case CHARType:
                    {
                        return typeof(char);
                    }
                case SingleType:
                    {
                        return typeof(Single);
                    }
                case DoubleType:
                    {
                        return typeof(double);
                    }
                case DecimalType:
                    {
                        return typeof(decimal);
                    }
                case BooleanType:
                    {
                        return typeof(bool);
                    }
                case DateTimeType:
                    {
                        return typeof(DateTime);
                    }
                case TimeType:
                    {
                        return typeof(TimeSpan);
                    }
                case Binary:
                    {
                        return typeof(byte[]);
                    }

                // Unknown keys such as "uint" map to string instead of failing.
                default:
                    return typeof(string);
            }
        }
    }
}
