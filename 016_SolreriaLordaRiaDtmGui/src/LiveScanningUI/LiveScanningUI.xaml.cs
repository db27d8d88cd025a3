/*
 * Code-behind that forwards the Scan, Poll and Stop button clicks to the view model passed to the
 * constructor. The handlers call it without a null check. InitializeComponent builds the XAML
 * layout before the view model is stored.
 */
using System.Windows;
using System.Windows.Controls;

namespace Solreria.LordaRia.Dtm.Gui.LiveScanningUI
{
    /// <summary>
    /// Interaction logic for LiveScanningUI.xaml
    /// </summary>
    public partial class LiveScanningUI : UserControl
    {
        private readonly LiveScanningUIViewModel _viewModel;

        public LiveScanningUI(LiveScanningUIViewModel viewModel)
        {
            InitializeComponent();
            _viewModel = viewModel;
        }

        private void BtnScan_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.StartScan();
        }

        private void BtnPoll_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.Poll();
        }

        private void BtnStop_Click(object sender, RoutedEventArgs e)
        {
            _viewModel.StopPolling();
        }
    }
}
