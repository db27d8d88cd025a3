/*
 * Backs a network settings dialog that keeps the option lists, current selections and connection
 * state for a serial HART link and an HTTP server link. CustomInitialize fills every option list
 * with defaults and sends the first requests. Replies come back through ProcessMessages and go to
 * handlers that select matching entries and may ask for the port list. A single shared
 * NetworkSettingsInfo object collects the values and is sent back with
 * SetNetworkSettingsInfoRequest. The class is its own ICommand, so every button reaches Execute,
 * which branches on the command parameter's text.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using Solreria.LordaRia.Dtm.Gui.Resources;
using Solreria.LordaRia.Dtm.Shared;
using Solreria.LordaRia.Dtm.Shared.DtmUiMessages;
using SydaRio.DtmManager.Gui;
using SydaRio.DtmManager.Gui.ViewModel;
using Fdt.Dtm.Ui;
using System.Windows.Input;
using SydaRio.DtmManager.Globalization;
using Fdt;
using Fdt.Dtm;
using Solreria.LordaRia.Dtm.Shared.Models;

namespace Solreria.LordaRia.Dtm.Gui.NetworkSettingUi
{
    public class NetworkSettingsUIViewModel : DtmUiViewModel, ICommand
    {
        private string _serverUri;
        private string _httpAddress;
        private string _httpPort;
        private SerialInterfaceSelection _selectedSerialInterface;
        private List<SerialInterfaceSelection> _serialInterfaceSelections;
        private ComPortInfo[] _portInfos;
        /// <summary>
        /// Only the setters below limit which of the three mode flags can be on together. Turning
        /// the multiplexer on clears the modem flag, and turning the modem on clears the
        /// multiplexer flag. The external-modem flag is independent of both. The modem flag starts
        /// on.
        /// </summary>
        private bool m_bHARTModem = true;
        private bool m_bHARTMutiplexer = false;
        private bool m_bExtHARTModem = false;
        private ComboBoxSelection _selectedBaudrate;
        private List<ComboBoxSelection> _baudrateSelections;
        private ComboBoxSelection _selectedNumOfStopBits;
        private List<ComboBoxSelection> _numOfStopBitsSelections;
        private ComboBoxSelection _selectedRTSCtrl;
        private List<ComboBoxSelection> _RTSCtrlSelections;
        private ComboBoxSelection _selectedDTRCtrl;
        private List<ComboBoxSelection> _DTRCtrlSelections;
        private ComboBoxSelection _selectedParity;
        private List<ComboBoxSelection> _ParitySelections;
        private ComboBoxSelection _selectedStartAddress;
        private List<ComboBoxSelection> _StartAddressSelections;
        private ComboBoxSelection _selectedEndAddress;
        private List<ComboBoxSelection> _EndAddressSelections;
        /// <summary>
        /// Shared settings object. OK, Test, AdvSet and the advanced-settings response create it on
        /// demand, and the stored-settings response replaces it whole. Port list handling reads its
        /// SerialInterface to choose the selected port, so whatever wrote it last decides that
        /// choice.
        /// </summary>
        private NetworkSettingsInfo _networkInfo;
        private ComboBoxSelection _selectedMaster;
        private List<ComboBoxSelection> _MasterSelections;
        private ComboBoxSelection _selectedConnection;
        private List<ComboBoxSelection> _ConnectionSelections;
        private ComboBoxSelection _selectedRetries;
        private List<ComboBoxSelection> _RetriesSelections;
        private ComboBoxSelection _selectedTimeout;
        private List<ComboBoxSelection> _TimeoutSelections;
        private ComboBoxSelection _selectedEnableHARTCommLog;
        private List<ComboBoxSelection> _EnableHARTCommLog;
        /// <summary>
        /// Holds "gray", "green" or "red". CallHeartBeat polls only while it equals "green".
        /// </summary>
        private string _HeartBeatStatus;
        private LanguageSelection _selectedLanguage;
        /// <summary>
        /// Set true by a non-empty port list or a connected advanced-settings response, and false
        /// by an empty port list. AdvSetCommand copies it into _networkInfo.IsConnected.
        /// </summary>
        private Boolean _bIsConnected;
        private Boolean _IsShow;
        private Boolean _IsShowHARTMux;
        private Boolean _IsShowExtHARTModem;
        private String _btnTestContent;
        private Boolean _bIsEnable;
        private Boolean _IsEnableControl;
        private Visibility _ShowStatus;
        private Visibility _ShowReleaseButton;

        /// <summary>
        /// Raised only by RaiseCanExecuteChanged. Because CanExecute always returns true, raising
        /// it never disables a button.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// List of available LanguageSelections
        /// </summary>
        public ReadOnlyCollection<LanguageSelection> LanguageSelections { get; private set; }

        /// <summary>
        /// Currently selected language
        /// </summary>
        public LanguageSelection SelectedLanguage
        {
            get { return _selectedLanguage; }
            set
            {
                // The culture switch runs after every assignment, even when the value is
                // unchanged. It dereferences the value, so null cannot be set here.
                SetProperty(ref _selectedLanguage, value);
                SetCulture(_selectedLanguage.Culture);
            }
        }

        /// <summary>
        /// Only passes the UI function state to the base in Normal mode. All lists and defaults are
        /// built later in CustomInitialize, so no Selected* setter may run before that, since each
        /// one iterates its list.
        /// </summary>
        public NetworkSettingsUIViewModel(IUiFunctionState uiFunctionState)
            : base(uiFunctionState, OperationMode.Normal)
        {
        }

        public string ServerUri
        {
            get { return _serverUri; }
            set { SetProperty(ref _serverUri, value); }
        }
        public ComPortInfo[] PortInfos
        {
            get { return _portInfos; }
            // The extra "SerialInterface" argument to SetProperty differs from this property's own
            // name.
            set { SetProperty(ref _portInfos, value, "SerialInterface"); }
        }
        public Boolean IsShow
        {
            get { return _IsShow; }
            set { SetProperty(ref _IsShow, value); }
        }
        public Boolean IsShowHARTMux
        {
            get { return _IsShowHARTMux; }
            set { SetProperty(ref _IsShowHARTMux, value); }
        }
        public Boolean IsShowExtHARTModem
        {
            get { return _IsShowExtHARTModem; }
            set { SetProperty(ref _IsShowExtHARTModem, value); }
        }
        public List<SerialInterfaceSelection> SerialInterfaceSelections
        {
            get { return _serialInterfaceSelections; }
            set { SetProperty(ref _serialInterfaceSelections, value); }
        }
        public SerialInterfaceSelection SelectedSerialInterface
        {
            get { return _selectedSerialInterface; }
            set
            {
                // Marks the entry equal to value as selected and clears the flag on every other
                // entry before storing value. A value that is not in the list leaves every entry
                // cleared but is still stored. The list must be assigned first, or the foreach
                // throws on null. The other Selected* setters below follow the same pattern.
                foreach (SerialInterfaceSelection pItem in SerialInterfaceSelections)
                {
                    if (pItem == value)
                    {
                        pItem.IsSelected = true;
                    }
                    else
                    {
                        pItem.IsSelected = false;
                    }
                }
                SetProperty(ref _selectedSerialInterface, value);
            }
        }
        public Boolean IsHARTMode
        {
            get { return m_bHARTModem; }
            // Writes the field without change notification. Turning it on also turns the
            // multiplexer flag off through that setter. Turning it off leaves the other flags as
            // they are.
            set
            {
                if(m_bHARTModem != value)
                {
                    m_bHARTModem = value;
                    if(m_bHARTModem)
                    {
                        IsHARTMutiplexer = false;
                    }
                }
                
            }
        }
        public Boolean IsHARTMutiplexer
        {
            get { return m_bHARTMutiplexer; }
            // Turning the multiplexer on shows the multiplexer section and clears the modem field
            // directly, which skips IsHARTMode's setter. Turning it off hides that section. Like
            // IsHARTMode, this flag raises no change notification for itself.
            set
            {
                if(m_bHARTMutiplexer != value)
                {
                    m_bHARTMutiplexer = value;
                    if(m_bHARTMutiplexer)
                    {
                        IsShowHARTMux = true;
                        m_bHARTModem = false;
                    }
                    else
                    {
                        IsShowHARTMux = false;
                    }
                }
                
            }
        }
        public Boolean IsExtHARTModem
        {
            get { return m_bExtHARTModem; }
            // Only turning it on has side effects: both the multiplexer and external-modem
            // sections are shown. Turning it off hides neither section and clears no other mode
            // flag.
            set
            {
                if(m_bExtHARTModem != value)
                {
                    m_bExtHARTModem = value;
                    if(m_bExtHARTModem)
                    {
                        IsShowHARTMux = true;
                        IsShowExtHARTModem = true;
                    }
                }
                
            }
        }
        /// <summary>
        /// Unlike SerialInterfaceSelections, this setter and the other option list setters assign
        /// without change notification. Replacing a list after the view has bound to it does not
        /// tell the view.
        /// </summary>
        public List<ComboBoxSelection> BaudrateSelections
        {
            get { return _baudrateSelections; }
            set { _baudrateSelections = value; }
        }
        /// <summary>
        /// Its Value is used as a list position, not as a rate. OK parses it to look up the entry
        /// in BaudrateSelections, and the settings response selects by the stored BaudrateIndex.
        /// </summary>
        public ComboBoxSelection SelectedBaudrate
        {
            get { return _selectedBaudrate; }
            set
            {
                foreach (ComboBoxSelection pItem in BaudrateSelections)
                {
                    if (pItem == value)
                    {
                        pItem.IsSelected = true;
                    }
                    else
                    {
                        pItem.IsSelected = false;
                    }
                }
                SetProperty(ref _selectedBaudrate, value);
            }
        }
        public List<ComboBoxSelection> NumOfStopBitsSelections
        {
            get { return _numOfStopBitsSelections; }
            set { _numOfStopBitsSelections = value; }
        }

        public ComboBoxSelection SelectedNumOfStopBits
        {
            get { return _selectedNumOfStopBits; }
            set
            {
                foreach (ComboBoxSelection pItem in NumOfStopBitsSelections)
                {
                    if (pItem == value)
                    {
                        pItem.IsSelected = true;
                    }
                    else
                    {
                        pItem.IsSelected = false;
                    }
                }
                SetProperty(ref _selectedNumOfStopBits, value);
            }
        }
        public List<ComboBoxSelection> RTSCtrlSelections
        {
            get { return _RTSCtrlSelections; }
            set { _RTSCtrlSelections = value; }
        }
        public ComboBoxSelection SelectedRTSCtrl
        {
            get { return _selectedRTSCtrl; }
            set
            {
                foreach (ComboBoxSelection pItem in RTSCtrlSelections)
                {
                    if (pItem == value)
                    {
                        pItem.IsSelected = true;
                    }
                    else
                    {
                        pItem.IsSelected = false;
                    }
                }
                SetProperty(ref _selectedRTSCtrl, value);
            }
        }
        public List<ComboBoxSelection> DTRCtrlSelections
        {
            get { return _DTRCtrlSelections; }
            set { _DTRCtrlSelections = value; }
        }
        public ComboBoxSelection SelectedDTRCtrl
        {
            get { return _selectedDTRCtrl; }
            set
            {
                foreach (ComboBoxSelection pItem in DTRCtrlSelections)
                {
                    if (pItem == value)
                    {
                        pItem.IsSelected = true;
                    }
                    else
                    {
                        pItem.IsSelected = false;
                    }
                }
                SetProperty(ref _selectedDTRCtrl, value);
            }
        }
        public List<ComboBoxSelection> ParitySelections
        {
            get { return _ParitySelections; }
            set { _ParitySelections = value; }
        }
        public ComboBoxSelection SelectedParity
        {
            get { return _selectedParity; }
            set
            {
                foreach (ComboBoxSelection pItem in ParitySelections)
                {
                    if (pItem == value)
                    {
                        pItem.IsSelected = true;
                    }
                    else
                    {
                        pItem.IsSelected = false;
                    }
                }
                SetProperty(ref _selectedParity, value);
            }
        }
        public List<ComboBoxSelection> StartAddressSelections
        {
            get { return _StartAddressSelections; }
            set { _StartAddressSelections = value; }
        }
        public ComboBoxSelection SelectedStartAddress
        {
            get { return _selectedStartAddress; }
            set
            {
                foreach (ComboBoxSelection pItem in StartAddressSelections)
                {
                    if (pItem == value)
                    {
                        pItem.IsSelected = true;
                    }
                    else
                    {
                        pItem.IsSelected = false;
                    }
                }
                SetProperty(ref _selectedStartAddress, value);
            }
        }
        public List<ComboBoxSelection> EndAddressSelections
        {
            get { return _EndAddressSelections; }
            set { _EndAddressSelections = value; }
        }
        public ComboBoxSelection SelectedEndAddress
        {
            get { return _selectedEndAddress; }
            set
            {
                foreach (ComboBoxSelection pItem in EndAddressSelections)
                {
                    if (pItem == value)
                    {
                        pItem.IsSelected = true;
                    }
                    else
                    {
                        pItem.IsSelected = false;
                    }
                }
                SetProperty(ref _selectedEndAddress, value);
            }
        }
        public List<ComboBoxSelection> MasterSelections
        {
            get { return _MasterSelections; }
            set { _MasterSelections = value; }
        }
        public ComboBoxSelection SelectedMaster
        {
            get { return _selectedMaster; }
            set
            {
                foreach (ComboBoxSelection pItem in MasterSelections)
                {
                    if (pItem == value)
                    {
                        pItem.IsSelected = true;
                    }
                    else
                    {
                        pItem.IsSelected = false;
                    }
                }
                SetProperty(ref _selectedMaster, value);
            }
        }
        public List<ComboBoxSelection> ConnectionSelections
        {
            get { return _ConnectionSelections; }
            set { _ConnectionSelections = value; }
        }
        public string HeartBeatStatus
        {
            get { return _HeartBeatStatus; }
            set { SetProperty(ref _HeartBeatStatus, value); }
        }
        /// <summary>
        /// OK does not read this selection. It derives ConnectionMode from IsHARTMode instead.
        /// </summary>
        public ComboBoxSelection SelectedConnection
        {
            get { return _selectedConnection; }
            set
            {
                foreach (ComboBoxSelection pItem in ConnectionSelections)
                {
                    if (pItem == value)
                    {
                        pItem.IsSelected = true;
                    }
                    else
                    {
                        pItem.IsSelected = false;
                    }
                }
                SetProperty(ref _selectedConnection, value);
            }
        }
        public List<ComboBoxSelection> RetriesSelections
        {
            get { return _RetriesSelections; }
            set { _RetriesSelections = value; }
        }
        public ComboBoxSelection SelectedRetries
        {
            get { return _selectedRetries; }
            set
            {
                foreach (ComboBoxSelection pItem in RetriesSelections)
                {
                    if (pItem == value)
                    {
                        pItem.IsSelected = true;
                    }
                    else
                    {
                        pItem.IsSelected = false;
                    }
                }
                SetProperty(ref _selectedRetries, value);
            }
        }
        public List<ComboBoxSelection> TimeoutSelections
        {
            get { return _TimeoutSelections; }
            set { _TimeoutSelections = value; }
        }
        public ComboBoxSelection SelectedTimeout
        {
            get { return _selectedTimeout; }
            set
            {
                foreach (ComboBoxSelection pItem in TimeoutSelections)
                {
                    if (pItem == value)
                    {
                        pItem.IsSelected = true;
                    }
                    else
                    {
                        pItem.IsSelected = false;
                    }
                }
                SetProperty(ref _selectedTimeout, value);
            }
        }
        /// <summary>
        /// The selected entry of this list is exposed as EnableHARTCommLog, not under a Selected*
        /// name. OK reads its backing field.
        /// </summary>
        public List<ComboBoxSelection> EnableGarvaVelCommLogSelections
        {
            get { return _EnableHARTCommLog; }
            set { _EnableHARTCommLog = value; }
        }
        public ComboBoxSelection EnableHARTCommLog
        {
            get { return _selectedEnableHARTCommLog; }
            set
            {
                foreach (ComboBoxSelection pItem in EnableGarvaVelCommLogSelections)
                {
                    if (pItem == value)
                    {
                        pItem.IsSelected = true;
                    }
                    else
                    {
                        pItem.IsSelected = false;
                    }
                }
                SetProperty(ref _selectedEnableHARTCommLog, value);
            }
        }
        /// <summary>
        /// CustomInitialize and the advanced-settings response write the backing field directly,
        /// without notification. Only the stored-settings response goes through this setter.
        /// </summary>
        public string HttpAddress
        {
            get { return _httpAddress; }
            set { SetProperty(ref _httpAddress, value); }
        }
        public string HttpPort
        {
            get { return _httpPort; }
            set { SetProperty(ref _httpPort, value); }
        }
        public String BtnTestContent
        {
            get { return _btnTestContent; }
            set { SetProperty(ref _btnTestContent, value); }
        }
        public Boolean BIsEnable
        {
            get { return _bIsEnable; }
            set { SetProperty(ref _bIsEnable, value); }
        }
        public Boolean IsEnableControl
        {
            get { return _IsEnableControl; }
            set { SetProperty(ref _IsEnableControl, value); }
        }
        /// <summary>
        /// Visible while a Test request is pending. It is collapsed at startup and whenever a
        /// TestConnectResponse arrives.
        /// </summary>
        public Visibility ShowStatus
        {
            get { return _ShowStatus; }
            set { SetProperty(ref _ShowStatus, value); }
        }
        public Visibility ShowReleaseButton
        {
            get { return _ShowReleaseButton; }
            set { SetProperty(ref _ShowReleaseButton, value); }
        }
        /// <summary>
        /// All six command properties return this same object. The view must pass the command's
        /// name as the command parameter, or Execute cannot tell them apart.
        /// </summary>
        public ICommand OkCommand
        {
            get { return this; }
        }

        public ICommand CancelCommand
        {
            get { return this; }
        }
        public ICommand ConnectCommand
        {
            get { return this; }
        }
        public ICommand AdvSetCommand
        {
            get { return this; }
        }
        public ICommand TestCommand
        {
            get { return this; }
        }
        public ICommand ReleaseComCommand
        {
            get { return this; }
        }
        protected override void InitializeFdtDataSource()
        {
            // Replaces the base choice of data source with DataSource.Online.
            SetFdtDataSource(DataSource.Online);
        }
        /// <summary>
        /// Always true, so the command side never disables any of the buttons.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void RaiseCanExecuteChanged()
        {
            if (CanExecuteChanged != null)
            {
                CanExecuteChanged(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Compares parameter.ToString() with literal names that match the PropertyNames constants.
        /// A null parameter or a text with no matching branch does nothing.
        /// </summary>
        public void Execute(object parameter)
        {
            if (parameter == null) return;
            if (parameter.ToString() == "OkCommand")
            {
                if(_networkInfo == null)
                {
                    _networkInfo = new NetworkSettingsInfo();
                }
                // Every value is parsed with Int32.Parse. A Value that is not an integer throws
                // FormatException, and a null selection throws NullReferenceException before
                // anything is sent.
                _networkInfo.SerialInterface = Int32.Parse(SelectedSerialInterface.Value);
                // HART modem mode forces 1200 whatever the baud list holds. Otherwise the selected
                // Value is parsed as a position in BaudrateSelections and that entry's Capture is
                // parsed as the rate, e.g. Value "2" picks the third entry. BaudrateIndex stores
                // the position in both cases so the selection can be restored.
                if(IsHARTMode)
                {
                    _networkInfo.Baudrate = 1200;
                }
                else
                {
                    _networkInfo.Baudrate = Int32.Parse(BaudrateSelections[Int32.Parse(SelectedBaudrate.Value)].Capture);
                }
                _networkInfo.BaudrateIndex = Int32.Parse(SelectedBaudrate.Value);
                // These fields store parsed Values, and the settings response uses them again as
                // list positions. The two agree only while each entry's Value equals its position,
                // which the lists built in CustomInitialize keep.
                _networkInfo.NumOfStopBits = Int32.Parse(SelectedNumOfStopBits.Value);
                _networkInfo.Parity = Int32.Parse(SelectedParity.Value);
                _networkInfo.RTSCtrl = Int32.Parse(SelectedRTSCtrl.Value);
                _networkInfo.DTRCtrl = Int32.Parse(SelectedDTRCtrl.Value);
                _networkInfo.StartAddress = Int32.Parse(SelectedStartAddress.Value);
                _networkInfo.EndAddress = Int32.Parse(SelectedEndAddress.Value);
                // Written as 0 when the HART modem flag is on and 1 otherwise. The settings
                // response maps these back to ConnectionSelections[0] and [1].
                if (IsHARTMode)
                {
                    _networkInfo.ConnectionMode = 0;
                }
                else
                {
                    _networkInfo.ConnectionMode = 1;
                }
                _networkInfo.Master = Int32.Parse(SelectedMaster.Value);
                _networkInfo.Retries = Int32.Parse(SelectedRetries.Value);
                _networkInfo.Timeout = Int32.Parse(SelectedTimeout.Value);
                _networkInfo.EnableGarvaVelCommLog = Int32.Parse(_selectedEnableHARTCommLog.Value);
                _networkInfo.HttpAddress = _httpAddress;
                _networkInfo.HttpPort = _httpPort;

                // The settings request is sent first. The base HandleApply and HandleClose then
                // run, in that order.
                SetNetworkSettingsInfoRequest request = new SetNetworkSettingsInfoRequest(InvokeId, _networkInfo);
                SendRequestMessages(new FdtList<DtmRequestMessage>(request));

                HandleApply();
                HandleClose();
            }
            else if(parameter.ToString() == "ReleaseComCommand")
            {
                // iIndex stays 0 if Value fails to parse, and only a positive number asks for
                // confirmation. For example, Value "3" asks about COM3 and on Yes sends
                // ReleaseComPortRequest with 3. Any other answer sends nothing.
                int iIndex = 0;
                int.TryParse(SelectedSerialInterface.Value, out iIndex);
                if (iIndex > 0 && Common.UserConfirmDialog("Do you want to force release COM" + iIndex.ToString() + " ?") == System.Windows.Forms.DialogResult.Yes)
                {
                    ReleaseComPortRequest request = new ReleaseComPortRequest(InvokeId, iIndex);
                    SendRequestMessages(new FdtList<DtmRequestMessage>(request));
                }
            }
            else if (parameter.ToString() == "CancelCommand")
            {
                HandleClose();
            }
            else if(parameter.ToString() == "TestCommand")
            {
                ShowStatus = Visibility.Visible;
                String url = "http://" + HttpAddress + ":" + HttpPort+"/api";
                if(_networkInfo == null)
                {
                    _networkInfo = new NetworkSettingsInfo();
                }
                // The address and port are written into _networkInfo and sent before
                // TestConnectRequest. This request also carries every other value _networkInfo
                // already holds.
                _networkInfo.HttpAddress = _httpAddress;
                _networkInfo.HttpPort = _httpPort;
                // Test Connect to Server by http
                SetNetworkSettingsInfoRequest setReq = new SetNetworkSettingsInfoRequest(InvokeId, _networkInfo);
                SendRequestMessages(new FdtList<DtmRequestMessage>(setReq));

                // The test request carries the built URL in ServerUri. HandleTestConnectResponse
                // handles the reply.
                TestConnectRequest request = new TestConnectRequest(InvokeId);
                request.ServerUri = url;
                SendRequestMessages(new FdtList<DtmRequestMessage>(request));
            }
            else if(parameter.ToString() == "AdvSetCommand")
            {
                // _networkInfo is normally set already, either by a settings response or by a
                // Test; otherwise an empty one is created. The current connected flag is sent
                // along with it before the advanced UI is requested.
                if(_networkInfo == null)
                {
                    _networkInfo = new NetworkSettingsInfo();
                }
                _networkInfo.IsConnected = _bIsConnected;
                // send http address and port
                SetNetworkSettingsInfoRequest request = new SetNetworkSettingsInfoRequest(InvokeId, _networkInfo);
                SendRequestMessages(new FdtList<DtmRequestMessage>(request));

                // HandleGetAdvancedSettingUIResponse handles the reply and writes the returned
                // address, port and connected state back into _networkInfo.
                GetAdvancedSettingUIRequest reqAdv = new GetAdvancedSettingUIRequest(InvokeId);
                SendRequestMessages(new FdtList<DtmRequestMessage>(reqAdv));
            }
        }
        /// <summary>
        /// Sends each known response type to its handler after a type test, and passes anything
        /// else to the base. Handlers do not check which request caused a response. For example, a
        /// GetPortListResponse is handled the same whether it followed a test, the stored settings
        /// or advanced settings.
        /// </summary>
        protected override void ProcessMessages(DtmResponseMessage dtmResponseMessage)
        {
            if (dtmResponseMessage is GetPortListResponse)
            {
                HandleGetPortListResponse((GetPortListResponse)dtmResponseMessage);
            }
            else if (dtmResponseMessage is GetNetworkSettingsInfoResponse)
            {
                HandleGetNetworkSettingsInfoResponse((GetNetworkSettingsInfoResponse)dtmResponseMessage);
            }
            else if (dtmResponseMessage is GetAdvancedSettingUIResponse)
            {
                HandleGetAdvancedSettingUIResponse((GetAdvancedSettingUIResponse)dtmResponseMessage);
            }
            else if (dtmResponseMessage is TestConnectResponse)
            {
                HandleTestConnectResponse((TestConnectResponse)dtmResponseMessage);
            }
            else if (dtmResponseMessage is ReleaseComPortResponse)
            {
                HandleReleaseComPortRequest((ReleaseComPortResponse)dtmResponseMessage);
            }
            else if(dtmResponseMessage is TestHeartBeatResponse)
            {
                HandleTestHeartBeatResponse((TestHeartBeatResponse)dtmResponseMessage);
            }
            else if (dtmResponseMessage is TestDTMOnlineResponse)
            {
                HandleTestDTMOnlineResponse((TestDTMOnlineResponse)dtmResponseMessage);
            }
            else
            {
                base.ProcessMessages(dtmResponseMessage);
            }
        }

        /// <summary>
        /// Collapses the status indicator in both outcomes. On success it asks for the port list,
        /// whose reply rebuilds the port choices and sets the heartbeat to green. It then shows a
        /// dialog and relabels the button "Refresh". On failure the label goes back to "Connect".
        /// </summary>
        private void HandleTestConnectResponse(TestConnectResponse response)
        {
            ShowStatus = Visibility.Collapsed;
            if (response.bIsSuccess)
            {
                GetPortListRequest request = new GetPortListRequest(InvokeId);
                SendRequestMessages(new FdtList<DtmRequestMessage>(request));

                Common.UserDialog("Connected Successfully!");
                BtnTestContent = "Refresh";
                BIsEnable = true;
            }
            else
            {
                Common.UserDialog("Cannot be connected! Please check if the GarvaVelCommServer service is running on the target machine.");
                BtnTestContent = "Connect";
                BIsEnable = true;
            }
        }

        private void HandleReleaseComPortRequest(ReleaseComPortResponse response)
        {
            // Shows the success dialog for any ReleaseComPortResponse without reading the response
            // contents.
            Common.UserDialog("Release Com Port Successfully!");
        }
        private void HandleTestHeartBeatResponse(TestHeartBeatResponse response)
        {
            // Maps the status code to a color: 0 gives gray, 1 green, 2 red, and any other value
            // gray. Once the color is not green, CallHeartBeat stops polling.
            String strStaus = "gray";
            switch(response.iStatus)
            {
                case 0:
                    strStaus = "gray";
                    break;
                case 1:
                    strStaus = "green";
                    break;
                case 2:
                    strStaus = "red";
                    break;
                default:
                    break;
            }
            HeartBeatStatus = strStaus;
        }
        private void HandleTestDTMOnlineResponse(TestDTMOnlineResponse response)
        {
            // Controls are enabled, and the release button is shown, only while the response
            // reports offline. Hidden rather than Collapsed keeps the button's layout space while
            // online.
            IsEnableControl = !response.IsOnline;
            if(!response.IsOnline)
            {
                ShowReleaseButton = Visibility.Visible;
            }
            else
            {
                ShowReleaseButton = Visibility.Hidden;
            }
        }
        public void HandleGetPortListResponse(GetPortListResponse response)
        {
            // A null port array changes nothing. An empty array only clears _bIsConnected and
            // leaves the old choices and heartbeat color in place.
            if(response.PortInfos != null )
            {
                if(response.PortInfos.Length > 0)
                {
                    _bIsConnected = true;
                    // Builds a new list and assigns it before selecting, because the
                    // SelectedSerialInterface setter iterates SerialInterfaceSelections.
                    List<SerialInterfaceSelection> serialInterfaceSelection = new List<SerialInterfaceSelection>();
                    for (int i = 0; i < response.PortInfos.Length; i++)
                    {
                        serialInterfaceSelection.Add(new SerialInterfaceSelection(response.PortInfos[i]));
                    }
                    SerialInterfaceSelections = serialInterfaceSelection;
                    if (_networkInfo != null)
                    {
                        // Picks the entry whose parsed Value equals the stored SerialInterface.
                        // With duplicates the last match wins, and with no match position 0 is
                        // used. For example, stored 4 with entries "1" and "4" selects the second
                        // entry.
                        int iIndex = 0;
                        for (int i = 0; i < SerialInterfaceSelections.Count; i++)
                        {
                            if (_networkInfo.SerialInterface == Int32.Parse(SerialInterfaceSelections[i].Value))
                            {
                                iIndex = i;
                            }
                        }
                        SelectedSerialInterface = SerialInterfaceSelections[iIndex];
                    }
                    else
                    {
                        SelectedSerialInterface = serialInterfaceSelection[0];
                    }
                    // A non-empty port list sets the heartbeat to green, which lets CallHeartBeat
                    // start polling.
                    HeartBeatStatus = "green";
                    
                }
                else
                {
                    _bIsConnected= false;
                }
            }
        }

        public void HandleGetNetworkSettingsInfoResponse(GetNetworkSettingsInfoResponse response)
        {
            // When Info is null nothing happens: no value changes and no port list is requested.
            if (response.Info != null)
            {
                // Keeps the received object as the shared settings. Later OK, Test and AdvSet
                // edits change this same object, as does the Retries adjustment below.
                _networkInfo = response.Info;

                // At startup the list holds only the single empty-named entry, so this usually
                // lands on position 0. The port list requested at the end selects again against
                // _networkInfo once real ports arrive.
                int iIndex = 0;
                for (int i = 0; i < SerialInterfaceSelections.Count; i++)
                {
                    if (response.Info.SerialInterface == Int32.Parse(SerialInterfaceSelections[i].Value))
                    {
                        iIndex = i;
                    }
                }
                SelectedSerialInterface = SerialInterfaceSelections[iIndex];

                // Stored values are used directly as list positions. Start and end addresses must
                // be 0 to 63, and every other value must lie within its list, or
                // ArgumentOutOfRangeException is thrown partway through and the selections already
                // made stay applied.
                SelectedStartAddress = StartAddressSelections[response.Info.StartAddress];
                SelectedEndAddress = EndAddressSelections[response.Info.EndAddress];

                // Mode 0 selects the modem entry and sets the modem flag, which clears the
                // multiplexer flag. Mode 1 selects the multiplexer entry and sets that flag, which
                // clears the modem field. Any other value only sets the external-modem flag and
                // leaves SelectedConnection unchanged.
                if(response.Info.ConnectionMode == 0)
                {
                    SelectedConnection = ConnectionSelections[0];
                    IsHARTMode = true;
                }
                else if(response.Info.ConnectionMode == 1)
                {
                    SelectedConnection = ConnectionSelections[1];
                    IsHARTMutiplexer = true;
                }
                else
                {
                    IsExtHARTModem = true;
                }
                
                SelectedBaudrate = BaudrateSelections[response.Info.BaudrateIndex];
                SelectedNumOfStopBits = NumOfStopBitsSelections[response.Info.NumOfStopBits];
                SelectedRTSCtrl = RTSCtrlSelections[response.Info.RTSCtrl];
                SelectedDTRCtrl = DTRCtrlSelections[response.Info.DTRCtrl];
                SelectedParity = ParitySelections[response.Info.Parity];
                SelectedMaster = MasterSelections[response.Info.Master];
                // Retries below 3 are raised to 3 and written back into Info, because the list
                // covers only 3 to 15. Matching is by string, so 20 finds no entry and
                // SelectedRetries becomes null, and a later OK then throws when it reads Value.
                if(response.Info.Retries < 3)
                {
                    response.Info.Retries = 3;
                }
                SelectedRetries = RetriesSelections.FirstOrDefault(item => item.Value == response.Info.Retries.ToString());
                // Timeout counts from one. A value of 0 or less maps to position 0 through
                // Math.Max, and e.g. 5 maps to position 4. Values above 60 fall outside the list.
                SelectedTimeout = TimeoutSelections[Math.Max(response.Info.Timeout, 1) - 1];
                // The stored log flag must be 0 or 1, because this list has two entries.
                EnableHARTCommLog = EnableGarvaVelCommLogSelections[response.Info.EnableGarvaVelCommLog];

            }
            // Address, port and button label are set through their properties here, so the view is
            // notified. The port list request gives SerialInterfaceSelections real ports so the
            // stored interface can be selected.
            if(response.Info != null)
            {
                HttpAddress = response.Info.HttpAddress;
                HttpPort = response.Info.HttpPort;
                GetPortListRequest request = new GetPortListRequest(InvokeId);
                SendRequestMessages(new FdtList<DtmRequestMessage>(request));
                // The label follows the stored connected flag, not a new test.
                if(response.Info.IsConnected)
                {
                    BtnTestContent = "Refresh";
                    BIsEnable = true;
                }
                else
                {
                    BtnTestContent = "Connect";
                    BIsEnable = true;
                }
            }

        }
        /// <summary>
        /// Copies the returned address, port and connected flag into both the fields and
        /// _networkInfo. The address and port go through their fields, so no change notification is
        /// raised for HttpAddress or HttpPort. The merged settings are sent straight back, and the
        /// port list is requested only if the response reports a connection.
        /// </summary>
        public void HandleGetAdvancedSettingUIResponse(GetAdvancedSettingUIResponse response)
        {
            ServerUri = response.ServerUri;
            if(_networkInfo == null)
            {
                _networkInfo = new NetworkSettingsInfo();
            }
            _httpAddress = response.HttpAddress;
            _httpPort = response.HttpPort;
            _networkInfo.HttpAddress = response.HttpAddress;
            _networkInfo.HttpPort = response.HttpPort;
            // Sets _networkInfo.IsConnected first and then _bIsConnected to the same response
            // value.
            _bIsConnected = _networkInfo.IsConnected = response.IsConnected;
            // protect _networkInfo changed by Advance
            SetNetworkSettingsInfoRequest setReq = new SetNetworkSettingsInfoRequest(InvokeId, _networkInfo);
            SendRequestMessages(new FdtList<DtmRequestMessage>(setReq));

            if (_bIsConnected)
            {
                GetPortListRequest request = new GetPortListRequest(InvokeId);
                SendRequestMessages(new FdtList<DtmRequestMessage>(request));
            }
        }
        /// <summary>
        /// Each option list is assigned before its Selected* setter runs, because those setters
        /// iterate the list. The two requests at the end start loading: their replies set control
        /// enablement and then the stored settings, and the stored settings reply asks for the port
        /// list.
        /// </summary>
        protected override void CustomInitialize()
        {

            List<LanguageSelection> languageSelections = new List<LanguageSelection>
            {
                new LanguageSelection(new CultureInfo("en"/*English*/)),
                new LanguageSelection(new CultureInfo("de"/*German*/)),
                new LanguageSelection(new CultureInfo("zh-CN"/*Simplified Chinese*/)),
                new LanguageSelection(new CultureInfo("ja"/*Japanese*/))
            };
            LanguageSelections = new ReadOnlyCollection<LanguageSelection>(languageSelections);

            // Matches the current culture or its parent, e.g. "de-DE" matches "de" through Parent.
            // A culture with no match, such as "fr-FR", falls back to English at position 0.
            var selectedLanguage = languageSelections.FirstOrDefault(item => item.Culture.Equals(CurrentCulture) || item.Culture.Equals(CurrentCulture.Parent));
            if (selectedLanguage != null)
            {
                SelectedLanguage = selectedLanguage;
            }
            else
            {
                SelectedLanguage = languageSelections[0];
            }

            IsShow = true;

            // A single entry with an empty name is the only choice until a port list response
            // replaces the list.
            List<SerialInterfaceSelection> serialInterfaceSelections = new List<SerialInterfaceSelection>();
            SerialInterfaceSelection serialInterfaceSelection = new SerialInterfaceSelection(new ComPortInfo() { Name = "", Value = "0" });
            serialInterfaceSelections.Add(serialInterfaceSelection);
            SerialInterfaceSelections = serialInterfaceSelections;
            SelectedSerialInterface = serialInterfaceSelections[0]; // none selected

            List<ComboBoxSelection> connectionSelections = new List<ComboBoxSelection>();
            connectionSelections.Add(new ComboBoxSelection("HART Modem", "0"));
            connectionSelections.Add(new ComboBoxSelection("HART Multiplexer", "1"));
            ConnectionSelections = connectionSelections;
            SelectedConnection = connectionSelections[0];

            List<ComboBoxSelection> baudrateSelections = new List<ComboBoxSelection>();
            baudrateSelections.Add(new ComboBoxSelection("9600", "0"));
            baudrateSelections.Add(new ComboBoxSelection("19200", "1"));
            baudrateSelections.Add(new ComboBoxSelection("38400", "2"));
            baudrateSelections.Add(new ComboBoxSelection("57600", "3"));
            BaudrateSelections = baudrateSelections;
            SelectedBaudrate = baudrateSelections[0];

            List<ComboBoxSelection> numOfStopBitsSelections = new List<ComboBoxSelection>();
            numOfStopBitsSelections.Add(new ComboBoxSelection("1", "0"));
            numOfStopBitsSelections.Add(new ComboBoxSelection("1.5", "1"));
            numOfStopBitsSelections.Add(new ComboBoxSelection("2", "2"));
            NumOfStopBitsSelections = numOfStopBitsSelections;
            SelectedNumOfStopBits = numOfStopBitsSelections[0];

            List<ComboBoxSelection> RTSCtrlSelections = new List<ComboBoxSelection>();
            RTSCtrlSelections.Add(new ComboBoxSelection("Disable", "0"));
            RTSCtrlSelections.Add(new ComboBoxSelection("Enable", "1"));
            RTSCtrlSelections.Add(new ComboBoxSelection("Handshake", "2"));
            RTSCtrlSelections.Add(new ComboBoxSelection("Toggle", "3"));
            this.RTSCtrlSelections = RTSCtrlSelections;
            SelectedRTSCtrl = RTSCtrlSelections[0];

            List<ComboBoxSelection> DTRCtrlSelections = new List<ComboBoxSelection>();
            DTRCtrlSelections.Add(new ComboBoxSelection("Disable", "0"));
            DTRCtrlSelections.Add(new ComboBoxSelection("Enable", "1"));
            DTRCtrlSelections.Add(new ComboBoxSelection("Handshake", "2"));
            this.DTRCtrlSelections = DTRCtrlSelections;
            SelectedDTRCtrl = DTRCtrlSelections[0];

            List<ComboBoxSelection> paritySelections = new List<ComboBoxSelection>();
            paritySelections.Add(new ComboBoxSelection("None", "0"));
            paritySelections.Add(new ComboBoxSelection("Odd", "1"));
            paritySelections.Add(new ComboBoxSelection("Even", "2"));
            ParitySelections = paritySelections;
            SelectedParity = paritySelections[0];

            List<ComboBoxSelection> startAddressSelections = new List<ComboBoxSelection>();
            // Both start and end offer addresses 0 to 63, and each entry sits at the position
            // equal to its number. The settings response depends on this when it selects by the
            // stored address.
            for (int i = 0; i < 64; i++)
            {
                startAddressSelections.Add(new ComboBoxSelection(i.ToString(), i.ToString()));
            }
            StartAddressSelections = startAddressSelections;
            SelectedStartAddress = startAddressSelections[0];

            List<ComboBoxSelection> endAddressSelections = new List<ComboBoxSelection>();
            for (int i = 0; i < 64; i++)
            {
                endAddressSelections.Add(new ComboBoxSelection(i.ToString(), i.ToString()));
            }
            EndAddressSelections = endAddressSelections;
            SelectedEndAddress = endAddressSelections[0];

            List<ComboBoxSelection> masterSelections = new List<ComboBoxSelection>();
            masterSelections.Add(new ComboBoxSelection("Primary", "0"));
            masterSelections.Add(new ComboBoxSelection("Secondary", "1"));
            MasterSelections = masterSelections;
            // Master defaults to the second entry, not the first.
            SelectedMaster = masterSelections[1];

            List<ComboBoxSelection> retriesSelection = new List<ComboBoxSelection>();
            // Thirteen entries for 3 to 15. Position 2, which holds 5, is the default.
            for (int i = 3; i < 16; i++)
            {
                retriesSelection.Add(new ComboBoxSelection(i.ToString(), i.ToString()));
            }
            RetriesSelections = retriesSelection;
            SelectedRetries = retriesSelection[2];
            SelectedRetries.Value = retriesSelection[2].Value;

            List<ComboBoxSelection> timeoutSelection = new List<ComboBoxSelection>();
            // Sixty entries for 1 to 60, so each entry sits one position below its number, which
            // matches the Timeout lookup in the settings response. Position 1, which holds 2, is
            // the default.
            for (int i = 1; i < 61; i++)
            {
                timeoutSelection.Add(new ComboBoxSelection(i.ToString(), i.ToString()));
            }
            TimeoutSelections = timeoutSelection;
            SelectedTimeout = timeoutSelection[1];
            SelectedTimeout.Value = timeoutSelection[1].Value;

            List<ComboBoxSelection> selection = new List<ComboBoxSelection>();
            selection.Add(new ComboBoxSelection("Disable", "0"));
            selection.Add(new ComboBoxSelection("Enable", "1"));
            EnableGarvaVelCommLogSelections = selection;
            EnableHARTCommLog = selection[0];


            StandardActions.CloseState = null;
            // The heartbeat starts gray, so CallHeartBeat stays idle. Address, port and connected
            // flag get startup values through their fields, without notification, before any
            // response arrives.
            ShowStatus = Visibility.Collapsed;
            HeartBeatStatus = "gray";
            ServerUri = "http://127.0.0.1/api";
            _httpAddress = "127.0.0.1";
            _httpPort = "5000";
            _bIsConnected = false;
            // Stays visible until an online-state response reports online.
            ShowReleaseButton = Visibility.Visible;

            // The online state is requested before the stored settings. A non-empty port list that
            // follows the settings reply turns the heartbeat green.
            TestDTMOnlineRequest reqOnline = new TestDTMOnlineRequest(InvokeId);
            SendRequestMessages(new FdtList<DtmRequestMessage>(reqOnline));
            // request network settings info
            var request = new GetNetworkSettingsInfoRequest(InvokeId);
            SendRequestMessages(new FdtList<DtmRequestMessage>(request));
        }
        /// <summary>
        /// Each call sends an online-state request and a server heartbeat request, but only while
        /// the heartbeat is green. Polling resumes only when a non-empty port list sets it green
        /// again.
        /// </summary>
        public void CallHeartBeat()
        {
            if (HeartBeatStatus == "green")
            {
                TestDTMOnlineRequest reqOnline = new TestDTMOnlineRequest(InvokeId);
                SendRequestMessages(new FdtList<DtmRequestMessage>(reqOnline));
                // test Server Heartbeat
                TestHeartBeatRequest reqHeartBeat = new TestHeartBeatRequest(InvokeId);
                SendRequestMessages(new FdtList<DtmRequestMessage>(reqHeartBeat));
            }
        }

        /// <summary>
        /// Creates the resource translators that are needed.
        /// </summary>
        protected override void CreateResourceTranslators()
        {
            // Registers a single ResX-based translator over the TextResources type.
            var translatorTextResources = new ResXResourceTranslator("", typeof(TextResources));
            AddResourceTranslator(translatorTextResources);
        }
        /// <summary>
        /// Execute compares against its own string literals, which have the same text as these
        /// names. Renaming one here does not change Execute, so both must be changed together.
        /// </summary>
        public static class PropertyNames
        {
            public const string ConnectCommand = "ConnectCommand";
            public const string OkCommand = "OkCommand";
            public const string CancelCommand = "CancelCommand";
            public const string ReleaseComCommand = "ReleaseComCommand";
            public const string AdvSetCommand = "AdvSetCommand";
            public const string HttpAddress = "HttpAddress";
            public const string HttpPort = "HttpPort";
            public const string TestCommand = "TestCommand";
            public const string BtnTestContent = "BtnTestContent";
            public const string BIsEnable = "BIsEnable";
        }
    }
}
