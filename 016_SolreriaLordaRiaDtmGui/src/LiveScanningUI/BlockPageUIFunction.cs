/*
 * Hosts a live-scanning WPF page as a DTM user interface function, with a single view model
 * created in the constructor holding the page's state and button handling. The page control is
 * built lazily once, and its data context is bound on the UI thread after it loads. The view
 * model's operation mode decides whether the host sees a view-only or a normal UI. Closing is
 * refused while scanning runs; otherwise the view model does its close work and is disposed.
 */
using Fdt;
using Fdt.Deployment;
using Fdt.Dtm.CommonComponent.Contract.Configuration;
using Fdt.Dtm.CommonComponent.Contract.DtmOperations;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.Ui;
using Fdt.Interfaces;
using Solreria.LordaRia.Dtm.Shared;
using SydaRio.Dtm.DtmShared.Common;
using SydaRio.DtmManager.Gui;
using SydaRio.DtmManager.Utils;
using System;
namespace Solreria.LordaRia.Dtm.Gui.LiveScanningUI
{
    [DtmUserInterfaceFunctionControl(UiControlType.WPFPage)]
    [DtmUserInterfaceFunction(8)]
    public class BlockPageUIFunction : UiFunctionBase
    {
        private readonly LiveScanningUIViewModel _viewModel;
        private LiveScanningUI _control;

        public BlockPageUIFunction()
        {

            // The view model is given this function instance, so it can call back into the hosting
            // function.
            _viewModel = new LiveScanningUIViewModel(this);

        }

        protected override object CreateControl()
        {
            // Later calls return the same control, so only one page is ever bound to the one view
            // model.
            if (_control == null)
            {
                _control = new LiveScanningUI(_viewModel);
            }


            return _control;
        }

        protected override UiOperationMode GetOperationMode()
        {

            // Only View maps to View; every other mode is reported as Normal.
            if (_viewModel.OperationMode == OperationMode.View)
            {
                return UiOperationMode.View;
            }
            else
            {
                return UiOperationMode.Normal;
            }

        }

        protected override void OnControlLoaded()
        {
            // WPF control properties must be set on the thread that owns the control, so the
            // binding runs through the UI thread; it relies on CreateControl having built the
            // control already.
            this.RunOnUiThread((Action<DtmOperationContext>)((context) =>
            {
                _control.DataContext = _viewModel;

            }), "ControlLoaded");


        }

        protected override void Initialize(ManualDtmOperation operation, ProgressCallback progress)
        {
            if (operation == null)
            {
                throw new ArgumentNullException(nameof(operation));
            }
            // A null operation throws before the view model is touched.
            _viewModel.Initialize(UserInterfaceFunctionComponent);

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

            this.RunOnUiThread((Action<DtmOperationContext>)((context) =>
            {
                // The action id goes to the view model unchanged, on the UI thread.
                _viewModel.HandleCustomAction(actionId);

            }), "HandleLiveScanning");
        }

        protected override void Close(ManualDtmOperation operation, ProgressCallback progress)
        {

            // While scanning runs, the user gets a warning and the operation is cancelled, so the
            // view model is neither closed nor disposed and the page stays open.
            if (_viewModel.isStartScanning)
            {
                System.Windows.MessageBox.Show("The scanning is in progress and cannot be exited", "LordaRia", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
                operation.SetCancelled();
                return;
            }

            _viewModel.PerformCloseOperation(progress);
            // Disposal comes after the close work, so the view model is not used after this point.
            _viewModel.Dispose();
            operation.SetCompleted();
        }
    }
}
