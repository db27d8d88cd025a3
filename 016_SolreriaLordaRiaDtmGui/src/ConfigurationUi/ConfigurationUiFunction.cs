/*
 * Hosts a WPF configuration UI function by wiring one lazily created control to a view model built
 * in the constructor. Initialization and closing run through operations that are marked completed
 * only after the view model has done its part. Apply, close, help and custom-action requests are
 * forwarded unchanged to the view model.
 */
using Fdt;
using Fdt.Deployment;
using Fdt.Dtm.CommonComponent.Contract.Configuration;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using SydaRio.DtmManager.Gui;
using SydaRio.DtmManager.Utils;

namespace Solreria.LordaRia.Dtm.Gui.ConfigurationUi
{
    [DtmUserInterfaceFunction(5)]
    [DtmUserInterfaceFunctionControl(UiControlType.Wpf)]
    public class ConfigurationUiFunction : UiFunctionBase
    {
        private readonly ConfigurationUiViewModel _viewModel;
        /// <summary>
        /// Created on the first CreateControl call and reused afterwards; OnControlLoaded expects
        /// it to exist already.
        /// </summary>
        private ConfigurationUi _uiControl;

        /// <summary>
        ///  Initializes a new instance of the ConfigurationUiFunction class.
        /// </summary>
        public ConfigurationUiFunction()
        {
            _viewModel = new ConfigurationUiViewModel(this);
        }

        protected override object CreateControl()
        {
            // Repeated calls return the same instance, so the DataContext set in OnControlLoaded
            // stays attached to the returned control.
            if (_uiControl == null)
            {
                _uiControl = new ConfigurationUi();
            }

            return _uiControl;
        }

        protected override Fdt.Dtm.Ui.UiOperationMode GetOperationMode()
        {
            // Only ReadOnly maps to ReadOnly; every other value, including the Both mode the view
            // model is constructed with, maps to ReadWrite.
            return _viewModel.OperationMode == OperationMode.ReadOnly ? Fdt.Dtm.Ui.UiOperationMode.ReadOnly : Fdt.Dtm.Ui.UiOperationMode.ReadWrite;
        }

        protected override void OnControlLoaded()
        {
            // The DataContext of a WPF control must be set on its UI thread, so the assignment is
            // marshalled there.
            this.RunOnUiThread(context =>
            {
                // Establish the View Model as the source of data, known as the DataContext in Windows Presentation Foundation (WPF)
                _uiControl.DataContext = _viewModel;
            }, "ControlLoaded");
        }

        protected override void Initialize(ManualDtmOperation operation, ProgressCallback progress)
        {
            // The view model receives the component before the operation is marked completed, so
            // it is ready when the base class continues.
            _viewModel.Initialize(UserInterfaceFunctionComponent);

            // Indicate to the base implementation what currently has been completed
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

        protected override void HandleHelp()
        {
            _viewModel.HandleHelp();
        }

        protected override void HandleCustomAction(int actionId)
        {
            _viewModel.HandleCustomAction(actionId);
        }

        protected override void Close(ManualDtmOperation operation, ProgressCallback progress)
        {
             // The close work runs with the progress callback first, and only then is the view
             // model disposed, since the close work still uses it.
             _viewModel.PerformCloseOperation(progress);
            _viewModel.Dispose();

            // Indicate to the base implementation what currently has been completed
            operation.SetCompleted();
        }
    }
}
