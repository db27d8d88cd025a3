using System.Windows;
using System.Windows.Controls;

namespace Solreria.LordaRia.Dtm.Gui.NetworkSettingUi.Dialog
{
    /// <summary>
    /// Interaction logic for AdvancedSettings.xaml
    /// </summary>
    public partial class AdvancedSettings : UserControl
    {
        private readonly AdvancedSettingsUIViewModel _viewModel;

        public AdvancedSettings(AdvancedSettingsUIViewModel viewModel)
        {
            InitializeComponent();
            _viewModel = viewModel;
        }
    }
}
