// Stand-in for SydaRio.DtmManager.Gui.UiFunctionBase of the outside DTM framework: the base of a DTM user interface function. The frame
// opens it with its component; the derived class supplies its control and handles the standard
// actions (apply, close, help, custom actions).

using System;
using Fdt;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.Functions;
using Fdt.Dtm.Ui;

namespace SydaRio.DtmManager.Gui
{
    public abstract class UiFunctionBase : IUiFunctionState
    {
        /// <summary>Raised when the function asks to be closed, with the result of a modal function.</summary>
        public event EventHandler<FunctionResult> CloseRequested;

        public UserInterfaceFunctionComponent UserInterfaceFunctionComponent { get; private set; }

        public ManualDtmOperation Open(UserInterfaceFunctionComponent component, ProgressCallback progress)
        {
            UserInterfaceFunctionComponent = component;
            var operation = new ManualDtmOperation();
            Initialize(operation, progress ?? ((info, state) => { }));
            return operation;
        }

        public void RequestClose(FunctionResult result)
        {
            var handler = CloseRequested;
            if (handler != null)
            {
                handler(this, result);
            }
        }

        protected abstract object CreateControl();

        protected abstract UiOperationMode GetOperationMode();

        protected abstract void Initialize(ManualDtmOperation operation, ProgressCallback progress);

        protected virtual void OnControlLoaded()
        {
        }

        protected virtual void HandleApply()
        {
        }

        protected virtual void HandleClose()
        {
        }

        protected virtual void HandleHelp()
        {
        }

        protected virtual void HandleCustomAction(int actionId)
        {
        }

        protected virtual void Close(ManualDtmOperation operation, ProgressCallback progress)
        {
            operation.SetCompleted();
        }
    }
}
