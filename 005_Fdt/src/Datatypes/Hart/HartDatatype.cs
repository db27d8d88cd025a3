using System.Runtime.Serialization;

namespace Fdt.Datatypes.Hart
{
    /// <summary>
    /// Defines the HART data types.
    /// </summary>
    [DataContract]
    public enum HartDatatype
    {
        /// <summary>
        /// Defines the HART data type FLOAT.
        /// </summary>
        [EnumMember]
        Float,

        /// <summary>
        /// Defines the HART data type DOUBLE.
        /// </summary>
        [EnumMember]
        Double,

        /// <summary>
        /// Defines the HART data type INT8, INT16, INT24 or INT32.
        /// </summary>
        [EnumMember]
        Int,

        /// <summary>
        /// Defines the HART data type UNSIGNED-8, UNSIGNED-16, UNSIGNED-24 or UNSIGNED-32.
        /// </summary>
        [EnumMember]
        Unsigned,

        /// <summary>
        /// Defines the HART data type INDEX.
        /// </summary>
        [EnumMember]
        Index,

        /// <summary>
        /// Defines the HART data type DATE.
        /// </summary>
        [EnumMember]
        Date,

        /// <summary>
        /// Defines the HART data type TIME.
        /// </summary>
        [EnumMember]
        Time,

        /// <summary>
        /// Defines the HART data type DATE_AND_TIME.
        /// </summary>
        [EnumMember]
        DateAndTime,

        /// <summary>
        /// Defines the HART data type DURATION.
        /// </summary>
        [EnumMember]
        Duration,

        /// <summary>
        /// Defines the HART data type BIT_STRING.
        /// </summary>
        [EnumMember]
        BitString,

        /// <summary>
        /// Defines the HART data type NONPACKED (ASCII).
        /// </summary>
        [EnumMember]
        Ascii,

        /// <summary>
        /// Defines the HART data type PACKED-ASCII.
        /// </summary>
        [EnumMember]
        PackedAscii,

        /// <summary>
        /// Defines the HART data type PASSWORD.
        /// </summary>
        [EnumMember]
        Password,

        /// <summary>
        /// Defines the HART data type ENUM.
        /// </summary>
        [EnumMember]
        Enumerator
    }
}
