using System.Collections.ObjectModel;
using Fdt;
using Fdt.Dtm;
using Solreria.LordaRia.Dtm.Shared.DtmUiMessages;
using Solreria.LordaRia.Dtm.Shared.Models;
using SydaRio.DtmManager.Gui;
using SydaRio.DtmManager.Gui.ViewModel;

namespace Solreria.LordaRia.Dtm.Gui.CommunicationLogUI
{
    /// <summary>
    /// View model of the communication log window: collects the trace entries the DTM sends while
    /// polling is on.
    /// </summary>
    public class CommunicationLogUIViewModel : DtmUiViewModel
    {
        /// <summary>
        /// Set by the view when it is loaded; entries are collected only while it is set.
        /// </summary>
        public bool _bIsPolling;

        /// <summary>
        /// Caption of the polling button.
        /// </summary>
        public string _btnContent;

        public CommunicationLogUIViewModel(IUiFunctionState uiFunctionState)
            : base(uiFunctionState, OperationMode.View)
        {
            LogList = new ObservableCollection<TSLogInfo>();
        }

        public ObservableCollection<TSLogInfo> LogList { get; private set; }

        /// <summary>
        /// Turns tracing on in the DTM and asks for what it has logged so far.
        /// </summary>
        protected override void CustomInitialize()
        {
            SendRequestMessages(new FdtList<DtmRequestMessage>(new CloseTSLogsRequest(InvokeId) { IsStop = false },
                                                               new TraceCommunicationLogRequest(InvokeId)));
        }

        protected override void ProcessMessages(DtmResponseMessage dtmResponseMessage)
        {
            var trace = dtmResponseMessage as TraceCommunicationLogResponse;
            if (trace != null)
            {
                if (!string.IsNullOrEmpty(trace.TransactionsLogs))
                {
                    LogList.Add(new TSLogInfo { Detail = trace.TransactionsLogs });
                }
            }
            else
            {
                base.ProcessMessages(dtmResponseMessage);
            }
        }

        protected override void ProcessEventMessage(DtmEventMessage dtmEventMessage)
        {
            var log = dtmEventMessage as TSLogChangedEventData;
            if (log != null && _bIsPolling)
            {
                LogList.Add(new TSLogInfo { Detail = log.Log });
            }
        }
    }
}
