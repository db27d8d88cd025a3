// Stand-in for the OEM FDT container runtime's proxy of an FDT 1.2 DTM: it keeps the DTM's COM
// object and its online state. The FDT 1.2 interop stand-in offers none of the DTM's own calls, so
// what needs them reports DTMFunctionNotSupportedException.
using System;
using Fdt.Dtm;
using Fdt.Dtm.Functions;
using OEMFDTContainer.Runtime.Exceptions;
using OEMFDTContainer.Runtime.Xml;

namespace OEMFDTContainer.Runtime.Impl
{
    internal class Fdt12xDTMProxy : IFDT12xDTMProxy
    {
        private readonly DTMListItem _item;
        private readonly DTMProxyEvents _events = new DTMProxyEvents();
        private DTMStateEnum _state = DTMStateEnum.Offline;

        public Fdt12xDTMProxy(DTMListItem item, Jigfdt.Fdt100.IDtm dtm)
        {
            _item = item;
            FDTDTM = dtm;
        }

        public Jigfdt.Fdt100.IDtm FDTDTM { get; private set; }

        public string DTMID
        {
            get { return _item.DTMID; }
        }

        public string TAG
        {
            get { return _item.TAG; }
            set { _item.TAG = value; }
        }

        public FDTVersion FdtVersion
        {
            get { return FDTVersion.FdtVersion12; }
        }

        public TypeInfoProvider DTMDeviceTypeInfo
        {
            get { return _item.DTMTypeInfo; }
        }

        public DTMStateEnum DTMState
        {
            get { return _state; }
        }

        public DTMProxyEvents Events
        {
            get { return _events; }
        }

        public int DTMProcessID
        {
            get { return System.Diagnostics.Process.GetCurrentProcess().Id; }
        }

        public bool IsBusy
        {
            get { return _state == DTMStateEnum.Busy; }
        }

        public bool IsGUIOpened
        {
            get { return false; }
        }

        public bool IsOnline
        {
            get { return _state >= DTMStateEnum.Online; }
        }

        public bool IsScanningForHardware
        {
            get { return false; }
        }

        public bool SupportsHardwareScan
        {
            get { return false; }
        }

        public OnlineTransfer SupportedOnlineTransfer
        {
            get { return FDTDTM is Jigfdt.Fdt100.IDtmOnlineParameter ? OnlineTransfer.Upload | OnlineTransfer.Download : OnlineTransfer.None; }
        }

        public bool HasBlocks
        {
            get { return false; }
        }

        public bool HasCommChannels
        {
            get { return false; }
        }

        public bool HasModules
        {
            get { return false; }
        }

        public bool HasProcessChannels
        {
            get { return false; }
        }

        public IDTMProxyList Blocks
        {
            get { throw NotSupported("Blocks"); }
        }

        public ICommChannelProxyList CommChannels
        {
            get { throw NotSupported("CommChannels"); }
        }

        public IModuleProxyList Modules
        {
            get { throw NotSupported("Modules"); }
        }

        public IProcessChannelProxyList ProcessChannels
        {
            get { throw NotSupported("ProcessChannels"); }
        }

        public FunctionInfo DTMFunctions
        {
            get { throw NotSupported("DTMFunctions"); }
        }

        public string DefaultFunctionId
        {
            get { throw NotSupported("DefaultFunctionId"); }
        }

        public BusAddress[] BusAddress
        {
            get { throw NotSupported("BusAddress"); }
        }

        public DTMItemInfoListXml DTMInstanceDataList
        {
            get { throw NotSupported("DTMInstanceDataList"); }
        }

        public DTMParameterXml DTMParameters
        {
            get { throw NotSupported("DTMParameters"); }
            set { throw NotSupported("DTMParameters"); }
        }

        public void GoOnline(ConnectMode connectMode)
        {
            SetState(DTMStateEnum.Online);
        }

        public void GoOffline(bool forced)
        {
            SetState(DTMStateEnum.Offline);
        }

        public void UploadParameters()
        {
            RequireOnline("UploadParameters");
            throw NotSupported("UploadParameters");
        }

        public void DownloadParameters()
        {
            RequireOnline("DownloadParameters");
            throw NotSupported("DownloadParameters");
        }

        public void CancelOperation()
        {
        }

        public void ScanHardware(DTMScanResultHandler callback)
        {
            throw NotSupported("ScanHardware");
        }

        public void CancelScanHardware()
        {
        }

        public void ExecuteFunction(FunctionItem functionItem)
        {
            throw NotSupported("ExecuteFunction");
        }

        public void OpenGUI(bool modal)
        {
            throw NotSupported("OpenGUI");
        }

        public void OpenGUI(Guid applicationId, bool modal)
        {
            throw NotSupported("OpenGUI");
        }

        public void CloseAllGUIs()
        {
        }

        public void SetChildBusAddresses(string[] childDtmIds)
        {
            throw NotSupported("SetChildBusAddresses");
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
        /// Saving the DTM writes its list item's data into the project.
        /// </summary>
        public void Save()
        {
            _item.MarkChanged();
        }

        public void Dispose()
        {
            if (IsOnline)
            {
                SetState(DTMStateEnum.Offline);
            }
            _item.ReleaseProxy(this);
        }

        private void SetState(DTMStateEnum state)
        {
            if (_state == state)
            {
                return;
            }
            _state = state;
            _events.OnDTMStateChanged(this, DTMID, state, null);
            _item.OnStateChanged(state);
        }

        private void RequireOnline(string function)
        {
            if (!IsOnline)
            {
                throw new InvalidDTMStateException(DTMID, function + " needs the DTM online.");
            }
        }

        private DTMFunctionNotSupportedException NotSupported(string function)
        {
            return new DTMFunctionNotSupportedException(DTMID, "The DTM does not offer " + function + ".");
        }
    }
}
