// Stand-in for the OEM FDT container runtime's proxy of an FDT 2 DTM. It creates the DTM as the
// DTM Common Component does (the interaction manager loads the device model with its DTM component
// for the device type and the instance's system tag), is the frame's proxy of that DTM to other
// DTMs, takes it online and offline through its communication handler and lists the device model's
// executable functions (all of them WPF user interfaces, which do not run here).
using System;
using System.IO;
using Cynorix.ClrExtension;
using Fdt;
using Fdt.Deployment;
using Fdt.Dtm;
using Fdt.Dtm.Functions;
using Fdt.Dtm.Network;
using OEMFDTContainer.Runtime.Exceptions;
using SydaRio.DtmManager.FdtIntegration;

namespace OEMFDTContainer.Runtime.Impl
{
    internal class Fdt2DTMProxy : DTMProxy, IFDT2DTMProxy, Fdt.Frame.IDtmProxy
    {
        private readonly DTMList _list;

        public Fdt2DTMProxy(DTMListItem item, DTMList list)
            : base(item)
        {
            _list = list;
        }

        public IDtm FDTDTM { get; private set; }

        public override FDTVersion FdtVersion
        {
            get { return FDTVersion.FdtVersion2; }
        }

        public override OnlineTransfer SupportedOnlineTransfer
        {
            get { return OnlineTransfer.None; }
        }

        public Guid DtmSystemTag
        {
            get { return new Guid(DTMID); }
        }

        public string DtmSystemGuiLabel
        {
            get { return TAG; }
        }

        public INetworkData NetworkData
        {
            get { return Component.DeviceModel.NetworkData; }
        }

        private DtmComponent Component
        {
            get { return (DtmComponent)FDTDTM; }
        }

        /// <summary>
        /// The device model is named "class, assembly"; a relative root path lies below the program
        /// folder (empty: the program folder, where the DTMs are installed here).
        /// </summary>
        internal override void Start()
        {
            var typeInfo = (Fdt2TypeInfoProvider)Item.DTMTypeInfo;
            string[] deviceModel = (typeInfo.DeviceModel ?? string.Empty).Split(',');
            if (deviceModel.Length != 2)
            {
                throw new DTMStartException(DTMID, "The DTM type of '" + TAG + "' names no device model.");
            }
            string rootPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, typeInfo.DtmRootPath ?? string.Empty);
            FDTDTM = _list.InteractionManager.LoadDtm(new DtmObjectLoadingInfo
            {
                DtmObjectRef = new DynamicClassReference { Assembly = new AssemblyInfo { AssemblyName = deviceModel[1].Trim() }, ClassName = deviceModel[0].Trim() },
                DtmRootPath = rootPath,
                DtmTypeId = typeInfo.DeviceTypeId,
                DtmSystemTag = DtmSystemTag
            });
            Component.FrameApplication = _list;
            Component.RuntimeInformation.DtmSystemGuiLabel = TAG;
        }

        public override void GoOnline(ConnectMode connectMode)
        {
            Component.DeviceModel.CommunicationHandler.GoOnline(connectMode, DeviceTypeCheckMode.NoDeviceTypeCheck);
            SetState(DTMStateEnum.Online);
        }

        public override void GoOffline(bool forced)
        {
            Component.DeviceModel.CommunicationHandler.GoOffline((progress, state) => { });
            SetState(DTMStateEnum.Offline);
        }

        public override FunctionInfo DTMFunctions
        {
            get { return new FunctionInfo { Functions = new FdtList<FunctionItem>(Component.DeviceModel.GetExecutableFunctions()) }; }
        }

        /// <summary>
        /// The device model's functions are user interface functions, hosted by WPF.
        /// </summary>
        public override void ExecuteFunction(FunctionItem functionItem)
        {
            throw UserInterfaceNotSupported((ExecutableFunction)functionItem, "WPF");
        }

        public void SetChildBusAddresses(FdtList<DeviceAddressInfo> deviceAddressInfos, SetDeviceAddressMethod method)
        {
            throw NotSupported("SetChildBusAddresses");
        }

        /// <summary>
        /// The DTM stays with the interaction manager, which keeps what it loaded.
        /// </summary>
        protected override void Release()
        {
        }
    }
}
