// Stand-in for the OEM FDT container runtime's proxy of a running DTM: what the FDT 1.2 and FDT 2
// proxies share (identity, state, events, the calls no DTM here offers). The derived proxies start
// their DTM and hand it the frame's own calls (functions among them); what they cannot hand on, a
// DTM user interface among it, raises DTMFunctionNotSupportedException.
using System;
using Fdt.Dtm;
using Fdt.Dtm.Functions;
using OEMFDTContainer.Runtime.Exceptions;

namespace OEMFDTContainer.Runtime.Impl
{
    internal abstract class DTMProxy : IDTMProxy
    {
        private readonly DTMProxyEvents _events = new DTMProxyEvents();
        private DTMStateEnum _state = DTMStateEnum.Offline;

        protected DTMProxy(DTMListItem item)
        {
            Item = item;
        }

        protected DTMListItem Item { get; private set; }

        public string DTMID
        {
            get { return Item.DTMID; }
        }

        public string TAG
        {
            get { return Item.TAG; }
            set { Item.TAG = value; }
        }

        public abstract FDTVersion FdtVersion { get; }

        public TypeInfoProvider DTMDeviceTypeInfo
        {
            get { return Item.DTMTypeInfo; }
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

        public abstract OnlineTransfer SupportedOnlineTransfer { get; }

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

        /// <summary>The functions the DTM lists, as executable functions (UI functions open a user interface).</summary>
        public abstract FunctionInfo DTMFunctions { get; }

        /// <summary>
        /// No DTM here states a default function: the FDT 1.2 function document has no such entry
        /// and the DTM framework's device model names none.
        /// </summary>
        public string DefaultFunctionId
        {
            get { throw NotSupported("DefaultFunctionId"); }
        }

        public abstract void ExecuteFunction(FunctionItem functionItem);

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

        public abstract void GoOnline(ConnectMode connectMode);

        public abstract void GoOffline(bool forced);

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

        public void SetChildBusAddresses(string[] childDtmIds)
        {
            throw NotSupported("SetChildBusAddresses");
        }

        /// <summary>
        /// Saving the DTM writes its list item's data into the project.
        /// </summary>
        public void Save()
        {
            Item.MarkChanged();
        }

        /// <summary>
        /// An online DTM is taken offline first; then the DTM is released, also when that failed.
        /// A released proxy is not released again.
        /// </summary>
        public void Dispose()
        {
            if (Item.RunningProxy != this)
            {
                return;
            }
            try
            {
                if (IsOnline)
                {
                    GoOffline(true);
                }
            }
            finally
            {
                try
                {
                    Release();
                }
                finally
                {
                    Item.ReleaseProxy(this);
                }
            }
        }

        /// <summary>Starts the DTM (the list item drops the proxy when this throws).</summary>
        internal abstract void Start();

        protected abstract void Release();

        protected void SetState(DTMStateEnum state)
        {
            if (_state == state)
            {
                return;
            }
            _state = state;
            _events.OnDTMStateChanged(this, DTMID, state, null);
            Item.OnStateChanged(state);
        }

        protected void RequireOnline(string function)
        {
            if (!IsOnline)
            {
                throw new InvalidDTMStateException(DTMID, function + " needs the DTM online.");
            }
        }

        protected DTMFunctionNotSupportedException NotSupported(string function)
        {
            return new DTMFunctionNotSupportedException(DTMID, "The DTM does not offer " + function + ".");
        }

        /// <summary>A DTM user interface (WPF for FDT 2, ActiveX for FDT 1.2) runs on Windows only.</summary>
        protected DTMFunctionNotSupportedException UserInterfaceNotSupported(ExecutableFunction function, string kind)
        {
            return new DTMFunctionNotSupportedException(DTMID, "Function " + function.FunctionId + " opens the DTM's " + kind + " user interface, which runs on Windows only.");
        }
    }
}
