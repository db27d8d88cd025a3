/*
 * Code-behind for a WPF user control that copies the user's choices from combo boxes and text
 * boxes into a view model given to the constructor, and runs a five-second heartbeat while the
 * control is loaded. Each selection handler reads the combo box's SelectedItem, returns early when
 * it is null or of another type, and otherwise writes it to one view model property. The text
 * handlers reset the test button's caption and enable it when the typed value differs from the
 * view model's. The timer starts on Loaded and stops on Unloaded, and each tick calls the view
 * model's CallHeartBeat.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;


namespace Solreria.LordaRia.Dtm.Gui.NetworkSettingUi
{
    public partial class NetworkSettingsUI : System.Windows.Controls.UserControl
    {
        NetworkSettingsUIViewModel _viewModel;
        /// <summary>
        /// Stays null until the first Loaded and is then reused, so repeated Loaded events restart
        /// one timer instead of stacking ticks.
        /// </summary>
        DispatcherTimer servicesHeartBeat;

        public NetworkSettingsUI(NetworkSettingsUIViewModel viewMode)
        {
            this.InitializeComponent();
            this._viewModel = viewMode;
            // Subscribed here so the timer is stopped whenever the control leaves the visual tree.
            this.Unloaded += NetworkSettingsUI_Unloaded;
        }

        private void SerialInterface_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SerialInterfaceSelection selection = (sender as ComboBox).SelectedItem as SerialInterfaceSelection;
            // A cleared selection gives a null item, and returning keeps the view model's previous
            // value.
            if (null == selection)
                return;

            _viewModel.SelectedSerialInterface = selection;
        }

        private void Connection_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBoxSelection selection = (sender as ComboBox).SelectedItem as ComboBoxSelection;
            if (null == selection)
                return;

            // Value is parsed as an integer, so a non-numeric value makes int.Parse throw. For
            // Value "1", the first test fails and the second sets IsHARTMutiplexer. Any value
            // other than 0 or 1 sets neither flag. Only true is written here, so neither flag is
            // cleared.
            if (int.Parse(selection.Value) == 0)
            {
                _viewModel.IsHARTMode = true;
            }
            else if (1 == int.Parse(selection.Value))
            {
                _viewModel.IsHARTMutiplexer = true;
            }

            // Stored for every parsed value, after any flag is set.
            _viewModel.SelectedConnection = selection;
        }

        private void Baudrate_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBoxSelection selection = (sender as ComboBox).SelectedItem as ComboBoxSelection;
            if (null == selection)
                return;

            _viewModel.SelectedBaudrate = selection;
        }

        private void RTSCtrl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBoxSelection selection = (sender as ComboBox).SelectedItem as ComboBoxSelection;
            if (null == selection)
                return;

            _viewModel.SelectedRTSCtrl = selection;
        }

        private void StartAddress_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBoxSelection selection = (sender as ComboBox).SelectedItem as ComboBoxSelection;
            if (null == selection)
                return;

            _viewModel.SelectedStartAddress = selection;
        }

        private void EndAddress_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBoxSelection selection = (sender as ComboBox).SelectedItem as ComboBoxSelection;
            if (null == selection)
                return;

            _viewModel.SelectedEndAddress = selection;
        }

        private void Master_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBoxSelection selection = (sender as ComboBox).SelectedItem as ComboBoxSelection;
            if (null == selection)
                return;

            _viewModel.SelectedMaster = selection;
        }

        private void Retries_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBoxSelection selection = (sender as ComboBox).SelectedItem as ComboBoxSelection;
            if (null == selection)
                return;

            _viewModel.SelectedRetries = selection;
        }

        private void Timeout_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ComboBoxSelection selection = (sender as ComboBox).SelectedItem as ComboBoxSelection;
            if (null == selection)
                return;

            _viewModel.SelectedTimeout = selection;
        }

        private void HttpAddress_TextChanged(object sender, TextChangedEventArgs e)
        {
            string text = (sender as TextBox).Text;
            // An empty box, or text equal to the stored address, changes nothing. Otherwise the
            // button shows "Connect" and is enabled so the new address can be tested.
            if (!string.IsNullOrEmpty(text) && !string.Equals(text, _viewModel.HttpAddress))
            {
                _viewModel.BtnTestContent = "Connect";
                _viewModel.BIsEnable = true;
            }
        }

        private void HttpPort_TextChanged(object sender, TextChangedEventArgs e)
        {
            string text = (sender as TextBox).Text;
            // This is an ordinal string comparison, so "080" against a stored "80" counts as a
            // change.
            if (!string.IsNullOrEmpty(text) && !string.Equals(text, _viewModel.HttpPort))
            {
                _viewModel.BtnTestContent = "Connect";
                _viewModel.BIsEnable = true;
            }
        }

        private void ComboBoxGarvaVelCommLog_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            ComboBoxSelection selection = (sender as ComboBox).SelectedItem as ComboBoxSelection;
            if (null == selection)
                return;

            // The whole selection object is stored, not a converted flag.
            _viewModel.EnableHARTCommLog = selection;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Ticks run on the UI thread every five seconds; one timer is created and restarted
            // each time Loaded fires.
            if (servicesHeartBeat == null)
            {
                servicesHeartBeat = new DispatcherTimer();
                servicesHeartBeat.Interval = TimeSpan.FromSeconds(5);
                servicesHeartBeat.Tick += new EventHandler(servicesHeartBeat_Tick);
            }
            servicesHeartBeat.Start();
        }

        private void NetworkSettingsUI_Unloaded(object sender, RoutedEventArgs e)
        {
            // The null check covers Unloaded arriving before any Loaded.
            if (servicesHeartBeat != null)
                servicesHeartBeat.Stop();
        }

        private void servicesHeartBeat_Tick(object sender, EventArgs e)
        {
            // DispatcherTimer ticks on the UI dispatcher, so CallHeartBeat runs synchronously on
            // the UI thread.
            this._viewModel.CallHeartBeat();

            Action showStateAction = new Action(() => { });
            // Invoking an empty action at Render priority makes the dispatcher first process
            // queued work of higher priority, such as binding updates raised by CallHeartBeat.
            // That work is handled before this handler returns.
            this.CVHeartBeart.Dispatcher.Invoke(showStateAction, DispatcherPriority.Render);
        }
    }
}
