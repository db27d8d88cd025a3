/*
 * Exposes the network settings screen as a window-type DTM user interface function and forwards
 * its life cycle to one NetworkSettingsUIViewModel created with the function. Initialize hands the
 * view model the interface component, CreateControl builds the view once and OnControlLoaded binds
 * it. Apply and close requests are passed on, and Close ends by disposing the view model, so
 * nothing may use it afterwards.
 */
using Fdt;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.Ui;
using Solreria.LordaRia.Dtm.Shared;
using SydaRio.DtmManager.Gui;
using SydaRio.DtmManager.Utils;

namespace Solreria.LordaRia.Dtm.Gui.NetworkSettingUi
{
    /// <summary>
    /// Registers the network settings screen under Constants.NetworkSettingsUIFunctionId.
    /// </summary>
    [DtmUserInterfaceFunction(Constants.NetworkSettingsUIFunctionId)]
    [DtmUserInterfaceFunctionControl(Fdt.Deployment.UiControlType.Window)]
    public class NetworkSettingsUIFunction : UiFunctionBase
    {
        private readonly NetworkSettingsUIViewModel _viewModel;
        private NetworkSettingsUI _control;

        public NetworkSettingsUIFunction()
        {
            _viewModel = new NetworkSettingsUIViewModel(this);
        }

        /// <summary>
        /// Builds the view on the first call and returns that same instance on every later call.
        /// </summary>
        protected override object CreateControl()
        {
            if (_control == null)
            {
                _control = new NetworkSettingsUI(_viewModel);
            }

            return _control;
        }

        protected override UiOperationMode GetOperationMode()
        {
            return UiOperationMode.Normal;
        }

        protected override void OnControlLoaded()
        {
            // DataContext is set on the UI thread; _control is only non-null once CreateControl
            // has run.
            this.RunOnUiThread(context =>
            {
                _control.DataContext = _viewModel;
            }, "ControlLoaded");
        }

        protected override void Initialize(ManualDtmOperation operation, ProgressCallback progress)
        {
            _viewModel.Initialize(UserInterfaceFunctionComponent);
            // The operation completes synchronously, right after the view model is initialized.
            operation.SetCompleted();
        }

        protected override void HandleApply()
        {
            _viewModel.HandleApply();
        }

        protected override void HandleClose()
        {
            _viewModel.HandleClose();
        }

        protected override void Close(ManualDtmOperation operation, ProgressCallback progress)
        {
            // The close steps run first, then disposal, and only then is completion reported.
            _viewModel.PerformCloseOperation(progress);
            _viewModel.Dispose();
            operation.SetCompleted();
        }
    }
}
