/*
 * Hosts a modal advanced-settings WPF page as a DTM user interface function that always reports
 * View mode to the host. One view model is created in the constructor, and the control is built
 * lazily once around it. Its data context is bound after loading, through a DTM operation started
 * on the UI thread. Initialize hands the component to the view model, and Close runs the view
 * model's close work and then disposes it.
 */
using Fdt;
using Fdt.Deployment;
using Fdt.Dtm.CommonComponent.Contract.Configuration;
using Fdt.Dtm.CommonComponent.Contract.DtmOperations;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.Ui;
using Fdt.Interfaces;
using SydaRio.Dtm.DtmShared.Common;
using SydaRio.DtmManager.Gui;
using SydaRio.DtmManager.Utils;
using System;


namespace Solreria.LordaRia.Dtm.Gui.NetworkSettingUi.Dialog
{
    [DtmUserInterfaceFunctionControl(UiControlType.WPFPage, IsModal = true)]
    [DtmUserInterfaceFunction(7)]
    public class AdvancedSettingsUIFunction : UiFunctionBase
    {
        private readonly AdvancedSettingsUIViewModel _viewModel;
        private AdvancedSettings _control;

        public AdvancedSettingsUIFunction()
        {
            _viewModel = new AdvancedSettingsUIViewModel();
        }

        protected override object CreateControl()
        {
            if (_control == null)
            {
                // Repeated calls reuse this control, keeping one page per view model.
                _control = new AdvancedSettings(_viewModel);
            }

            return _control;
        }

        /// <summary>
        /// The mode is fixed and does not depend on any view model state.
        /// </summary>
        protected override UiOperationMode GetOperationMode() => UiOperationMode.View;


        protected override void OnControlLoaded()
        {
            var operation = new DtmOperation("ControlLoaded", new Action<DtmOperationContext>(context =>
            {
                _control.DataContext = _viewModel;

            }));

            // The operation is started with the Synchronous execution type on the UI thread, since
            // the control's data context must be set from the thread that owns it.
            UserInterfaceFunctionComponent.DtmOperation.Start(operation, DtmOperationExecutionType.Synchronous, DtmOperationThreadType.Ui);

        }

        protected override void Initialize(ManualDtmOperation operation, ProgressCallback progress)
        {
            if (operation == null)
            {
                throw new ArgumentNullException(nameof(operation));
            }
            _viewModel.Initialize(UserInterfaceFunctionComponent);
            operation.SetCompleted();
        }


        /// <summary>
        /// Close has no cancel path, so the operation is always marked completed after the view
        /// model is disposed.
        /// </summary>
        protected override void Close(ManualDtmOperation operation, ProgressCallback progress)
        {
            _viewModel.PerformCloseOperation(progress);
            _viewModel.Dispose();
            operation.SetCompleted();
        }


    }
}
