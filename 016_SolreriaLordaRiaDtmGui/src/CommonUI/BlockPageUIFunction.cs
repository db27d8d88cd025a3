#region Using Directives

using Fdt.Dtm.CommonComponent.Contract.Configuration;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.Ui;
using Solreria.LordaRia.Dtm.Gui.CommonUI;
using SydaRio.DtmManager.Gui;

#endregion

namespace Solreria.LordaRia.Dtm.Gui.CommonUI
{
    /// <summary>
    /// Interaction logic for BlockPageUIFunction
    /// </summary>
    [DtmUserInterfaceFunction(99)]
    [DtmUserInterfaceFunctionControl(Fdt.Deployment.UiControlType.Window)]
    public class BlockPageUIFunction : UiFunctionBase
    {
        #region Fields

        /// <summary>
        /// Handed to BlockPage through its constructor. No DataContext is assigned in this class.
        /// </summary>
        private readonly BlockPageUIViewModel _viewModel;

        private BlockPage _control;
        #endregion
        #region Constructors and Destructors

        public BlockPageUIFunction()
        {
            _viewModel = new BlockPageUIViewModel(this);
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
            // Built once and reused. Later calls return the same BlockPage instance.
            if (_control == null)
            {
                _control = new BlockPage(_viewModel);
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
            // Unlike the other UI functions, the view model is not initialized here. Initialize
            // only checks the argument and completes the operation.
            if (operation == null)
            {
                throw new System.ArgumentNullException(nameof(operation));
            }
            operation.SetCompleted();
        }

        /// <summary>
        /// This function is called when the <see cref="P:Fdt.Dtm.Ui.UserInterfaceFunction.OperationMode" /> property is set to
        /// <see cref="F:Fdt.Dtm.Ui.UiOperationMode.EditMode" />.
        /// </summary>        
        protected override void HandleApply()
        {
        }

        /// <summary>
        /// Called when PerformClose operation needs to be performed.
        /// </summary>
        protected override void HandleClose()
        {
        }

        /// <summary>
        /// Called when PerformHelp is called when the help button is pressed.
        /// </summary>
        protected override void HandleHelp()
        {
        }
        #endregion
    }
}
