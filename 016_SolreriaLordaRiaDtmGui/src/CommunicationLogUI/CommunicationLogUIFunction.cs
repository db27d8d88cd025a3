#region Using Directives

using Fdt.Dtm.CommonComponent.Contract.Configuration;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.Ui;
using Solreria.LordaRia.Dtm.Gui.CommunicationLogUI;
using SydaRio.DtmManager.Gui;
using SydaRio.DtmManager.Utils;

#endregion

namespace Solreria.LordaRia.Dtm.Gui.CommunicationLogUI
{
    /// <summary>
    /// Interaction logic for CommunicationLogUIFunction
    /// </summary>
    [DtmUserInterfaceFunction(9)]
    [DtmUserInterfaceFunctionControl(Fdt.Deployment.UiControlType.Window)]
    public class CommunicationLogUIFunction : UiFunctionBase
    {
        #region Fields

        /// <summary>
        /// Created once in the constructor, handed to the control and disposed in Close. It must
        /// not be used after Close.
        /// </summary>
        private readonly CommunicationLogUIViewModel _viewModel;

        private CommunicationLogUI _control;
        #endregion
        #region Constructors and Destructors

        public CommunicationLogUIFunction()
        {
            _viewModel = new CommunicationLogUIViewModel(this);
        }

        #endregion
        #region Overridden Base Members

        /// <summary>
        /// This function is called once when the UI object is created to create the WPF control.
        /// </summary>
        /// <returns>
        /// The hosted WPF control.
        /// </returns>
        protected override object CreateControl()
        {
            // The control is built once and reused, so repeated calls return the same instance
            // bound to the same view model.
            if (_control == null)
            {
                _control = new CommunicationLogUI(_viewModel);
            }
            return _control;
        }

        /// <summary>
        /// Only OperationMode.Edit maps to EditMode. Every other mode opens the window read-only.
        /// </summary>
        protected override UiOperationMode GetOperationMode()
        {
            return _viewModel.OperationMode == OperationMode.Edit
                ? UiOperationMode.EditMode
                : UiOperationMode.ViewMode;
        }

        protected override void OnControlLoaded()
        {
            // The DataContext is assigned on the UI thread because WPF objects may only be touched
            // from the thread that owns them.
            UiThreadOperationExtension.RunOnUiThread(this, context =>
            {
                _control.DataContext = _viewModel;
            }, "ControlLoaded");
        }

        /// <summary>
        /// This function is called when the DTM ui function is registered in the UI.
        /// </summary>
        /// <param name="operation">
        /// The DTM operation object.
        /// </param>
        /// <param name="progress">
        /// The progress callback.
        /// </param>
        protected override void Initialize(ManualDtmOperation operation, Fdt.ProgressCallback progress)
        {
            // Completion is signalled only after the view model has been initialized with the
            // component.
            if (operation == null)
            {
                throw new System.ArgumentNullException(nameof(operation));
            }
            _viewModel.Initialize(UserInterfaceFunctionComponent);
            operation.SetCompleted();
        }

        /// <summary>
        /// This function is called when the <see cref="P:Fdt.Dtm.Ui.UserInterfaceFunction.OperationMode" /> property is set to
        /// <see cref="F:Fdt.Dtm.Ui.UiOperationMode.EditMode" />.
        /// </summary>        
        protected override void HandleApply()
        {
            _viewModel.HandleApply();
        }

        /// <summary>
        /// Called when PerformClose operation needs to be performed.
        /// </summary>
        protected override void HandleClose()
        {
            _viewModel.HandleClose();
        }

      
        /// <summary>
        /// Called when PerformHelp is called when the help button is pressed.
        /// </summary>
        protected override void HandleHelp()
        {
            _viewModel.HandleHelp();
        }

        protected override void HandleCustomAction(int actionId)
        {
            // actionId is passed through unchanged. The action runs on the UI thread like the
            // DataContext assignment.
            UiThreadOperationExtension.RunOnUiThread(this, context =>
            {
                _viewModel.HandleCustomAction(actionId);
            }, "HandleCustomAction");
        }

        /// <summary>
        /// Called at the perform close operation on the ui.
        /// </summary>
        /// <param name="operation">The close operation.</param>
        /// <param name="progress">The progress callback.</param>
        protected override void Close(ManualDtmOperation operation, Fdt.ProgressCallback progress)
        {
            // The view model's close work runs with the progress callback before disposal. The
            // operation is completed last, so the frame sees completion only after cleanup.
            _viewModel.PerformCloseOperation(progress);
            _viewModel.Dispose();
            operation.SetCompleted();
        }

        #endregion
    }
}
