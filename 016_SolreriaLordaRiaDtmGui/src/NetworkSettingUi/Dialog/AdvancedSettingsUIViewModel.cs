/*
 * Loads the DTM's current comm server address and port into two bindable properties and hands them
 * back as a function result. CustomInitialize sends one GetNetworkSettingsInfoRequest tagged with
 * InvokeId. The matching response arrives through ProcessMessages, which fills HttpAddress and
 * HttpPort. Result packs whatever those two properties hold at the moment it is read.
 */
using Fdt;
using Fdt.Dtm;
using Fdt.Dtm.Functions;
using Solreria.LordaRia.Dtm.Shared.DialogResults;
using Solreria.LordaRia.Dtm.Shared.DtmUiMessages;
using SydaRio.DtmManager.Gui;
using SydaRio.DtmManager.Gui.ViewModel;

namespace Solreria.LordaRia.Dtm.Gui.NetworkSettingUi.Dialog
{
    /// <summary>
    /// View model of the modal advanced settings dialog: the comm server's address and port,
    /// starting from the DTM's current network settings. Its result is what the DTM reads when the
    /// dialog closes.
    /// </summary>
    public class AdvancedSettingsUIViewModel : DtmUiViewModel
    {
        private string _httpAddress;
        private string _httpPort;

        /// <summary>
        /// No parent is passed, and the dialog always runs in edit mode.
        /// </summary>
        public AdvancedSettingsUIViewModel()
            : base(null, OperationMode.Edit)
        {
        }

        public string HttpAddress
        {
            get { return _httpAddress; }
            set { SetProperty(ref _httpAddress, value); }
        }

        public string HttpPort
        {
            get { return _httpPort; }
            set { SetProperty(ref _httpPort, value); }
        }

        /// <summary>
        /// A new result is built on every read from the current values, so it reflects the user's
        /// latest edits; if it is read before the response arrives, both values are still null.
        /// </summary>
        public FunctionResult Result
        {
            get { return new SetAdvancedSettingsResult(HttpAddress, HttpPort).FunctionResult; }
        }

        protected override void CustomInitialize()
        {
            SendRequestMessages(new FdtList<DtmRequestMessage>(new GetNetworkSettingsInfoRequest(InvokeId)));
        }

        protected override void ProcessMessages(DtmResponseMessage dtmResponseMessage)
        {
            var settings = dtmResponseMessage as GetNetworkSettingsInfoResponse;
            if (settings != null)
            {
                // A response without Info leaves both properties as they were.
                if (settings.Info != null)
                {
                    HttpAddress = settings.Info.HttpAddress;
                    HttpPort = settings.Info.HttpPort;
                }
            }
            else
            {
                // Every other response type is left to the base class.
                base.ProcessMessages(dtmResponseMessage);
            }
        }
    }
}
