/*
 * Drives the live scanning page. StartScan clears Devices and sends a scan request, and each scan
 * response appends the devices it reports. Poll and StopPolling send start- and stop-polling
 * requests for SelectedDevice. Start-polling responses replace PollingInfo through SetProperty,
 * and all other responses pass to the base class.
 */
using System.Collections.ObjectModel;
using Fdt;
using Fdt.Dtm;
using Solreria.LordaRia.Dtm.Shared.DtmUiMessages;
using Solreria.LordaRia.Dtm.Shared.Models;
using SydaRio.DtmManager.Gui;
using SydaRio.DtmManager.Gui.ViewModel;

namespace Solreria.LordaRia.Dtm.Gui.LiveScanningUI
{
    /// <summary>
    /// View model of the live scanning page: scans the HART network through the DTM, then polls the
    /// process values of the chosen device.
    /// </summary>
    public class LiveScanningUIViewModel : DtmUiViewModel
    {
        private LiveScanningInfo _selectedDevice;
        private LS_PollingInfo _pollingInfo;

        /// <summary>
        /// Set while a scan runs; the page cannot be closed then.
        /// </summary>
        public bool isStartScanning;

        public LiveScanningUIViewModel(IUiFunctionState uiFunctionState)
            : base(uiFunctionState, OperationMode.Normal)
        {
            Devices = new ObservableCollection<LiveScanningInfo>();
        }

        public ObservableCollection<LiveScanningInfo> Devices { get; private set; }

        public LiveScanningInfo SelectedDevice
        {
            get { return _selectedDevice; }
            set { SetProperty(ref _selectedDevice, value); }
        }

        public LS_PollingInfo PollingInfo
        {
            get { return _pollingInfo; }
            private set { SetProperty(ref _pollingInfo, value); }
        }

        public void StartScan()
        {
            // The flag is cleared in finally, so it is true only while SendRequestMessages runs,
            // even if that call throws.
            isStartScanning = true;
            try
            {
                // Cleared before the request, so devices from an earlier scan do not remain when
                // the response appends the new ones.
                Devices.Clear();
                SendRequestMessages(new FdtList<DtmRequestMessage>(new ScanningDevRequest(InvokeId)));
            }
            finally
            {
                isStartScanning = false;
            }
        }

        /// <summary>
        /// Reads the process values of the selected device once.
        /// </summary>
        public void Poll()
        {
            if (SelectedDevice != null)
            {
                SendRequestMessages(new FdtList<DtmRequestMessage>(new LS_StartPollingRequest(InvokeId, SelectedDevice)));
            }
        }

        public void StopPolling()
        {
            // Unlike Poll, this sends even when SelectedDevice is null, passing null in the
            // request.
            SendRequestMessages(new FdtList<DtmRequestMessage>(new LS_StopPollingRequest(InvokeId, SelectedDevice)));
        }

        protected override void ProcessMessages(DtmResponseMessage dtmResponseMessage)
        {
            var scan = dtmResponseMessage as ScanningDevResponse;
            var polling = dtmResponseMessage as LS_StartPollingResponse;
            if (scan != null)
            {
                // A response with null DevInfos adds nothing, and devices are only appended, so
                // several responses to one scan accumulate in Devices.
                if (scan.DevInfos != null)
                {
                    foreach (LiveScanningInfo device in scan.DevInfos)
                    {
                        Devices.Add(device);
                    }
                }
            }
            else if (polling != null)
            {
                PollingInfo = polling.PollingInfo;
            }
            else
            {
                base.ProcessMessages(dtmResponseMessage);
            }
        }
    }
}
