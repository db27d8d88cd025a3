/*
 * Fills the About page's Versions list from the DTM. On initialization it sends one VersionRequest
 * tagged with InvokeId. When a VersionResponse arrives, the list's contents are replaced with the
 * response's lines, and any other response goes to the base class's handling.
 */
using System.Collections.ObjectModel;
using Fdt;
using Fdt.Dtm;
using Solreria.LordaRia.Dtm.Shared.DtmUiMessages;
using SydaRio.DtmManager.Gui;
using SydaRio.DtmManager.Gui.ViewModel;

namespace Solreria.LordaRia.Dtm.Gui.CommonUI
{
    /// <summary>
    /// View model of the About window: the version lines of the DTM and the comm server.
    /// </summary>
    public class AboutPageUIViewModel : DtmUiViewModel
    {
        public AboutPageUIViewModel(IUiFunctionState uiFunctionState)
            : base(uiFunctionState, OperationMode.View)
        {
            Versions = new ObservableCollection<string>();
        }

        public ObservableCollection<string> Versions { get; private set; }

        protected override void CustomInitialize()
        {
            SendRequestMessages(new FdtList<DtmRequestMessage>(new VersionRequest(InvokeId)));
        }

        protected override void ProcessMessages(DtmResponseMessage dtmResponseMessage)
        {
            var versions = dtmResponseMessage as VersionResponse;
            if (versions != null)
            {
                // Clearing first means a repeated response replaces the lines instead of appending
                // duplicates, and the same collection instance stays, so bindings keep working.
                Versions.Clear();
                foreach (string line in versions.Versions)
                {
                    Versions.Add(line);
                }
            }
            else
            {
                base.ProcessMessages(dtmResponseMessage);
            }
        }
    }
}
