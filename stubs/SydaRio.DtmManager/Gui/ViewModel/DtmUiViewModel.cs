// Stand-in for SydaRio.DtmManager.Gui.ViewModel.DtmUiViewModel of the outside DTM framework: the view model of a DTM user
// interface function: it sends the function's requests to the DTM and hands the responses to the
// derived class and its pages, keeps the culture and resource translators, and carries out the
// standard actions (apply, close).

using System;
using System.Globalization;
using System.Linq;
using Fdt;
using Fdt.Dtm;
using SydaRio.DtmManager.DtmUiMessages;
using SydaRio.DtmManager.Globalization;

namespace SydaRio.DtmManager.Gui.ViewModel
{
    public abstract class DtmUiViewModel : ViewModelBase, IResourceProvider, IDisposable
    {
        private readonly ResourceProvider _resources = new ResourceProvider();
        private UserInterfaceFunctionComponent _component;
        private CultureInfo _currentCulture = CultureInfo.CurrentUICulture;

        protected DtmUiViewModel(IUiFunctionState uiFunctionState, OperationMode operationMode)
        {
            OperationMode = operationMode;
            InvokeId = Guid.NewGuid();
            PageSelector = new PageSelectorViewModel();
            StandardActions = new StandardActionsViewModel();
        }

        public OperationMode OperationMode { get; private set; }

        public Guid InvokeId { get; private set; }

        public PageSelectorViewModel PageSelector { get; private set; }

        public StandardActionsViewModel StandardActions { get; private set; }

        public CultureInfo CurrentCulture
        {
            get { return _currentCulture; }
        }

        public void Initialize(UserInterfaceFunctionComponent component)
        {
            _component = component;
            _component.DtmFunctions.UiFunctionEventSent += HandleDtmEvent;
            CreateResourceTranslators();
            _resources.SetCulture(_currentCulture);
            InitializeFdtDataSource();
            CreatePageViewModels();
            foreach (PageSelectorItemViewModel node in PageSelector.AllNodes.Where(node => node.PageViewModel != null))
            {
                node.PageViewModel.Initialize(this);
            }

            SendRequestMessages(new FdtList<DtmRequestMessage>(new InitializeDtmUiRequest(InvokeId) { CultureName = _currentCulture.Name }));
            CustomInitialize();
        }

        /// <summary>Sends each request to the DTM and hands its response on.</summary>
        public void SendRequestMessages(FdtList<DtmRequestMessage> requests)
        {
            foreach (DtmRequestMessage request in requests)
            {
                DtmResponseMessage response = _component.Connector.ProcessRequest(_component.FunctionId, request);
                if (response != null)
                {
                    ProcessMessages(response);
                }
            }
        }

        public void HandleApply()
        {
            foreach (PageSelectorItemViewModel node in PageSelector.AllNodes.Where(node => node.PageViewModel != null))
            {
                node.PageViewModel.ApplyAllChanges(true);
            }

            SendRequestMessages(new FdtList<DtmRequestMessage>(new ApplyChangesRequest(InvokeId)));
        }

        /// <summary>Asks the frame to close the function; no frame listens in this build.</summary>
        public void HandleClose()
        {
        }

        /// <summary>The DTM offers no help pages; nothing is opened.</summary>
        public void HandleHelp()
        {
        }

        public virtual void HandleCustomAction(int actionId)
        {
        }

        public void PerformCloseOperation(ProgressCallback progress)
        {
            foreach (PageSelectorItemViewModel node in PageSelector.AllNodes.Where(node => node.PageViewModel != null))
            {
                node.PageViewModel.PageControlUnloaded();
            }

            if (progress != null)
            {
                progress(new ProgressInfo(100), null);
            }
        }

        public void Dispose()
        {
            if (_component != null)
            {
                _component.DtmFunctions.UiFunctionEventSent -= HandleDtmEvent;
            }
        }

        public IResourceTranslator GetTranslator(string resourceModule)
        {
            return _resources.GetTranslator(resourceModule);
        }

        public IResourceTranslator GetDefaultTranslator()
        {
            return _resources.GetDefaultTranslator();
        }

        protected virtual void CreateResourceTranslators()
        {
        }

        protected void AddResourceTranslator(IResourceTranslator translator)
        {
            translator.CurrentCulture = _currentCulture;
            _resources.AddTranslator(translator);
        }

        protected virtual void InitializeFdtDataSource()
        {
        }

        /// <summary>Tells the frame where the shown values come from; no frame asks in this build.</summary>
        protected void SetFdtDataSource(DataSource dataSource)
        {
        }

        protected virtual void CreatePageViewModels()
        {
        }

        protected virtual void CustomInitialize()
        {
        }

        protected void SetCulture(CultureInfo culture)
        {
            _currentCulture = culture;
            _resources.SetCulture(culture);
            OnPropertyChanged("CurrentCulture");
        }

        /// <summary>Translates a token of the user interface's own resources.</summary>
        protected string GuiT(string token)
        {
            return _resources.TranslateToken(new TextToken(token, false));
        }

        /// <summary>Hands a response to every page; derived classes handle their own first.</summary>
        protected virtual void ProcessMessages(DtmResponseMessage dtmResponseMessage)
        {
            foreach (PageSelectorItemViewModel node in PageSelector.AllNodes.Where(node => node.PageViewModel != null))
            {
                node.PageViewModel.Receive(dtmResponseMessage);
            }
        }

        /// <summary>Called for every event the DTM sends its user interfaces.</summary>
        protected virtual void ProcessEventMessage(DtmEventMessage dtmEventMessage)
        {
        }

        private void HandleDtmEvent(object sender, DtmEventMessage eventMessage)
        {
            ProcessEventMessage(eventMessage);
        }
    }
}
