/*
 * Four XmlSerializer-mapped types from the FDTDataTypesSchema namespace. Variable wraps one
 * enumerator entry, StructuredVariable holds a binary variable and structured elements plus a data
 * type descriptor, Range groups lower and upper bounds with a unit, and DtmVariable combines
 * value, unit, ranges and status information with name, descriptor and status flag attributes.
 * None of the classes computes or checks anything; each property only stores what it is given.
 * Optional attributes follow the Specified pattern: a public bool decides whether XmlSerializer
 * writes the attribute, and each setter raises it. Child elements left null are absent from the
 * output.
 */
namespace Fdt.Xml.FDTDataTypesSchema
{
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System;
    
    
    /// <summary>
    /// Has one optional EnumeratorEntry child and a nodeId attribute; with both unset it serializes
    /// with no content beyond its element name.
    /// </summary>
    public class Variable : CommonServices.Xml.XmlSettingsBase
    {
        
        private EnumeratorEntry m_EnumeratorEntry;
        
        private string m_nodeId;
        
        /// <summary>
        /// XmlSerializer pairs this public bool with nodeId by name; it is set on read when the
        /// attribute is present, and XmlIgnore keeps the flag out of the XML.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        public Variable()
        {
        }
        
        [System.Xml.Serialization.XmlElement("EnumeratorEntry", typeof(EnumeratorEntry), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public EnumeratorEntry EnumeratorEntry
        {
            get
            {
                return this.m_EnumeratorEntry;
            }
            set
            {
                this.m_EnumeratorEntry = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get
            {
                return this.m_nodeId;
            }
            set
            {
                // Setting nodeId, even to null, leaves nodeIdSpecified true; to drop the attribute
                // again the public flag must be set to false.
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
    }
    
    /// <summary>
    /// BinaryVariable and StructuredElements are independent fields, and each is written whenever
    /// it is non-null.
    /// </summary>
    public class StructuredVariable : CommonServices.Xml.XmlSettingsBase
    {
        
        private BinaryVariable m_BinaryVariable;
        
        private StructuredElements m_StructuredElements;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        /// <summary>
        /// dataTypeDescriptor has its own Specified flag, so it can be left off the output while
        /// nodeId is present, and the other way round.
        /// </summary>
        private string m_dataTypeDescriptor;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dataTypeDescriptorSpecified;
        
        public StructuredVariable()
        {
        }
        
        [System.Xml.Serialization.XmlElement("BinaryVariable", typeof(BinaryVariable), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public BinaryVariable BinaryVariable
        {
            get
            {
                return this.m_BinaryVariable;
            }
            set
            {
                this.m_BinaryVariable = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("StructuredElements", typeof(StructuredElements), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public StructuredElements StructuredElements
        {
            get
            {
                return this.m_StructuredElements;
            }
            set
            {
                this.m_StructuredElements = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get
            {
                return this.m_nodeId;
            }
            set
            {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("dataTypeDescriptor", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string dataTypeDescriptor
        {
            get
            {
                return this.m_dataTypeDescriptor;
            }
            set
            {
                this.m_dataTypeDescriptor = value;
                this.dataTypeDescriptorSpecified = true;
            }
        }
    }
    
    /// <summary>
    /// Groups optional LowerRange, UpperRange and Unit child elements; any left null is absent from
    /// the XML, and on read an absent one stays null.
    /// </summary>
    public class Range : CommonServices.Xml.XmlSettingsBase
    {
        
        private LowerRange m_LowerRange;
        
        private UpperRange m_UpperRange;
        
        private Unit m_Unit;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        public Range()
        {
        }
        
        [System.Xml.Serialization.XmlElement("LowerRange", typeof(LowerRange), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public LowerRange LowerRange
        {
            get
            {
                return this.m_LowerRange;
            }
            set
            {
                this.m_LowerRange = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("UpperRange", typeof(UpperRange), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public UpperRange UpperRange
        {
            get
            {
                return this.m_UpperRange;
            }
            set
            {
                this.m_UpperRange = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Unit", typeof(Unit), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Unit Unit
        {
            get
            {
                return this.m_Unit;
            }
            set
            {
                this.m_Unit = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get
            {
                return this.m_nodeId;
            }
            set
            {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
    }
    
    /// <summary>
    /// name has no Specified flag, so it is written whenever it is non-null, while descriptor and
    /// statusFlag depend on their flags.
    /// </summary>
    public class DtmVariable : CommonServices.Xml.XmlSettingsBase
    {
        
        private Value m_Value;
        
        private Unit m_Unit;
        
        private Ranges m_Ranges;
        
        private StatusInformation m_StatusInformation;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        private string m_name;

        private string m_descriptor;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool descriptorSpecified;
        
        /// <summary>
        /// Starts as ok, the enum's first member with value 0; because statusFlagSpecified starts
        /// false, output omits the attribute until the setter runs, and a reader then sees no
        /// status rather than ok.
        /// </summary>
        private statusFlagEnum m_statusFlag;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool statusFlagSpecified;
        
        public DtmVariable()
        {
        }
        
        /// <summary>
        /// Value, Unit, Ranges and StatusInformation are optional children bound by element name
        /// and the FDTDataTypesSchema namespace; a child in another namespace is not bound and
        /// stays null.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Value", typeof(Value), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Value Value
        {
            get
            {
                return this.m_Value;
            }
            set
            {
                this.m_Value = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Unit", typeof(Unit), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Unit Unit
        {
            get
            {
                return this.m_Unit;
            }
            set
            {
                this.m_Unit = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("Ranges", typeof(Ranges), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public Ranges Ranges
        {
            get
            {
                return this.m_Ranges;
            }
            set
            {
                this.m_Ranges = value;
            }
        }
        
        [System.Xml.Serialization.XmlElement("StatusInformation", typeof(StatusInformation), Namespace="x-schema:FDTDataTypesSchema.xml")]
        public StatusInformation StatusInformation
        {
            get
            {
                return this.m_StatusInformation;
            }
            set
            {
                this.m_StatusInformation = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId
        {
            get
            {
                return this.m_nodeId;
            }
            set
            {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("name", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string name
        {
            get
            {
                return this.m_name;
            }
            set
            {
                this.m_name = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("descriptor", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string descriptor
        {
            get
            {
                return this.m_descriptor;
            }
            set
            {
                this.m_descriptor = value;
                this.descriptorSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttribute("statusFlag", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public statusFlagEnum statusFlag
        {
            get
            {
                return this.m_statusFlag;
            }
            set
            {
                // Assigning any member, ok included, raises the flag, so an explicit ok is written
                // while the untouched default is not.
                this.m_statusFlag = value;
                this.statusFlagSpecified = true;
            }
        }
        
        /// <summary>
        /// XmlEnum maps each member to the lower-case text used in the attribute, e.g. warning is
        /// written as statusFlag="warning"; text other than these four makes deserialization throw.
        /// </summary>
        public enum statusFlagEnum
        {
            
            [System.Xml.Serialization.XmlEnumAttribute("ok")]
            ok,
            
            [System.Xml.Serialization.XmlEnumAttribute("warning")]
            warning,
            
            [System.Xml.Serialization.XmlEnumAttribute("error")]
            error,
            
            [System.Xml.Serialization.XmlEnumAttribute("invalid")]
            invalid,
        }
    }
}
