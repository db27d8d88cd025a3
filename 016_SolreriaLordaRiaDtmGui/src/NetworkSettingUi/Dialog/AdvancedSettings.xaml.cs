using System.Windows.Controls;

namespace Solreria.LordaRia.Dtm.Gui.NetworkSettingUi.Dialog
{
    /// <summary>
    /// Interaction logic for AdvancedSettings.xaml
    /// </summary>
    public partial class AdvancedSettings : UserControl
    {
        /// <summary>
        /// The function binds the view model as DataContext once the control has loaded.
        /// </summary>
        public AdvancedSettings(AdvancedSettingsUIViewModel viewModel)
        {
            InitializeComponent();
        }
    }
}
