/*
 * Backs a serial network settings page. It registers the page's controls by id and fills local
 * option lists for serial port, baud rate, stop bits, RTS, DTR, parity, and start and end address.
 * Each list's IsSelected flags are kept in step with its Selected property. As an ICommand,
 * executing it with "Connect" sends a port list request; the response, routed through
 * ProcessMessage, replaces the serial port list with up to three ports. Choosing an end address is
 * forwarded into the EndAddress control, and three HART mode flags decide which extra parts of the
 * page are shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using Fdt;
using Fdt.Dtm;
using SydaRio.DtmManager.Gui.Utilities;
using SydaRio.DtmManager.Gui.ViewModel;
using SydaRio.DtmManager.ParameterExposure;
using SydaRio.DtmManager;

using Solreria.LordaRia.Dtm.Shared;
using Solreria.LordaRia.Dtm.Shared.DtmUiMessages;
using Solreria.LordaRia.Dtm.Shared.Models;
using System.Windows;


using System.Windows.Forms;

namespace Solreria.LordaRia.Dtm.Gui.ConfigurationUi.Pages
{
    /// <summary>
    /// ViewModel of the network settings page of the DTM.
    /// </summary>
    public class NetworkSettingsViewModel : PageViewModel, ICommand
    {
        /// <summary>
        /// Current serial port choice; always one of the items in _serialInterfaceSelections,
        /// because the setter marks items by reference identity.
        /// </summary>
        private SerialInterfaceSelection _selectedSerialInterface;
        private List<SerialInterfaceSelection> _serialInterfaceSelections;
        private ComPortInfo[] _portInfos;
        /// <summary>
        /// Backing flags for IsHARTMutiplexer and IsExtHARTModem; both start false, while the HART
        /// modem flag declared further down starts true.
        /// </summary>
        bool m_bHARTMutiplexer;
        bool m_bExtHARTModem;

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
        /// Visibility flags bound by the view; the HART mux and external modem flags are changed
        /// only by the three HART mode setters.
        /// </summary>
        private bool _IsShow;
        private bool _IsShowHARTMux;
        private bool _IsShowExtHARTModem;

        public ComPortInfo[] PortInfos
        {
            get { return _portInfos; }
            set
            {
                // SetProperty is given the name SerialInterface here, so the change notice for a
                // new port array goes out under that name rather than PortInfos.
                SetProperty(ref _portInfos, value, "SerialInterface");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the UI elements are enabled
        /// </summary>
        public bool IsShow
        {
            get { return _IsShow; }
            set { SetProperty(ref _IsShow, value, "IsShow"); }
        }

        /// <summary>
        /// False in HART modem mode, true in multiplexer and external modem modes, as set by the
        /// mode setters below.
        /// </summary>
        public bool IsShowHARTMux
        {
            get { return _IsShowHARTMux; }
            set { SetProperty(ref _IsShowHARTMux, value, "IsShowHARTMux"); }
        }

        /// <summary>
        /// True only after the external HART modem mode has been switched on.
        /// </summary>
        public bool IsShowExtHARTModem
        {
            get { return _IsShowExtHARTModem; }
            set { SetProperty(ref _IsShowExtHARTModem, value, "IsShowExtHARTModem"); }
        }

        public List<SerialInterfaceSelection> SerialInterfaceSelections
        {
            get { return _serialInterfaceSelections; }
            // Plain setter with no change notice; assign the list before setting
            // SelectedSerialInterface, whose setter walks this list and throws on null.
            set { _serialInterfaceSelections = value; }
        }

        public SerialInterfaceSelection SelectedSerialInterface
        {
            get
            {
                return _selectedSerialInterface;
            }

            // Stores the choice with a change notice, then marks only the item that is the very
            // same object as value and clears every other one. Because the match is by reference,
            // an equal-looking item from another list leaves all entries unselected.
            set
            {
                SetProperty(ref _selectedSerialInterface, value, "SelectedSerialInterface");

                foreach (var item in SerialInterfaceSelections)
                {
                    if (ReferenceEquals(item, value))
                    {
                        item.IsSelected = true;
                    }
                    else
                    {
                        item.IsSelected = false;
                    }
                }
            }
        }

        public bool IsHARTMode
        {
            get { return m_bHARTModem; }
            // Acts only on a real change. Turning the mode on hides both the HART multiplexer and
            // external modem parts; turning it off changes no visibility. The property raises no
            // change notice of its own.
            set
            {
                if (m_bHARTModem != value)
                {
                    m_bHARTModem = value;
                    if (m_bHARTModem)
                    {
                        IsShowHARTMux = false;
                        IsShowExtHARTModem = false;
                    }
                }
            }
        }

        public bool IsHARTMutiplexer
        {
            get { return m_bHARTMutiplexer; }
            // Turning this mode on shows the multiplexer part and hides the external modem part;
            // turning it off leaves both as they were.
            set
            {
                if (m_bHARTMutiplexer != value)
                {
                    m_bHARTMutiplexer = value;
                    if (m_bHARTMutiplexer)
                    {
                        IsShowHARTMux = true;
                        IsShowExtHARTModem = false;
                    }
                }
            }
        }

        public bool IsExtHARTModem
        {
            get { return m_bExtHARTModem; }
            // Turning this mode on shows both the multiplexer and external modem parts; turning it
            // off leaves them shown.
            set
            {
                if (m_bExtHARTModem != value)
                {
                    m_bExtHARTModem = value;
                    if (m_bExtHARTModem)
                    {
                        IsShowHARTMux = true;
                        IsShowExtHARTModem = true;
                    }
                }
            }
        }
        
        public List<ComboBoxSelection> BaudrateSelections
        {
            get { return _baudrateSelections; }
            // Like the other option lists, this has no change notice and must be filled before
            // SelectedBaudrate is set.
            set { _baudrateSelections = value; }
        }

        public ComboBoxSelection SelectedBaudrate
        {
            get
            {
                return _selectedBaudrate;
            }

            set
            {
                // Same pattern as SelectedSerialInterface: a change notice first, then IsSelected
                // is set only on the identical item and cleared on all others.
                SetProperty(ref _selectedBaudrate, value, "SelectedBaudrate");

                foreach (var item in BaudrateSelections)
                {
                    if (ReferenceEquals(item, value))
                    {
                        item.IsSelected = true;
                    }
                    else
                    {
                        item.IsSelected = false;
                    }
                }
            }
        }

        public List<ComboBoxSelection> NumOfStopBitsSelections
        {
            get { return _numOfStopBitsSelections; }
            set { _numOfStopBitsSelections = value; }
        }

        public ComboBoxSelection SelectedNumOfStopBits
        {
            get
            {
                return _selectedNumOfStopBits;
            }

            set
            {
                // Marks only the identical stop bits item as selected; throws if
                // NumOfStopBitsSelections is still null.
                SetProperty(ref _selectedNumOfStopBits, value, "SelectedNumOfStopBits");

                foreach (var item in NumOfStopBitsSelections)
                {
                    if (ReferenceEquals(item, value))
                    {
                        item.IsSelected = true;
                    }
                    else
                    {
                        item.IsSelected = false;
                    }
                }
            }
        }

        public List<ComboBoxSelection> RTSCtrlSelections
        {
            get { return _RTSCtrlSelections; }
            set { _RTSCtrlSelections = value; }
        }

        public ComboBoxSelection SelectedRTSCtrl
        {
            get
            {
                return _selectedRTSCtrl;
            }

            set
            {
                // Marks only the identical RTS item as selected and clears the rest.
                SetProperty(ref _selectedRTSCtrl, value, "SelectedRTSCtrl");

                foreach (var item in RTSCtrlSelections)
                {
                    if (ReferenceEquals(item, value))
                    {
                        item.IsSelected = true;
                    }
                    else
                    {
                        item.IsSelected = false;
                    }
                }
            }
        }

        public List<ComboBoxSelection> DTRCtrlSelections
        {
            get { return _DTRCtrlSelections; }
            set { _DTRCtrlSelections = value; }
        }

        public ComboBoxSelection SelectedDTRCtrl
        {
            get
            {
                return _selectedDTRCtrl;
            }

            set
            {
                // Marks only the identical DTR item as selected and clears the rest.
                SetProperty(ref _selectedDTRCtrl, value, "SelectedDTRCtrl");

                foreach (var item in DTRCtrlSelections)
                {
                    if (ReferenceEquals(item, value))
                    {
                        item.IsSelected = true;
                    }
                    else
                    {
                        item.IsSelected = false;
                    }
                }
            }
        }

        public List<ComboBoxSelection> ParitySelections
        {
            get { return _ParitySelections; }
            set { _ParitySelections = value; }
        }

        public ComboBoxSelection SelectedParity
        {
            get
            {
                return _selectedParity;
            }

            set
            {
                // Marks only the identical parity item as selected and clears the rest.
                SetProperty(ref _selectedParity, value, "SelectedParity");

                foreach (var item in ParitySelections)
                {
                    if (ReferenceEquals(item, value))
                    {
                        item.IsSelected = true;
                    }
                    else
                    {
                        item.IsSelected = false;
                    }
                }
            }
        }

        public List<ComboBoxSelection> StartAddressSelections
        {
            get { return _StartAddressSelections; }
            set { _StartAddressSelections = value; }
        }

        public ComboBoxSelection SelectedStartAddress
        {
            get
            {
                return _selectedStartAddress;
            }

            set
            {
                // Marks only the identical start address item; no handler is attached to these
                // items, so the choice stays local to this view model.
                SetProperty(ref _selectedStartAddress, value, "SelectedStartAddress");

                foreach (var item in StartAddressSelections)
                {
                    if (ReferenceEquals(item, value))
                    {
                        item.IsSelected = true;
                    }
                    else
                    {
                        item.IsSelected = false;
                    }
                }
            }
        }

        public List<ComboBoxSelection> EndAddressSelections
        {
            get { return _EndAddressSelections; }
            set { _EndAddressSelections = value; }
        }

        public ComboBoxSelection SelectedEndAddress
        {
            get
            {
                return _selectedEndAddress;
            }

            set
            {
                // Marks only the identical end address item. Each item carries
                // HandleEndAddressItemPropertyChanged, so the item turned on here can forward its
                // value into the EndAddress control.
                SetProperty(ref _selectedEndAddress, value, "SelectedEndAddress");

                foreach (var item in EndAddressSelections)
                {
                    if (ReferenceEquals(item, value))
                    {
                        item.IsSelected = true;
                    }
                    else
                    {
                        item.IsSelected = false;
                    }
                }
            }
        }

        /// <summary>
        /// Starts true, so the page opens in HART modem mode; its setter therefore ignores a first
        /// assignment of true.
        /// </summary>
        bool m_bHARTModem = true;

        /// <summary>
        /// All page behavior comes from the base class hooks overridden below; the constructor only
        /// passes the group id on.
        /// </summary>
        public NetworkSettingsViewModel() 
            : base(Constants.Group1Id)
        {

        }

        /// <summary>
        /// Create the page specific control data.
        /// </summary>
        protected override void CreateControlData()
        {

            // Registers 16 controls by string id. Each id must match the string a convenience
            // property passes to GetControlById, or that property will not find the control.
            ControlData.Add(new ComboBoxControlViewModel("CommInterface"));

            // The serial link settings are combo boxes, as are the master, preamble, retries and
            // timeout choices, which get no local option list in this class.
            ControlData.Add(new ComboBoxControlViewModel("SerialInterface"));
            ControlData.Add(new ComboBoxControlViewModel("Baudrate"));
            ControlData.Add(new ComboBoxControlViewModel("NumOfStopBits"));
            ControlData.Add(new ComboBoxControlViewModel("RTSCtrl"));
            ControlData.Add(new ComboBoxControlViewModel("DTRCtrl"));
            ControlData.Add(new ComboBoxControlViewModel("Parity"));
            ControlData.Add(new ComboBoxControlViewModel("Master"));
            ControlData.Add(new ComboBoxControlViewModel("Preamble"));
            ControlData.Add(new ComboBoxControlViewModel("Retries"));
            ControlData.Add(new ComboBoxControlViewModel("StartAddress"));
            ControlData.Add(new ComboBoxControlViewModel("EndAddress"));
            ControlData.Add(new ComboBoxControlViewModel("TimeOut"));
            // The only check box on the page.
            ControlData.Add(new CheckBoxControlViewModel("MultiAndBurst"));

            // The two text boxes hold plain strings, with no integer or float parsing.
            ControlData.Add(new TextBoxControlViewModel("ServerUri", TextBoxType.String));
            ControlData.Add(new TextBoxControlViewModel("CommInterface_Header", TextBoxType.String));
        }

        /// <summary>
        /// Perform custom Initialization such as setting the ViewModel of the
        /// individual Controls.Please initialize the default ComboBox Selection here.
        /// </summary>
        protected override void CustomInitialize()
        {

            // Enables the page's controls before any option list is built.
            IsShow = true;
            List<SerialInterfaceSelection> list = new List<SerialInterfaceSelection>();

            // One placeholder port entry, so SelectedSerialInterface has a list to mark before any
            // GetPortListResponse arrives; it gets no change handler.
            SerialInterfaceSelection serialInterSel = new SerialInterfaceSelection( new ComPortInfo() { Name = "", Value = "0" });
            list.Add(serialInterSel);
            SerialInterfaceSelections = list;
            // Set only after SerialInterfaceSelections is assigned, because the setter walks that
            // list.
            SelectedSerialInterface = list[0];

            List<ComboBoxSelection> baudrateselections = new List<ComboBoxSelection>();

            // Captions are the rates, but values are list positions as strings; for example 9600
            // carries "2" and 57600 carries "5".
            baudrateselections.Add(new ComboBoxSelection("1200", "0"));
            baudrateselections.Add(new ComboBoxSelection("2400", "1"));
            baudrateselections.Add(new ComboBoxSelection("9600", "2"));
            baudrateselections.Add(new ComboBoxSelection("19200", "3"));
            baudrateselections.Add(new ComboBoxSelection("38400", "4"));
            baudrateselections.Add(new ComboBoxSelection("57600", "5"));

            BaudrateSelections = baudrateselections;
            // Defaults to the first entry, 1200.
            SelectedBaudrate = baudrateselections[0];

            List<ComboBoxSelection> numofstopbitsselections = new List<ComboBoxSelection>();

            numofstopbitsselections.Add(new ComboBoxSelection("1", "0"));
            // Values follow position, not the stop bit count: "1.5" carries "1" and "2" carries
            // "2".
            numofstopbitsselections.Add(new ComboBoxSelection("1.5", "1"));
            numofstopbitsselections.Add(new ComboBoxSelection("2", "2"));

            NumOfStopBitsSelections = numofstopbitsselections;
            SelectedNumOfStopBits = numofstopbitsselections[0];

            List<ComboBoxSelection> RTSCtrlselections = new List<ComboBoxSelection>();

            // RTS has four choices including Toggle; DTR below has three and no Toggle, so equal
            // values mean the same mode only for 0 to 2.
            RTSCtrlselections.Add(new ComboBoxSelection("Disable", "0"));
            RTSCtrlselections.Add(new ComboBoxSelection("Enable", "1"));
            RTSCtrlselections.Add(new ComboBoxSelection("Handshake", "2"));
            RTSCtrlselections.Add(new ComboBoxSelection("Toggle", "3"));

            RTSCtrlSelections = RTSCtrlselections;
            SelectedRTSCtrl = RTSCtrlselections[0];

            List<ComboBoxSelection> DTRCtrlselections = new List<ComboBoxSelection>();

            DTRCtrlselections.Add(new ComboBoxSelection("Disable", "0"));
            DTRCtrlselections.Add(new ComboBoxSelection("Enable", "1"));
            DTRCtrlselections.Add(new ComboBoxSelection("Handshake", "2"));

            DTRCtrlSelections = DTRCtrlselections;
            SelectedDTRCtrl = DTRCtrlselections[0];

            // Each default below is again entry 0: None parity, and later address 0.
            List<ComboBoxSelection> paritySelections = new List<ComboBoxSelection>();

            paritySelections.Add(new ComboBoxSelection("None", "0"));
            paritySelections.Add(new ComboBoxSelection("Odd", "1"));
            paritySelections.Add(new ComboBoxSelection("Even", "2"));

            ParitySelections = paritySelections;
            SelectedParity = paritySelections[0];


            List<ComboBoxSelection> startaddresselections = new List<ComboBoxSelection>();

            // Builds 64 entries for addresses 0 to 63, with caption and value both the decimal
            // string; for example i = 17 gives "17" and "17".
            for (int i = 0; i < 64; i++)
            {
                startaddresselections.Add(new ComboBoxSelection(i.ToString(), i.ToString()));
            }

            StartAddressSelections = startaddresselections;
            SelectedStartAddress = startaddresselections[0];

            List<ComboBoxSelection> endaddresselections = new List<ComboBoxSelection>();

            // A separate list, so start and end items are distinct objects and the reference-based
            // marking in one list never touches the other.
            for (int i = 0; i < 64; i++)
            {
                endaddresselections.Add(new ComboBoxSelection(i.ToString(), i.ToString()));
            }

            EndAddressSelections = endaddresselections;

            // Attached before SelectedEndAddress is set, so marking entry 0 there already goes
            // through the handler if IsSelected raises PropertyChanged.
            for (int i = 0; i < 64; i++)
            {
                EndAddressSelections[i].PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(HandleEndAddressItemPropertyChanged);
            }

            SelectedEndAddress = endaddresselections[0];
            // Loads device values into the registered controls once the local lists exist.
            RefreshControlData(DataSource.Device);

        }

        /// <summary>
        /// This function is called when ever a DTM Response Message is received.
        /// Handles the response message that is relevant for this page.
        /// This page only handles a GetPortListResponse.
        /// </summary>
        protected override void ProcessMessage(DtmResponseMessage dtmResponseMessage)
        {
            // Only port list responses are handled here; every other response goes to the base
            // class unchanged.
            if (dtmResponseMessage is GetPortListResponse)
            {
                HandleGetPortListResponse((GetPortListResponse)dtmResponseMessage);
            }
            else
            {
                base.ProcessMessage(dtmResponseMessage);
            }
        }

        public void HandleGetPortListResponse(GetPortListResponse response)
        {

            
            // An empty port array leaves the current list and choice as they are, including the
            // placeholder from CustomInitialize.
            if (response.PortInfos.Length != 0)
            {
                List<SerialInterfaceSelection> serialInterfaceSelections = new List<SerialInterfaceSelection>();

                
                // Keeps at most the first three ports in response order; for example, 5 ports give
                // 3 entries and 2 ports give 2.
                for(int i=0;i<3 && i<response.PortInfos.Length;i++)
                {
                    serialInterfaceSelections.Add(new SerialInterfaceSelection(response.PortInfos[i]));
                }

                foreach (var item in serialInterfaceSelections)
                {
                    // Handlers go on before the list is published, so a later user selection
                    // through an item's IsSelected updates SelectedSerialInterface.
                    item.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(HandleSerialInterfaceItemPropertyChanged);
                }

                // The list setter raises no change notice, so only the SelectedSerialInterface
                // notice below tells the view something changed.
                SerialInterfaceSelections = serialInterfaceSelections;

                // Set the Selected ComboBoxItem.
                SerialInterfaceSelection selectionItem = serialInterfaceSelections.FirstOrDefault(item => item.Value.Equals(serialInterfaceSelections[0].Value));
                // The search compares against entry 0's own value, and entry 0 matches itself, so
                // the result is entry 0 unless its Value is null.
                if (selectionItem != null)
                {
                    SelectedSerialInterface = selectionItem;
                }
                else
                {
                    SelectedSerialInterface = serialInterfaceSelections[0];
                }
            }
        }

        /// <summary>
        /// Called every time the Page is loaded into memory, which in this case
        /// is every time the tree view node is selected.  Would be nice if the
        /// DataSource was included as a parameter.
        /// </summary>
        public override void PageControlLoaded()
        {
            base.PageControlLoaded();
            // Runs on every page load, so control values are re-read from the device data model
            // each time the node is selected.
            RefreshControlData(DataSource.Device);

        }

        #region Convenience Properties for Data Binding

        // These properties simply return the ControlViewModel for a specific control. 

        /// <summary>
        /// Gets the View Model for the control that shows and selects the communication interface.
        /// </summary>
        public ComboBoxControlViewModel CommInterface
        {
            get
            {

                // Each convenience property looks up the control registered under the same id in
                // CreateControlData, and a new lookup is made on every get.
                return GetControlById<ComboBoxControlViewModel>("CommInterface");
            }
        }

        /// <summary>
        /// Gets the View Model for the control that shows the serial interface.
        /// </summary>
        public ComboBoxControlViewModel SerialInterface
        {
            get
            {
                return GetControlById<ComboBoxControlViewModel>("SerialInterface");
            }
        }

        /// <summary>
        /// Gets the View Model for the control that shows and selects the baud rate.
        /// </summary>
        public ComboBoxControlViewModel Baudrate
        {
            get
            {
                return GetControlById<ComboBoxControlViewModel>("Baudrate");
            }
        }

        /// <summary>
        /// Gets the View Model for the control that shows and selects the number of stop bits.
        /// </summary>
        public ComboBoxControlViewModel NumOfStopBits
        {
            get
            {
                return GetControlById<ComboBoxControlViewModel>("NumOfStopBits");
            }
        }

        /// <summary>
        /// Gets the View Model for the control that shows and selects the RTS control.
        /// </summary>
        public ComboBoxControlViewModel RTSCtrl
        {
            get
            {
                return GetControlById<ComboBoxControlViewModel>("RTSCtrl");
            }
        }

        /// <summary>
        /// Gets the View Model for the control that shows and selects the DTR control.
        /// </summary>
        public ComboBoxControlViewModel DTRCtrl
        {
            get
            {
                return GetControlById<ComboBoxControlViewModel>("DTRCtrl");
            }
        }

        /// <summary>
        /// Gets the View Model for the control that shows and selects the parity.
        /// </summary>
        public ComboBoxControlViewModel Parity
        {
            get
            {
                return GetControlById<ComboBoxControlViewModel>("Parity");
            }
        }

        /// <summary>
        /// Gets the View Model for the control that shows and selects the master.
        /// </summary>
        public ComboBoxControlViewModel Master
        {
            get
            {
                return GetControlById<ComboBoxControlViewModel>("Master");
            }
        }

        /// <summary>
        /// Gets the View Model for the control that shows and selects the preamble.
        /// </summary>
        public ComboBoxControlViewModel Preamble
        {
            get
            {
                return GetControlById<ComboBoxControlViewModel>("Preamble");
            }
        }

        /// <summary>
        /// Gets the View Model for the control that shows and selects the retries.
        /// </summary>
        public ComboBoxControlViewModel Retries
        {
            get
            {
                return GetControlById<ComboBoxControlViewModel>("Retries");
            }
        }

        /// <summary>
        /// Gets the View Model for the control that shows and selects the start address.
        /// </summary>
        public ComboBoxControlViewModel StartAddress
        {
            get
            {
                return GetControlById<ComboBoxControlViewModel>("StartAddress");
            }
        }

        /// <summary>
        /// Gets the View Model for the control that shows and selects the end address.
        /// </summary>
        public ComboBoxControlViewModel EndAddress
        {
            get
            {
                return GetControlById<ComboBoxControlViewModel>("EndAddress");
            }
        }

        /// <summary>
        /// Gets the View Model for the control that shows and selects the time-out.
        /// </summary>
        public ComboBoxControlViewModel TimeOut
        {
            get
            {
                return GetControlById<ComboBoxControlViewModel>("TimeOut");
            }
        }

        /// <summary>
        /// Gets the View Model for the check box registered as MultiAndBurst.
        /// </summary>
        public CheckBoxControlViewModel MultiAndBurst
        {
            get
            {
                return GetControlById<CheckBoxControlViewModel>("MultiAndBurst");
            }
        }

        /// <summary>
        /// Gets the View Model for the control that shows the server URI.
        /// </summary>
        public TextBoxControlViewModel ServerUri
        {
            get
            {
                return GetControlById<TextBoxControlViewModel>("ServerUri");
            }
        }

        /// <summary>
        /// Gets the View Model for the control that shows the communication interface header.
        /// </summary>
        public TextBoxControlViewModel CommInterface_Header
        {
            get
            {
                return GetControlById<TextBoxControlViewModel>("CommInterface_Header");
            }
        }

        #endregion Convenience Properties for Data Binding

        /// <summary>
        /// Requests the list of available serial ports when the command is launched by "Connect".
        /// </summary>
        /// <param name="parameter">
        /// How the command was launched.
        /// </param>
        public void Execute(object parameter) // For ICommand
        {
            // A null parameter becomes the empty string, so only the exact text "Connect" triggers
            // a request.
            string launchedBy = parameter != null ? parameter.ToString() : string.Empty;

            if (launchedBy == "Connect")
            {
                // A fresh invoke id for each request; the reply comes back through ProcessMessage
                // as a GetPortListResponse and rebuilds the port list.
                var commm = new GetPortListRequest(GetInvokeId());
                SendRequestMessages(new FdtList<DtmRequestMessage>(commm));
            }
        }

        void HandleItemsPropertyChanged(object sender, EventArgs e)
        {
        }

        private void HandleSerialInterfaceItemPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Ignores senders that are not serial port items.
            SerialInterfaceSelection selection = sender as SerialInterfaceSelection;
            if (selection == null)
            {
                return;
            }

            // Reacts only when an item turns selected, so the flags cleared on other items by the
            // SelectedSerialInterface loop do not change the choice.
            if (args.PropertyName == "IsSelected" && selection.IsSelected)
            {
                SelectedSerialInterface = selection;
            }
        }

        private void HandleEndAddressItemPropertyChanged(object sender, PropertyChangedEventArgs args)
        {
            // Ignores senders that are not combo box selections.
            ComboBoxSelection selection = sender as ComboBoxSelection;
            if (selection == null)
            {
                return;
            }

            // Only an item turning selected is forwarded; items being cleared do nothing.
            if (args.PropertyName == "IsSelected" && selection.IsSelected)

            {
                // Copies the chosen address into a new combo box item and hands it to the
                // registered EndAddress control through UpdateValue.
                ComboBoxItemViewModel itemViewModel = new ComboBoxItemViewModel();
                itemViewModel.Caption = selection.Capture;
                // Parsing cannot fail for these items, because every end address value was built
                // from an integer between 0 and 63.
                itemViewModel.Value = Int32.Parse(selection.Value);
                itemViewModel.IsSelected = true;
                EndAddress.UpdateValue(itemViewModel);
            }
        }

        private void Text_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {

        }

        /// <summary>
        /// Applies all changes made since the last call. This page does not need
        /// to do anything for this method.
        /// </summary>
        public override void ApplyAllChanges(bool apply)
        {
            
        }

        #region ICommand Members

        /// <summary>
        /// The command is never disabled, whatever parameter is passed.
        /// </summary>
        public bool CanExecute(object parameter) // For ICommand
        {
            // Always available
            return true;
        }

        /// <summary>
        /// The accessors keep no subscribers, so the event is never raised; this matches
        /// CanExecute, whose answer never changes.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { }
            remove { }

        }
        #endregion ICommand Members
    }
}
