// Stand-in for OEMFDTContainer.Runtime.Callbacks.IEnvironmentGui of the outside OEM FDT container runtime.
using Fdt.Dtm.Functions;
using Fdt.Frame.Ui;
namespace OEMFDTContainer.Runtime.Callbacks
{
    /// <summary>The GUI services the environment offers DTMs: windows, dialogs and messages.</summary>
    public interface IEnvironmentGui
    {
        string GetWindowCaption(string dtmId, string defaultCaption, bool defaultCaptionIsApplicationId);

        bool NotifyUiFunctionFailedToClose(string dtmId, UiFunction uiFunction, string dtmTag, bool unexpectedError);

        IEnvironmentDialog OpenDialog(string dtmId, string caption, bool captionIsApplicationId, bool sizable, IEnvironmentWindowCallback callback);

        IEnvironmentWindow OpenWindow(string dtmId, string caption, bool captionIsApplicationId, bool sizable, IEnvironmentWindowCallback callback);

        IEnvironmentWindow OpenWindow(string dtmId, string caption, string functionId, bool isDefaultOfflineWindow, bool isDefaultOnlineWindow, bool captionIsApplicationId, bool sizable, IEnvironmentWindowCallback callback);

        DTMDialog.ResultMessageEnum ShowDialog(string dtmID, string text, string caption, DTMDialog.MessageButtonsEnum buttons, DTMDialog.MessageTypeEnum icon, DTMDialog.DefaultMessageButtonsEnum defaultButton, string helpFile, string helpContext);

        IProgressUi ShowProgress(string dtmId, string caption, CancelEventHandler cancelCallback);
    }
}
