// Stand-in for OEMFDTContainer.Runtime.Callbacks.DTMDialog of the outside OEM FDT container runtime.
namespace OEMFDTContainer.Runtime.Callbacks
{
    /// <summary>The message box a DTM asks the environment to show.</summary>
    public static class DTMDialog
    {
        public enum MessageButtonsEnum
        {
            btOk,
            btOkCancel,
            btAbortRetryIgnore,
            btYesNoCancel,
            btYesNoNo,
            btRetryCancel
        }

        public enum MessageTypeEnum
        {
            mtNoIcon,
            mtErrorIcon,
            mtInformationIcon,
            mtQuestionIcon,
            mtWarningIcon
        }

        public enum DefaultMessageButtonsEnum
        {
            dmbPerDefaultSelection,
            dmbButton1,
            dmbButton2,
            dmbButton3,
            dmbIgnore,
            dmbRetry,
            dmbIgnoreAll
        }

        public enum ResultMessageEnum
        {
            rmNone,
            rmOk,
            rmCancel,
            rmAbort,
            rmRetry,
            rmIgnore,
            rmYes,
            rmNo
        }
    }
}
