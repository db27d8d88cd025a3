namespace Fdt.Xml.FdtFFH1ManagementSchema {
    
    
    #pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="x-schema:FdtFFH1ManagementSchema.xml", IsNullable=false)]
    public partial class NMIB : CommonServices.Xml.XmlSettingsBase {
        
        private StackMgmt m_StackMgmt;
        
        private VcrList m_VcrList;
        
        private DlmeBasic m_DlmeBasic;
        
        private DlmeLinkMaster m_DlmeLinkMaster;
        
        private LinkScheduleList m_LinkScheduleList;
        
        private DlmeBridge m_DlmeBridge;
        
        private PlmeBasic m_PlmeBasic;
        
        private ListOfMmeWireStatistics m_ListOfMmeWireStatistics;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        public NMIB() {
        }

        [System.Xml.Serialization.XmlElementAttribute("StackMgmt", typeof(StackMgmt), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public StackMgmt StackMgmt {
            get {
                return this.m_StackMgmt;
            }
            set {
                this.m_StackMgmt = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("VcrList", typeof(VcrList), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public VcrList VcrList {
            get {
                return this.m_VcrList;
            }
            set {
                this.m_VcrList = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("DlmeBasic", typeof(DlmeBasic), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public DlmeBasic DlmeBasic {
            get {
                return this.m_DlmeBasic;
            }
            set {
                this.m_DlmeBasic = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("DlmeLinkMaster", typeof(DlmeLinkMaster), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public DlmeLinkMaster DlmeLinkMaster {
            get {
                return this.m_DlmeLinkMaster;
            }
            set {
                this.m_DlmeLinkMaster = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("LinkScheduleList", typeof(LinkScheduleList), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public LinkScheduleList LinkScheduleList {
            get {
                return this.m_LinkScheduleList;
            }
            set {
                this.m_LinkScheduleList = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("DlmeBridge", typeof(DlmeBridge), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public DlmeBridge DlmeBridge {
            get {
                return this.m_DlmeBridge;
            }
            set {
                this.m_DlmeBridge = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PlmeBasic", typeof(PlmeBasic), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public PlmeBasic PlmeBasic {
            get {
                return this.m_PlmeBasic;
            }
            set {
                this.m_PlmeBasic = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ListOfMmeWireStatistics", typeof(ListOfMmeWireStatistics), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ListOfMmeWireStatistics ListOfMmeWireStatistics {
            get {
                return this.m_ListOfMmeWireStatistics;
            }
            set {
                this.m_ListOfMmeWireStatistics = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                nodeIdSpecified = true;
            }
        }
    }
    #pragma warning restore 1591
}

namespace Fdt.Xml.FdtFFFmsSchema {
    using System.Xml.Serialization;
    
    
    #pragma warning disable 1591
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="x-schema:FdtFFFmsSchema.xml", IsNullable=false)]
    public partial class FmsGenericTerminateDownloadSequenceResponse : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;

        private string m_communicationReference;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool finalResultSpecified;

        private bool m_finalResult = ((bool)(System.Convert.ChangeType("true", typeof(bool))));

        public FmsGenericTerminateDownloadSequenceResponse() {
        }

        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("communicationReference", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public string communicationReference {
            get {
                return this.m_communicationReference;
            }
            set {
                this.m_communicationReference = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("finalResult", Namespace="x-schema:FdtFFFmsSchema.xml")]
        public bool finalResult {
            get {
                return this.m_finalResult;
            }
            set {
                this.m_finalResult = value;
                this.finalResultSpecified = true;
            }
        }
    }
    #pragma warning restore 1591
}
#pragma warning restore 1591

namespace Fdt.Xml.FdtFFH1ManagementSchema {
    using System.Xml.Serialization;
    
    #pragma warning disable 1591
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="x-schema:FdtFFH1ManagementSchema.xml", IsNullable=false)]
    public partial class ListOfFbStartEntries : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;

        private string m_listCount;

        private System.Collections.ArrayList m_FbStartEntry = new System.Collections.ArrayList();

        public ListOfFbStartEntries() {
        }

        [System.Xml.Serialization.XmlElementAttribute("FbStartEntry", typeof(FbStartEntry), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public System.Collections.ArrayList FbStartEntry {
            get {
                return this.m_FbStartEntry;
            }
            set {
                this.m_FbStartEntry = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("listCount", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public string listCount {
            get {
                return this.m_listCount;
            }
            set {
                this.m_listCount = value;
            }
        }
    }
    #pragma warning restore 1591
}
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    
    
    #pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="x-schema:FdtFFH1ManagementSchema.xml", IsNullable=false)]
    public partial class BasicStatisticsSupportedFlag : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        private bool m_basicStatisticsSupportedFlag = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        public BasicStatisticsSupportedFlag() {
        }

        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                nodeIdSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                readAccessSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                writeAccessSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("basicStatisticsSupportedFlag", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public bool basicStatisticsSupportedFlag {
            get {
                return this.m_basicStatisticsSupportedFlag;
            }
            set {
                this.m_basicStatisticsSupportedFlag = value;
            }
        }
    }
    #pragma warning restore 1591
}
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    
    
    #pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="x-schema:FdtFFH1ManagementSchema.xml", IsNullable=false)]
    public partial class ListOfScheduleDescriptors : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;

        private string m_listCount;

        private System.Collections.ArrayList m_ScheduleDescriptor = new System.Collections.ArrayList();

        public ListOfScheduleDescriptors() {
        }

        [System.Xml.Serialization.XmlElementAttribute("ScheduleDescriptor", typeof(ScheduleDescriptor), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public System.Collections.ArrayList ScheduleDescriptor {
            get {
                return this.m_ScheduleDescriptor;
            }
            set {
                this.m_ScheduleDescriptor = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                nodeIdSpecified = true;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("listCount", Namespace="x-schema:FdtFFDataTypesSchema.xml")]
        public string listCount {
            get {
                return this.m_listCount;
            }
            set {
                this.m_listCount = value;
            }
        }
    }
    #pragma warning restore 1591
}
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    
    
    #pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="x-schema:FdtFFH1ManagementSchema.xml", IsNullable=false)]
    public partial class NumOfInternAndJabberFaults : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        private ushort m_numOfInternAndJabberFaults;
        
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        public NumOfInternAndJabberFaults() {
        }

        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                nodeIdSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                readAccessSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                writeAccessSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("numOfInternAndJabberFaults", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort numOfInternAndJabberFaults {
            get {
                return this.m_numOfInternAndJabberFaults;
            }
            set {
                this.m_numOfInternAndJabberFaults = value;
            }
        }
    }
    #pragma warning restore 1591
}
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    
    
    #pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="x-schema:FdtFFH1ManagementSchema.xml", IsNullable=false)]
    public partial class LinkScheduleListCharacteristics : CommonServices.Xml.XmlSettingsBase {
        
        private NumOfSchedules m_NumOfSchedules;
        
        private NumOfSubSchedulesPerSchedule m_NumOfSubSchedulesPerSchedule;
        
        private ActiveScheduleVersion m_ActiveScheduleVersion;
        
        private ActiveScheduleOdIndex m_ActiveScheduleOdIndex;
        
        private ActiveScheduleStartingTime m_ActiveScheduleStartingTime;
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        public LinkScheduleListCharacteristics() {
        }

        [System.Xml.Serialization.XmlElementAttribute("NumOfSchedules", typeof(NumOfSchedules), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public NumOfSchedules NumOfSchedules {
            get {
                return this.m_NumOfSchedules;
            }
            set {
                this.m_NumOfSchedules = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("NumOfSubSchedulesPerSchedule", typeof(NumOfSubSchedulesPerSchedule), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public NumOfSubSchedulesPerSchedule NumOfSubSchedulesPerSchedule {
            get {
                return this.m_NumOfSubSchedulesPerSchedule;
            }
            set {
                this.m_NumOfSubSchedulesPerSchedule = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ActiveScheduleVersion", typeof(ActiveScheduleVersion), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ActiveScheduleVersion ActiveScheduleVersion {
            get {
                return this.m_ActiveScheduleVersion;
            }
            set {
                this.m_ActiveScheduleVersion = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ActiveScheduleOdIndex", typeof(ActiveScheduleOdIndex), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ActiveScheduleOdIndex ActiveScheduleOdIndex {
            get {
                return this.m_ActiveScheduleOdIndex;
            }
            set {
                this.m_ActiveScheduleOdIndex = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ActiveScheduleStartingTime", typeof(ActiveScheduleStartingTime), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ActiveScheduleStartingTime ActiveScheduleStartingTime {
            get {
                return this.m_ActiveScheduleStartingTime;
            }
            set {
                this.m_ActiveScheduleStartingTime = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                nodeIdSpecified = true;
            }
        }
    }
    #pragma warning restore 1591
}
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    using System.Xml.Serialization;
    
    
    #pragma warning disable 1591
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="x-schema:FdtFFH1ManagementSchema.xml", IsNullable=false)]
    public partial class PlmeBasic : CommonServices.Xml.XmlSettingsBase {
        
        private ChannelStates m_ChannelStates;
        
        private PlmeBasicCharacteristics m_PlmeBasicCharacteristics;
        
        private PlmeBasicInfo m_PlmeBasicInfo;
        
        private string m_nodeId;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;

        public PlmeBasic() {
        }

        [System.Xml.Serialization.XmlElementAttribute("ChannelStates", typeof(ChannelStates), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ChannelStates ChannelStates {
            get {
                return this.m_ChannelStates;
            }
            set {
                this.m_ChannelStates = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PlmeBasicCharacteristics", typeof(PlmeBasicCharacteristics), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public PlmeBasicCharacteristics PlmeBasicCharacteristics {
            get {
                return this.m_PlmeBasicCharacteristics;
            }
            set {
                this.m_PlmeBasicCharacteristics = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("PlmeBasicInfo", typeof(PlmeBasicInfo), Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public PlmeBasicInfo PlmeBasicInfo {
            get {
                return this.m_PlmeBasicInfo;
            }
            set {
                this.m_PlmeBasicInfo = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                this.nodeIdSpecified = true;
            }
        }
    }
    #pragma warning restore 1591
}
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    
    
    #pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="x-schema:FdtFFH1ManagementSchema.xml", IsNullable=false)]
    public partial class PowerMode : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        private ushort m_powerMode;
        
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        public PowerMode() {
        }

        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                nodeIdSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                readAccessSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                writeAccessSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("powerMode", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort powerMode {
            get {
                return this.m_powerMode;
            }
            set {
                this.m_powerMode = value;
            }
        }
    }
    #pragma warning restore 1591
}
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    
    
    #pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="x-schema:FdtFFH1ManagementSchema.xml", IsNullable=false)]
    public partial class TimeLastReceived : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        private byte[] m_timeLastReceived;
        
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        public TimeLastReceived() {
        }

        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                nodeIdSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                readAccessSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                writeAccessSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("timeLastReceived", DataType="hexBinary", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public byte[] timeLastReceived {
            get {
                return this.m_timeLastReceived;
            }
            set {
                this.m_timeLastReceived = value;
            }
        }
    }
    #pragma warning restore 1591
}
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    
    
    #pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="x-schema:FdtFFH1ManagementSchema.xml", IsNullable=false)]
    public partial class TimeSyncClass : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        private ushort m_timeSyncClass;
        
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        public TimeSyncClass() {
        }

        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                nodeIdSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                readAccessSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                writeAccessSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("timeSyncClass", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort timeSyncClass {
            get {
                return this.m_timeSyncClass;
            }
            set {
                this.m_timeSyncClass = value;
            }
        }
    }
    #pragma warning restore 1591
}
namespace Fdt.Xml.FdtFFH1ManagementSchema {
    
    
    #pragma warning disable 1591

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="x-schema:FdtFFH1ManagementSchema.xml", IsNullable=false)]
    public partial class XmitEnabled : CommonServices.Xml.XmlSettingsBase {
        
        private string m_nodeId;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool nodeIdSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool readAccessSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool writeAccessSpecified;
        
        private ushort m_xmitEnabled;
        
        private bool m_readAccess = ((bool)(System.Convert.ChangeType("true", typeof(bool))));
        
        private bool m_writeAccess = ((bool)(System.Convert.ChangeType("false", typeof(bool))));
        
        public XmitEnabled() {
        }

        [System.Xml.Serialization.XmlAttributeAttribute("nodeId", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public string nodeId {
            get {
                return this.m_nodeId;
            }
            set {
                this.m_nodeId = value;
                nodeIdSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("readAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool readAccess {
            get {
                return this.m_readAccess;
            }
            set {
                this.m_readAccess = value;
                readAccessSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("writeAccess", Namespace="x-schema:FDTDataTypesSchema.xml")]
        public bool writeAccess {
            get {
                return this.m_writeAccess;
            }
            set {
                this.m_writeAccess = value;
                writeAccessSpecified = true;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute("xmitEnabled", Namespace="x-schema:FdtFFH1ManagementSchema.xml")]
        public ushort xmitEnabled {
            get {
                return this.m_xmitEnabled;
            }
            set {
                this.m_xmitEnabled = value;
            }
        }
    }
    #pragma warning restore 1591
}
