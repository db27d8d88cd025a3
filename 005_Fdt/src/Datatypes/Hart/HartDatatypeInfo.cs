namespace Fdt.Datatypes.Hart
{
    using System.Runtime.Serialization;

    /// <summary>
    /// This class implements the FDT interface representing a HART Datatype Information.
    /// </summary>    
    [DataContract]
    public sealed class HartDatatypeInfo : FdtDatatype<HartDatatypeInfo>
    {
        /// <summary>
        /// Gets or sets the data type.
        /// </summary>       
        [DataMember(IsRequired = true)]
        public HartDatatype Datatype { get; set; }

        /// <summary>
        /// Gets or sets the byte length of the HART datatype
        /// </summary>        
        [DataMember(IsRequired = true)]
        public uint ByteLength { get; set; }

        /// <summary>
        /// Gets or sets the HART datatype enumerator if needed.
        /// </summary>
        [DataMember(IsRequired = false)]
        public EnumInfo Enumerator { get; set; }

        /// <summary>
        /// Initializes a new instance of the HartDatatypeInfo class.
        /// </summary>
        public HartDatatypeInfo()
        {
        }

        /// <summary>
        /// Initializes a new instance of the HartDatatypeInfo class.
        /// </summary>
        /// <param name="type">HART datatype</param>
        /// <param name="byteLength">byte length</param>
        public HartDatatypeInfo(HartDatatype type, uint byteLength)
        {
            // Enumerator is left null, so this constructor only yields an instance that passes
            // Verify when type is not Enumerator.
            this.Datatype = type;
            this.ByteLength = byteLength;
        }

        /// <inheritdoc />
        public override void Verify()
        {
            // The base checks run first, so their errors are reported before the enumerator rules
            // below.
            base.Verify();

            // The two checks together make Enumerator set exactly when Datatype is Enumerator and
            // null in every other case.
            if (this.Datatype == HartDatatype.Enumerator && this.Enumerator == null)
            {
                throw new VerifyException("Property Datatype = Enumerator, but Enumerator property is null.");
            }

            // A leftover Enumerator on a non-enumerator type is rejected rather than ignored, so
            // clear it when changing Datatype.
            if (this.Datatype != HartDatatype.Enumerator && this.Enumerator != null)
            {
                throw new VerifyException("Property Datatype != Enumerator, but Enumerator property is not null.");
            }
        }
    }
}
