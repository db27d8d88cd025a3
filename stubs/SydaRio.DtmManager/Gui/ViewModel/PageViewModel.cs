// Stand-in for SydaRio.DtmManager.Gui.ViewModel.PageViewModel of the outside DTM framework: the view model of one page of a DTM
// user interface: its controls, bound by id to the DTM parameters of a parameter group, read from
// and written to the DTM through the page's user interface view model.

using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using Fdt;
using Fdt.Dtm;
using SydaRio.DtmManager.DtmUiMessages;

namespace SydaRio.DtmManager.Gui.ViewModel
{
    public abstract class PageViewModel : ViewModelBase
    {
        protected PageViewModel()
            : this(null)
        {
        }

        protected PageViewModel(string groupId)
        {
            GroupId = groupId;
            ControlData = new ObservableCollection<ControlViewModel>();
        }

        public string GroupId { get; private set; }

        public DtmUiViewModel Parent { get; private set; }

        public ObservableCollection<ControlViewModel> ControlData { get; private set; }

        internal void Initialize(DtmUiViewModel parent)
        {
            Parent = parent;
            CreateControlData();
            CustomInitialize();
        }

        internal void Receive(DtmResponseMessage message)
        {
            ProcessMessage(message);
        }

        public virtual void PageControlLoaded()
        {
        }

        public void PageControlUnloaded()
        {
        }

        /// <summary>Keeps or drops the changes made in the page: kept changes go to the DTM.</summary>
        public virtual void ApplyAllChanges(bool apply)
        {
            var changed = ControlData.Where(control => control.IsModified).ToList();
            if (changed.Count == 0)
            {
                return;
            }

            if (apply)
            {
                var values = new FdtList<ParameterValueInfo>(changed.Select(control => new ParameterValueInfo { Id = control.Id, Value = control.Value }));
                SendRequestMessages(new FdtList<DtmRequestMessage>(new SetParameterValuesRequest(GetInvokeId(), values)));
            }
            else
            {
                RefreshControlData(DataSource.Device);
            }
        }

        public void LogException(string source, Exception exception)
        {
            Trace.WriteLine(string.Format("{0}: {1}", source, exception));
        }

        protected virtual void CreateControlData()
        {
        }

        protected virtual void CustomInitialize()
        {
        }

        /// <summary>Takes the values of the parameters the page's controls show from the DTM.</summary>
        protected virtual void ProcessMessage(DtmResponseMessage dtmResponseMessage)
        {
            var values = dtmResponseMessage as ParameterValuesResponse;
            if (values == null || values.Values == null)
            {
                return;
            }

            foreach (ParameterValueInfo info in values.Values)
            {
                ControlViewModel control = ControlData.FirstOrDefault(candidate => candidate.Id == info.Id);
                if (control != null)
                {
                    control.Update(info);
                }
            }
        }

        protected T GetControlById<T>(string id) where T : ControlViewModel
        {
            return ControlData.OfType<T>().FirstOrDefault(control => control.Id == id);
        }

        /// <summary>Asks the DTM for the values of the controls' parameters.</summary>
        protected void RefreshControlData(DataSource dataSource)
        {
            if (Parent == null || ControlData.Count == 0)
            {
                return;
            }

            var ids = new FdtList<string>(ControlData.Select(control => control.Id));
            SendRequestMessages(new FdtList<DtmRequestMessage>(new GetParameterValuesRequest(GetInvokeId(), ids)));
        }

        /// <summary>
        /// Works out the page's summary state for the frame; no frame shows it in this build.
        /// </summary>
        protected void RefreshPageSummaryState()
        {
        }

        protected Guid GetInvokeId()
        {
            return Parent.InvokeId;
        }

        protected void SendRequestMessages(FdtList<DtmRequestMessage> requests)
        {
            Parent.SendRequestMessages(requests);
        }
    }
}
