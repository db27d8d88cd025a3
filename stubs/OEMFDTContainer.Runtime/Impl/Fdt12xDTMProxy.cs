// Stand-in for the OEM FDT container runtime's proxy of an FDT 1.2 DTM. It starts the DTM's object
// as an FDT 1.2 frame does (new persistent data, IDtm.Environment with the proxy as the DTM's
// container, IDtm.InitNew with the device type, IDtm.Config with the project's user), hands the
// frame's calls to the DTM and follows the state the DTM reports through its container callbacks.
// Its functions are the top-level entries of the DTM's function document (IDtm.GetFunctions); a
// function with a user interface (ActiveX) does not run here, one without is invoked.
// A DTM goes online with the communication of the top of the topology (none), as a communication
// DTM does; the DTM's data is not kept, so every start is a new DTM instance.
using System;
using System.Globalization;
using System.Threading;
using System.Xml.Linq;
using CommonServices.Xml;
using Fdt;
using Fdt.Dtm.Functions;
using Jigfdt.COMInterop;
using Jigfdt.Fdt100;
using OEMFDTContainer.Runtime.Exceptions;
using OEMFDTContainer.Runtime.Xml;
using FunctionCall = Fdt.Xml.DTMFunctionCallSchema;
using FunctionsDocument = Fdt.Xml.DTMFunctionsSchema;

namespace OEMFDTContainer.Runtime.Impl
{
    internal class Fdt12xDTMProxy : DTMProxy, IFDT12xDTMProxy, IFdtContainer
    {
        private static readonly XNamespace FdtDataTypes = "x-schema:FDTDataTypesSchema.xml";
        private const int OfflineTimeout = 30000;
        private readonly UserInformation _user;
        private readonly ManualResetEvent _offline = new ManualResetEvent(true);

        public Fdt12xDTMProxy(DTMListItem item, IDtm dtm, UserInformation user)
            : base(item)
        {
            FDTDTM = dtm;
            _user = user;
        }

        public IDtm FDTDTM { get; private set; }

        public override FDTVersion FdtVersion
        {
            get { return FDTVersion.FdtVersion12; }
        }

        public override Fdt.Dtm.OnlineTransfer SupportedOnlineTransfer
        {
            get { return FDTDTM is IDtmOnlineParameter ? Fdt.Dtm.OnlineTransfer.Upload | Fdt.Dtm.OnlineTransfer.Download : Fdt.Dtm.OnlineTransfer.None; }
        }

        public bool HasProcessChannels
        {
            get { return false; }
        }

        public IProcessChannelProxyList ProcessChannels
        {
            get { throw NotSupported("ProcessChannels"); }
        }

        public BusAddress[] BusAddress
        {
            get { throw NotSupported("BusAddress"); }
        }

        public DTMItemInfoListXml DTMInstanceDataList
        {
            get { throw NotSupported("DTMInstanceDataList"); }
        }

        /// <summary>
        /// The DTM's whole parameter document (IDtmParameter, parameter path empty).
        /// </summary>
        public DTMParameterXml DTMParameters
        {
            get { return new DTMParameterXml(ParameterInterface().GetParameters(string.Empty)); }
            set
            {
                if (!ParameterInterface().SetParameters(string.Empty, value.Xml))
                {
                    throw new DTMException(DTMID, "The DTM refused the parameters.");
                }
            }
        }

        /// <summary>
        /// The Function and StandardFunction entries of the DTM's function document for the user's
        /// operation phase (a standard function opens the DTM's user interface for its application).
        /// </summary>
        public override FunctionInfo DTMFunctions
        {
            get
            {
                var document = (FunctionsDocument.FDT)XmlSettingsBase.CreateObject(FDTDTM.GetFunctions(OperationPhaseDocument()), typeof(FunctionsDocument.FDT), null);
                var functions = new FdtList<FunctionItem>();
                foreach (FunctionsDocument.Function function in document.Functions.Function)
                {
                    ExecutableFunction item = function.hasGUI ? new UiFunction() : new ExecutableFunction();
                    item.FunctionId = function.functionId.ToString(CultureInfo.InvariantCulture);
                    item.Label = function.label;
                    functions.Add(item);
                }
                foreach (FunctionsDocument.StandardFunction function in document.Functions.StandardFunction)
                {
                    functions.Add(new UiFunction { FunctionId = function.functionId.ToString(CultureInfo.InvariantCulture), Label = function.name });
                }
                return new FunctionInfo { Functions = functions };
            }
        }

        /// <summary>
        /// A function without user interface is invoked (IDtm.InvokeFunctionRequest); the DTM runs it
        /// on its own.
        /// </summary>
        public override void ExecuteFunction(FunctionItem functionItem)
        {
            var function = (ExecutableFunction)functionItem;
            if (function is UiFunction)
            {
                throw UserInterfaceNotSupported(function, "ActiveX");
            }
            var call = new FunctionCall.FDT { FDTFunctionCall = new FunctionCall.FDTFunctionCall { functionId = int.Parse(function.FunctionId, CultureInfo.InvariantCulture) } };
            if (!FDTDTM.InvokeFunctionRequest(Guid.NewGuid().ToString(), call.GetXML(null)))
            {
                throw new DTMException(DTMID, "The DTM refused function " + function.FunctionId + ".");
            }
        }

        internal override void Start()
        {
            var persistence = FDTDTM as UCOMIPersistStreamInit;
            if (persistence != null)
            {
                persistence.InitNew();
            }
            if (!FDTDTM.Environment(DTMID, this))
            {
                throw new DTMStartException(DTMID, "The DTM refused its environment.");
            }
            if (!FDTDTM.InitNew(InitDocument()))
            {
                throw new DTMStartException(DTMID, "The DTM refused the device type.");
            }
            if (!FDTDTM.Config(UserDocument()))
            {
                throw new DTMStartException(DTMID, "The DTM refused the user information.");
            }
        }

        /// <summary>
        /// The DTM reports Online through OnOnlineStateChanged once it is connected.
        /// </summary>
        public override void GoOnline(Fdt.Dtm.ConnectMode connectMode)
        {
            if (!FDTDTM.SetCommunication(null))
            {
                throw new InvalidDTMStateException(DTMID, "The DTM could not take its communication.");
            }
        }

        /// <summary>
        /// An online DTM disconnects on its own and reports Offline through OnOnlineStateChanged; its
        /// communication is released after that report.
        /// </summary>
        public override void GoOffline(bool forced)
        {
            if (!FDTDTM.PrepareToReleaseCommunication() && !forced)
            {
                throw new DTMOfflineRequestException(DTMID, "The DTM cannot release its communication now.");
            }
            _offline.WaitOne(OfflineTimeout);
            FDTDTM.ReleaseCommunication();
            SetState(DTMStateEnum.Offline);
        }

        public void SetChildBusAddresses(ChildBusAddress[] addresses, ChildBusAddress.ShowUserInterfaceEnum handling)
        {
            throw NotSupported("SetChildBusAddresses");
        }

        public void SetBusAddress(bool useDtmUserInterface, BusAddress busAddress)
        {
            throw NotSupported("SetBusAddress");
        }

        public DTMItemListXml ReadDTMInstanceData(DTMItemSelectionListXml itemSelectionList)
        {
            throw NotSupported("ReadDTMInstanceData");
        }

        public DTMItemListXml WriteDTMInstanceData(DTMItemListXml itemList)
        {
            throw NotSupported("WriteDTMInstanceData");
        }

        public void ReadDTMDeviceData(DTMItemSelectionListXml itemSelectionList, DTMDeviceDataReadWriteHandler callback)
        {
            throw NotSupported("ReadDTMDeviceData");
        }

        public void ReadDTMDeviceDataList(DTMDeviceDataListReadHandler callback)
        {
            throw NotSupported("ReadDTMDeviceDataList");
        }

        public void WriteDTMDeviceData(DTMItemListXml itemList, DTMDeviceDataReadWriteHandler callback)
        {
            throw NotSupported("WriteDTMDeviceData");
        }

        /// <summary>
        /// As a frame releases a DTM's COM object: PrepareToRelease, then the reference is dropped.
        /// </summary>
        protected override void Release()
        {
            FDTDTM.PrepareToRelease();
        }

        private IDtmParameter ParameterInterface()
        {
            var parameter = FDTDTM as IDtmParameter;
            if (parameter == null)
            {
                throw NotSupported("DTMParameters");
            }
            return parameter;
        }

        /// <summary>
        /// The DTMInit document of the DTM type's device types (fdt:DtmDeviceType elements).
        /// </summary>
        private string InitDocument()
        {
            var typeInfo = (Fdt12xTypeInfoProvider)Item.DTMTypeInfo;
            var document = new XElement(XName.Get("FDT", "x-schema:DTMInitSchema.xml"), new XAttribute(XNamespace.Xmlns + "fdt", FdtDataTypes.NamespaceName));
            if (!string.IsNullOrEmpty(typeInfo.XmlDeviceTypeInfo))
            {
                document.Add(XElement.Parse(typeInfo.XmlDeviceTypeInfo).DescendantsAndSelf(FdtDataTypes + "DtmDeviceType"));
            }
            return document.ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The FDTUserInformation document of the project's user; an administrator works as planning
        /// engineer with administrator rights.
        /// </summary>
        private string UserDocument()
        {
            XNamespace userInformation = "x-schema:FDTUserInformationSchema.xml";
            UserRoleEnum role = _user == null ? UserRoleEnum.Observer : _user.UserRole;
            string[] levels = { "observer", "operator", "maintenance", "planningEngineer", "planningEngineer" };
            return new XElement(userInformation + "FDT", new XAttribute(XNamespace.Xmlns + "fdt", FdtDataTypes.NamespaceName),
                new XElement(userInformation + "FDTUserInformation",
                    new XAttribute("userName", _user == null ? string.Empty : _user.UserName ?? string.Empty),
                    new XAttribute("userLevel", levels[(int)role]),
                    new XAttribute("administrator", role == UserRoleEnum.Administrator ? "1" : "0"))).ToString(SaveOptions.DisableFormatting);
        }

        /// <summary>
        /// The FDTOperationPhase document of the user's phase; maintenance works in the runtime phase.
        /// </summary>
        private string OperationPhaseDocument()
        {
            XNamespace operationPhase = "x-schema:FDTOperationPhaseSchema.xml";
            string[] phases = { "engineering", "commissioning", "runtime", "runtime" };
            return new XElement(operationPhase + "FDT", new XAttribute(operationPhase + "operationPhase", phases[(int)(_user == null ? OperationPhaseEnum.Engineering : _user.OperationPhase)])).ToString(SaveOptions.DisableFormatting);
        }

        #region IFdtContainer: the DTM's calls to its frame

        string IFdtContainer.GetXmlSchemaPath()
        {
            return null;
        }

        bool IFdtContainer.LockDataSet(string systemTag)
        {
            return true;
        }

        void IFdtContainer.OnScanResponse(string invokeId, string response)
        {
        }

        bool IFdtContainer.SaveRequest(string systemTag)
        {
            Save();
            return true;
        }

        bool IFdtContainer.UnlockDataSet(string systemTag)
        {
            return true;
        }

        void IDtmEvents.OnApplicationClosed(string invokeId)
        {
        }

        void IDtmEvents.OnErrorMessage(string systemTag, string errorMessage)
        {
        }

        void IDtmEvents.OnFunctionChanged(string systemTag)
        {
        }

        void IDtmEvents.OnOnlineStateChanged(string systemTag, bool online)
        {
            if (online)
            {
                _offline.Reset();
            }
            else
            {
                _offline.Set();
            }
            SetState(online ? DTMStateEnum.Online : DTMStateEnum.Offline);
        }

        void IDtmEvents.OnParameterChanged(string systemTag, string parameter)
        {
            Save();
        }

        void IDtmEvents.OnPreparedToRelease(string systemTag)
        {
        }

        void IDtmEvents.OnPreparedToReleaseCommunication(string systemTag)
        {
        }

        void IDtmEvents.OnProgress(string systemTag, string title, int percent, bool show)
        {
        }

        void IDtmAuditTrailEvents.OnAuditTrailEvent(string systemTag, string message)
        {
        }

        void IDtmAuditTrailEvents.OnEndTransaction(string systemTag)
        {
        }

        void IDtmAuditTrailEvents.OnStartTransaction(string systemTag)
        {
        }

        #endregion
    }
}
