using System;
using System.IO;
using Fdt.Dtm.Functions;
using GaltaVia.FrameFccExtension.ActiveX;
using GaltaVia.FrameInterface;
using GaltaVia.FrameUtil;
using OEMFDTContainer.Runtime;
using OEMFDTContainer.Runtime.Callbacks;
using SydaRio.FdtContainer.DbAdapter;

using MessageButtonsEnum = OEMFDTContainer.Runtime.Callbacks.DTMDialog.MessageButtonsEnum;
using ResultMessageEnum = OEMFDTContainer.Runtime.Callbacks.DTMDialog.ResultMessageEnum;
using MessageTypeEnum = OEMFDTContainer.Runtime.Callbacks.DTMDialog.MessageTypeEnum;
using NetFrameworkMessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using NetFrameworkMessageBoxIcon = System.Windows.Forms.MessageBoxIcon;
using NetFrameworkDialogResult = System.Windows.Forms.DialogResult;
using DefaultMessageButtonsEnum = OEMFDTContainer.Runtime.Callbacks.DTMDialog.DefaultMessageButtonsEnum;
using NetFrameworkMessageBoxDefaultButton = System.Windows.Forms.MessageBoxDefaultButton;
using NetFrameworkMessageBox = System.Windows.Forms.MessageBox;


namespace GaltaVia.FrameFccExtension.Impl
{
    /// <summary>
    /// This class initializes the GUI of environment and the DTM catalog database.
    /// </summary>
    public class EnvironmentImpl : IEnvironment
    {
        private IContainerService m_containerService;
        private EnvironmentGui m_environmentGui;

        private SydaRio.FdtContainer.DbAdapter.DBAdapter2 m_dbAdapter;

        private FDTService m_fdtService;
        private string m_dtmCatalogFilePath;
        private DataAccessModeEnum m_loginDataAccessMode = DataAccessModeEnum.ReadWrite;
        private string m_projectPath;

        /// <summary>
        /// Initializes a new instance of the EnvironmentImpl class.
        /// </summary>
        /// <param name="fdtService"></param>
        public EnvironmentImpl(FDTService fdtService)
        {
            this.m_fdtService = fdtService;
        }

        /// <summary>
        /// Initialize the environment.
        /// </summary>
        /// <param name="containerService"></param>
        public void Initialize(IContainerService containerService)
        {
            this.m_containerService = containerService;
            this.m_environmentGui = new EnvironmentGui(this.m_fdtService);
            this.CreateDbAdapter();
        }

        private void CreateDbAdapter()
        {
            // Both paths come from app settings and are resolved under the common app data folder,
            // then made absolute.
            m_dtmCatalogFilePath = OpenFileHelper.GetCommAppDataFolder(OptionManager.GetInstance().GetAppSettings("DTMCatalogPath"));
            m_dtmCatalogFilePath = Path.GetFullPath(m_dtmCatalogFilePath);
            this.m_dbAdapter = new DBAdapter2(m_dtmCatalogFilePath);

            m_projectPath = OpenFileHelper.GetCommAppDataFolder(OptionManager.GetInstance().GetAppSettings("ProjectPath"));
            m_projectPath = Path.GetFullPath(m_projectPath);

            // The database file is looked up in the project folder, not in the catalog folder.
            string connctionFile = Path.Combine(m_projectPath, "ValVueDatabase.sdf");
            // A Read login is still opened ReadWrite; any other mode is passed through as is.
            DataAccessModeEnum mode = this.m_loginDataAccessMode == DataAccessModeEnum.Read ? DataAccessModeEnum.ReadWrite : this.m_loginDataAccessMode;

            this.m_dbAdapter.Open(connctionFile, mode);
        }

        /// <summary>
        /// This is mandatory and must return a valid object.
        /// </summary>
        /// <returns>EnvironmentGui object.</returns>
        public IEnvironmentGui EnvironmentGui
        {
            get { return this.m_environmentGui; }
        } //GetEnvironmentGui

        public IEnvironmentCommChannels EnvironmentCommChannels
        {
            // Returning null means communication channels, the callback interceptor, multi-user
            // support, the CLR extension manager and the bus address provider are not offered.
            get { return null; }
        }

        /// <summary>
        /// The FDT container helps a DTM by intercepting the callbacks invoked by the DTM.
        /// <para>
        /// The CallbackInterceptor allows the application to intercept callbacks from the 
        /// FDT Environment. With the CallbackInterceptor, the application can replace simple 
        /// callbacks with its own implementation.<br></br>
        /// There is one CallbackInterceptor owned by the application for each DTM. 
        /// The CallbackInterceptor for each DTM is passed back to the application through 
        /// the CreateInstanceCallback only.<br></br>
        /// </para>
        /// </summary>
        public IDTMCallbackInterceptor CallbackInterceptor
        {
            get { return null; }
        }

        public IMultiUserEnvironment MultiUserEnvironment
        {
            get { return null; }
        }

        IDBAdapter2 IEnvironment.Database
        {
            get { return this.m_dbAdapter; }
        }

        /// <summary>
        /// Gets the CLR extension manager.
        /// </summary>
        public IClrExtensionManager ClrExtensionManager
        {
            get { return null; }
        }


        /// <summary>
        /// Gets the custom bus address provider.
        /// </summary>
        public ICustomBusAddressProvider CustomBusAddressProvider
        {
            get { return null; }
        }

    }

    /// <summary>
    /// This is the FDT environment GUI implementation called by DTM.
    /// </summary>
    public class EnvironmentGui : IEnvironmentGui
    {
        private FDTService m_fdtService;
        public EnvironmentGui(FDTService fdtService)
        { 
            this.m_fdtService = fdtService;
        }

        /// <summary>
        /// Gets window caption.
        /// </summary>
        /// <param name="dtmId"></param>
        /// <param name="defaultCaption"></param>
        /// <param name="defaultCaptionIsApplicationId"></param>
        /// <returns></returns>
        public string GetWindowCaption(string dtmId, string defaultCaption, bool defaultCaptionIsApplicationId)
        {
            // The caption is always passed through unchanged, whatever the application-id flag
            // says.
            return defaultCaption;
        }
    

        /// <summary>
        /// Notify the DTM that an <see cref="IUiFunction"/> failed to close because the window couldn't be closed by the host. <see cref="IEnvironment"/> UI helper objects.
        /// </summary>
        /// <param name="dtmId">dtmId The identifier of the DTM which uses this method.</param>
        /// <param name="uiFunction">uiFunction The <see cref="IUiFunction"/> that was closed.</param>
        /// <param name="dtmTag">dtmTag The DtmTag object associated with the <see cref="IUiFunction"/> that was closed.</param>
        /// <param name="unexpectedError">unexpectedError Set to True if this Callback has been called because of an unexpected error elsewhere in the DTM;set to False if this Callback has been called following a call by the DTM to UiFunction.CloseUi that the Environment could not fulfil.</param>
        /// <returns>Return True if the host has taken responsibility for the <see cref="IUiFunction"/> being left (using the actual window handle if available, or any other mechanism available to ensure correct termination), or False if you wish this Callback to be notified again at a later time.</returns>
        public bool NotifyUiFunctionFailedToClose(string dtmId, Fdt.Dtm.Functions.UiFunction uiFunction, string dtmTag, bool unexpectedError)
        {
            // Always takes responsibility, so the DTM is never called back again for this window.
            return true;
        }

        public IEnvironmentDialog OpenDialog(string dtmId, string caption, bool captionIsApplicationId, bool sizable, IEnvironmentWindowCallback callback)
        {
            // Dialogs are always ActiveX-hosted and captionIsApplicationId is ignored.
            return new ActiveXHostWindow(dtmId, caption, sizable, callback,false);
        }

        public IEnvironmentWindow OpenWindow(string dtmId, string caption, string functionId, bool defaultWindow, bool captionIsApplicationId, bool sizable, IEnvironmentWindowCallback callback)
        {
            return new UserControlHostWindow(this.m_fdtService, dtmId, caption, functionId, defaultWindow, sizable, callback);
        }

        public IEnvironmentWindow OpenWindow(string dtmId, string caption, bool captionIsApplicationId, bool sizable, IEnvironmentWindowCallback callback)
        {
            return OpenWindow(dtmId, caption, string.Empty, false, captionIsApplicationId, sizable, callback);
        }


        #region IEnvironmentGui Members
        /// <summary>
        /// Opens a window; it is the default window if it is the default offline or online window.
        /// </summary>
        /// <param name="dtmId"></param>
        /// <param name="caption"></param>
        /// <param name="functionId"></param>
        /// <param name="isDefaultOfflineWindow"></param>
        /// <param name="isDefaultOnlineWindow"></param>
        /// <param name="captionIsApplicationId"></param>
        /// <param name="sizable"></param>
        /// <param name="callback"></param>
        /// <returns></returns>
        public IEnvironmentWindow OpenWindow(string dtmId, string caption, string functionId,
            bool isDefaultOfflineWindow, bool isDefaultOnlineWindow, bool captionIsApplicationId, 
            bool sizable, IEnvironmentWindowCallback callback)
        {
            // Offline and online defaults collapse into one default flag.
            return OpenWindow(dtmId, caption, functionId, isDefaultOfflineWindow || isDefaultOnlineWindow, captionIsApplicationId, sizable, callback);
        }

        /// <summary>
        /// Show the equipment-specific MessageBox
        /// </summary>
        /// <param name="dtmID">The DTM Instance ID</param>
        /// <param name="text">Message Text</param>
        /// <param name="caption">Caption of Dialog</param>
        /// <param name="buttons">Buttons to show at the Message Dialog</param>
        /// <param name="icon">Icon to show at the Message Dialog</param>
        /// <param name="defaultButton">Default selected Button</param>
        /// <param name="helpFile">The Help-File</param>
        /// <param name="helpContext">The appropriate Topic to show</param>
        /// <returns>Returns the Button the user has pressed</returns>
        public ResultMessageEnum ShowDialog(string dtmID, string text, string caption, 
            MessageButtonsEnum buttons, MessageTypeEnum icon, 
            DefaultMessageButtonsEnum defaultButton, 
            string helpFile, string helpContext)
        {
            //for FDTMessage buttons, convert it to .NET message buttons
            NetFrameworkMessageBoxButtons netButtons = NetFrameworkMessageBoxButtons.OK;
            NetFrameworkMessageBoxIcon netIcon = NetFrameworkMessageBoxIcon.None;
            NetFrameworkMessageBoxDefaultButton netDefaultButton =
                NetFrameworkMessageBoxDefaultButton.Button1;

            switch(icon)
            {
                // Maps the FDT icon onto the closest WinForms icon; any other value leaves no
                // icon.
                case MessageTypeEnum.mtErrorIcon:
                    netIcon = NetFrameworkMessageBoxIcon.Hand;
                    break;
                
                case MessageTypeEnum.mtInformationIcon:
                    netIcon = NetFrameworkMessageBoxIcon.Asterisk;
                    break;
                
                case MessageTypeEnum.mtQuestionIcon:
                    netIcon = NetFrameworkMessageBoxIcon.Question;
                    break;
                
                case MessageTypeEnum.mtWarningIcon:
                    netIcon = NetFrameworkMessageBoxIcon.Exclamation;
                    break;
            }

            switch(buttons)
            {
                case MessageButtonsEnum.btAbortRetryIgnore:
                    netButtons = NetFrameworkMessageBoxButtons.AbortRetryIgnore;
                    break;
                case MessageButtonsEnum.btOk:
                    netButtons = NetFrameworkMessageBoxButtons.OK;
                    break;
                case MessageButtonsEnum.btOkCancel:
                    netButtons = NetFrameworkMessageBoxButtons.OKCancel;
                    break;
                case MessageButtonsEnum.btRetryCancel:
                    netButtons = NetFrameworkMessageBoxButtons.RetryCancel;
                    break;
                // btYesNoNo is shown as plain Yes/No.
                case MessageButtonsEnum.btYesNoNo:
                    netButtons = NetFrameworkMessageBoxButtons.YesNo;
                    break;
                case MessageButtonsEnum.btYesNoCancel:
                    netButtons = NetFrameworkMessageBoxButtons.YesNoCancel;
                    break;
            }

            switch(defaultButton)
            {
                case DefaultMessageButtonsEnum.dmbButton1:
                    netDefaultButton = NetFrameworkMessageBoxDefaultButton.Button1;
                    break;
                // The default is the last button, so a cancel-style choice is preselected: button
                // 2 for two-button sets and button 3 for Yes/No/Cancel; other sets keep button 1.
                case DefaultMessageButtonsEnum.dmbPerDefaultSelection:
                    {
                        switch(buttons)
                        {
                            case MessageButtonsEnum.btOkCancel:
                            case MessageButtonsEnum.btRetryCancel:
                                netDefaultButton = NetFrameworkMessageBoxDefaultButton.Button2;
                                break;

                            case MessageButtonsEnum.btYesNoCancel:
                                netDefaultButton = NetFrameworkMessageBoxDefaultButton.Button3;
                                break;
                        }
                    }
                    break;
                case DefaultMessageButtonsEnum.dmbButton3:
                    netDefaultButton = NetFrameworkMessageBoxDefaultButton.Button3;
                    break;
                case DefaultMessageButtonsEnum.dmbButton2:
                    netDefaultButton = NetFrameworkMessageBoxDefaultButton.Button2;
                    break;
                case DefaultMessageButtonsEnum.dmbIgnore:
                    netDefaultButton = NetFrameworkMessageBoxDefaultButton.Button3;
                    break;
                case DefaultMessageButtonsEnum.dmbRetry:
                    // Only Retry/Cancel gives Button1; every other set, Abort/Retry/Ignore
                    // included, gives Button2, which is Retry there.
                    if (buttons != MessageButtonsEnum.btAbortRetryIgnore &&
                        buttons == MessageButtonsEnum.btRetryCancel)
                    {
                        netDefaultButton = NetFrameworkMessageBoxDefaultButton.Button1;
                    }
                    else
                    {
                        netDefaultButton = NetFrameworkMessageBoxDefaultButton.Button2;
                    }
                    break;
                case DefaultMessageButtonsEnum.dmbIgnoreAll:
                    netDefaultButton = NetFrameworkMessageBoxDefaultButton.Button1;
                    break;
            }


            // Blocks until the user answers; no owner window, help file or help context is passed
            // on.
            NetFrameworkDialogResult netResult =
                NetFrameworkMessageBox.Show(text, caption, netButtons, netIcon, netDefaultButton);
            
            ResultMessageEnum returnValue;
            switch(netResult)
            {
                case NetFrameworkDialogResult.Abort:
                    returnValue = ResultMessageEnum.rmAbort;
                    break;
                case NetFrameworkDialogResult.Cancel:
                    returnValue = ResultMessageEnum.rmCancel;
                    break;
                case NetFrameworkDialogResult.Ignore:
                    returnValue = ResultMessageEnum.rmIgnore;
                    break;
                case NetFrameworkDialogResult.No:
                    returnValue = ResultMessageEnum.rmNo;
                    break;
                case NetFrameworkDialogResult.OK:
                    returnValue = ResultMessageEnum.rmOk;
                    break;
                case NetFrameworkDialogResult.Retry:
                    returnValue = ResultMessageEnum.rmRetry;
                    break;
                case NetFrameworkDialogResult.Yes:
                    returnValue = ResultMessageEnum.rmYes;
                    break;
                // Any result without an FDT counterpart maps to rmNone.
                case NetFrameworkDialogResult.None:
                default:
                    returnValue = ResultMessageEnum.rmNone;
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// show the progress ui
        /// </summary>
        /// <param name="dtmId">the DTMID</param>
        /// <param name="caption">the progress caption</param>
        /// <param name="cancelCallback">the cancel event handler</param>
        /// <returns>null</returns>
        public Fdt.Frame.Ui.IProgressUi ShowProgress(string dtmId, string caption, Fdt.Frame.Ui.CancelEventHandler cancelCallback)
        {
            // Always null, so no progress UI is shown and the cancel callback is never called.
            return null;
        }
        #endregion

        #region private methods
        /// <summary>
        /// Returns null for a type that is not a Control, because only Controls can be hosted by
        /// Windows Forms.
        /// </summary>
        private static System.Windows.Forms.Control CreateActiveXHost(Type type)
        {
            if (!type.IsSubclassOf(typeof(System.Windows.Forms.Control)))
            {
                return null;
            }

            Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(
                string.Format(System.Globalization.CultureInfo.InvariantCulture, "CLSID\\{0}\\InProcServer32",
                type.GUID.ToString("B")));

            if (key != null)
            {
                using( key)
                {
                    string version = (string) key.GetValue( "RuntimeVersion");
                    // RuntimeVersion is read after its first character is dropped, and creation is
                    // refused when the registered runtime is newer than the running CLR.
                    if( version != null && System.Environment.Version < new Version( version.Substring( 1)))
                    {
                        throw new InvalidOperationException("ActiveX needs a newer version of the .NET framework!");
                    }
                }
            }

            // activex control must be hosted by windows forms
            return (System.Windows.Forms.Control) Activator.CreateInstance(type);
        }
        #endregion //private methods
    }
}
