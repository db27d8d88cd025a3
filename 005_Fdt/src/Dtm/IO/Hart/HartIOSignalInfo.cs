namespace Fdt.Dtm.IO.Hart
{
    using System.Runtime.Serialization;

    /// <summary>
    /// This class implements the FDT interface representing an I/O Signal.
    /// </summary>
    [DataContract]
    public sealed class HartIOSignalInfo : ProtocolIOSignalInfo
    {
        /// <summary>
        /// Enumeration of possible HART Variable Assignments for an IOSignal
        /// </summary>
        [DataContract]
        public enum VariableAssignment
        {
            /// <summary>
            /// Unassigned
            /// </summary>
            [EnumMember]
            Unassigned = 0,

            /// <summary>
            /// Primary Variable (PV)
            /// </summary>
            [EnumMember]
            PV = 1,

            /// <summary>
            /// Secondary Variable (SV)
            /// </summary>
            [EnumMember]
            SV = 2,

            /// <summary>
            /// Tertiary Variable (TV)
            /// </summary>
            [EnumMember]
            TV = 3,

            /// <summary>
            /// Quaternary Variable (QV)
            /// </summary>
            [EnumMember]
            QV = 4
        }

        /// <summary>
        /// Gets or sets the deviceVariableAssignment.
        /// </summary>
        [DataMember(IsRequired = true)]
        public VariableAssignment DeviceVariableAssignment { get; set; }

        /// <summary>
        /// Gets or sets the Device Variable Code.
        /// </summary>
        [DataMember(IsRequired = true)]
        public int DeviceVariableCode { get; set; }

        /// <summary>
        /// Initializes a new instance of the HartIOSignalInfo class.
        /// </summary>
        public HartIOSignalInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the HartIOSignalInfo class.
        /// </summary>
        /// <param name="deviceVariableAssignment">the device variable assignment value</param>
        /// <param name="deviceVariableCode">the dv code value</param>
        public HartIOSignalInfo(VariableAssignment deviceVariableAssignment, int deviceVariableCode)
        {
            // The assignment and the code are stored independently; nothing here checks that they
            // agree.
            this.DeviceVariableAssignment = deviceVariableAssignment;
            this.DeviceVariableCode = deviceVariableCode;
        }

        /// <summary>
        /// Retrieves the IECDatatype relevant for the particular protocol
        /// </summary>
        protected override Datatypes.IECDatatype GetIECDatatype()
        {
            // Every HART I/O signal is reported as FLOAT, whatever its assignment or variable
            // code.
            return Datatypes.IECDatatype.FLOAT;
        }
    }
}
