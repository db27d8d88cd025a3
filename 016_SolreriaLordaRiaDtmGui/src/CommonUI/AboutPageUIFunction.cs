#region Using Directives

using Fdt.Dtm.CommonComponent.Contract.Configuration;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.Ui;
using Solreria.LordaRia.Dtm.Gui.CommonUI;
using SydaRio.DtmManager.Gui;
using SydaRio.DtmManager.Utils;

#endregion

namespace Solreria.LordaRia.Dtm.Gui.CommonUI
{
    /// <summary>
    /// Interaction logic for AboutPageUIFunction
    /// </summary>
    [DtmUserInterfaceFunction(10)]
    [DtmUserInterfaceFunctionControl(Fdt.Deployment.UiControlType.Window)]
    public class AboutPageUIFunction : UiFunctionBase
    {
        #region Fields

        /// <summary>
        /// One view model per function instance, created in the constructor and shared with the
        /// control.
        /// </summary>
        private readonly AboutPageUIViewModel _viewModel;
        private AboutPage _control;
        #endregion
        #region Constructors and Destructors

        public AboutPageUIFunction()
        {
            _viewModel = new AboutPageUIViewModel(this);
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
            // Built once and reused. Later calls return the same AboutPage instance.
            if (_control == null)
            {
                _control = new AboutPage(_viewModel);
            }
            return _control;
        }

        /// <summary>
        /// Only OperationMode.Edit gives EditMode. All other modes give ViewMode.
        /// </summary>
        protected override UiOperationMode GetOperationMode()
        {
            return _viewModel.OperationMode == OperationMode.Edit
                ? UiOperationMode.EditMode
                : UiOperationMode.ViewMode;
        }

        protected override void OnControlLoaded()
        {
            // Binding happens on the UI thread, which owns the WPF control.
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
            // A null operation throws before the view model is initialized. Completion is
            // signalled only after initialization.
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
            // Help is not supported
        }

        /// <summary>
        /// Actions are forwarded to the view model on the UI thread. "HandleAbout" is only the
        /// label passed with the call.
        /// </summary>
        protected override void HandleCustomAction(int actionId)
        {
            UiThreadOperationExtension.RunOnUiThread(this, context =>
            {
                _viewModel.HandleCustomAction(actionId);      
            }, "HandleAbout");           
        }
        #endregion
    }
}
