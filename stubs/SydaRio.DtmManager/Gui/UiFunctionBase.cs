// Stand-in for SydaRio.DtmManager.Gui.UiFunctionBase of the outside DTM framework: the base of a DTM user interface function. The frame
// opens it with its component; the derived class supplies its control and handles the standard
// actions (apply, close, help, custom actions).

using Fdt;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.Functions;
using Fdt.Dtm.Ui;

namespace SydaRio.DtmManager.Gui
{
    public abstract class UiFunctionBase : IUiFunctionState
    {
        /// <summary>
        /// Handed over by the frame when it opens the function; no frame opens one in this build.
        /// </summary>
        public UserInterfaceFunctionComponent UserInterfaceFunctionComponent { get; }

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
