// Stand-in for OEMFDTContainer.Runtime.IDTMProxy of the outside OEM FDT container runtime.
using System;
using Fdt.Dtm;
using Fdt.Dtm.Functions;
using Fdt.Communication;
namespace OEMFDTContainer.Runtime
{
    /// <summary>An open DTM: its functions, channels, state and online operations.</summary>
    public interface IDTMProxy : IDisposable
    {
        string DTMID { get; }

        string TAG { get; set; }

        FDTVersion FdtVersion { get; }

        TypeInfoProvider DTMDeviceTypeInfo { get; }

        DTMStateEnum DTMState { get; }

        DTMProxyEvents Events { get; }

        int DTMProcessID { get; }

        bool IsBusy { get; }

        bool IsGUIOpened { get; }

        bool IsOnline { get; }

        bool IsScanningForHardware { get; }

        bool SupportsHardwareScan { get; }

        OnlineTransfer SupportedOnlineTransfer { get; }

        bool HasBlocks { get; }

        bool HasCommChannels { get; }

        bool HasModules { get; }

        IDTMProxyList Blocks { get; }

        ICommChannelProxyList CommChannels { get; }

        IModuleProxyList Modules { get; }

        FunctionInfo DTMFunctions { get; }

        string DefaultFunctionId { get; }

        void ExecuteFunction(FunctionItem functionItem);

        void OpenGUI(bool modal);

        void OpenGUI(Guid applicationId, bool modal);

        void CloseAllGUIs();

        void GoOnline(ConnectMode connectMode);

        void GoOffline(bool forced);

        void UploadParameters();

        void DownloadParameters();

        void CancelOperation();

        void ScanHardware(DTMScanResultHandler callback);

        void CancelScanHardware();

        void SetChildBusAddresses(string[] childDtmIds);

        void Save();
    }
}
