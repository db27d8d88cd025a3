namespace FF
{
    /// <summary>
    /// This enumeration represents the object dictionary identifiers for the acceptable FF data types
    /// that may appear in the object dictionary.  These are used when reading from or writing to the
    /// object dictionary, passed as a function argument.
    /// </summary>
    public enum FFDataIndexEnum
    {
        /// <summary>
        /// Later members count up from here, so Integer8 is 0x02 and BitSring is 0x0E; inserting a
        /// member in this run shifts every value after it.
        /// </summary>
        Boolean = 0x01,
        Integer8,
        Integer16,
        Integer32,
        Unsigned8,
        Unsigned16,
        Unsigned32,
        FloatingPoint,
        VisibleString,
        OctetString,
        Date,
        TimeOfDay,
        TimeDifference,
        BitSring,
        /// <summary>
        /// Set explicitly because the identifiers jump from 0x0E to 0x15.
        /// </summary>
        TimeValue = 0x15,

        /// <summary>
        /// From here on each identifier is written out, so reordering members does not change their
        /// values.
        /// </summary>
        Block = 0x40,

        //
        // Simple FMS Standard Data Types
        //
        ValueAndStatusFloatingPoint = 0x41,
        /// <summary>
        /// These identifiers run without gaps from 0x41 to 0x56.
        /// </summary>
        ValueAndStatusDiscrete = 0x42,
        ValueAndStatusBitString = 0x43,
        Scaling = 0x44,
        Mode = 0x45,
        AccessPermissions = 0x46,
        AlarmFloat = 0x47,
        AlarmDiscrete = 0x48,
        EventUpdate = 0x49,
        AlarmSummary = 0x4A,
        AlertAnalog = 0x4B,
        AlertDiscrete = 0x4C,
        EventUpdate2 = 0x4D,
        TrendFloat = 0x4E,
        TrendDiscrete = 0x4F,
        TrendBitString = 0x50,
        FBLink = 0x51,
        SimulateFloatingPoint = 0x52,
        SimulateDiscrete = 0x53,
        SimulateBitString = 0x54,
        Test = 0x55,
        Action = 0x56,

        //
        // Compound FMS Standard Data Types
        //
        VFD_REF_ENTRY = 0x5A,
        /// <summary>
        /// Identifiers skip from 0x56 to 0x5A before these entries.
        /// </summary>
        FB_START_ENTRY = 0x5B,

        //
        // Common Management Standard Data Types
        //
        StackCapabilities = 0x5F,
        /// <summary>
        /// These identifiers run without gaps from 0x5F to 0x6E.
        /// </summary>
        ListCharacteristics = 0x60,
        VcrStatic = 0x61,
        VcrDynamicEntry = 0x62,
        VcrStaticEntry = 0x63,
        DlmeBasicCharacteristics = 0x64,
        DlmeBasicInfo = 0x65,
        DlmeBasicStatistics = 0x66,
        LastValues = 0x67,
        DlmeLinkMasterInfo = 0x68,
        DlmeLinkMasterStatistics = 0x69,
        LinkScheduleListCharacteristics = 0x6A,
        ScheduleDescriptor = 0x6B,
        PlmeBasicCharacteristics = 0x6C,
        PlmeBasicInfo = 0x6D,
        MmeWriteStatistics = 0x6E,

    } // enum FFDataIndexEnum
}
