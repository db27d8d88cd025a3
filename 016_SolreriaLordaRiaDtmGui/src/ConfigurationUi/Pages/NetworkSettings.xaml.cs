using Solreria.LordaRia.Dtm.Shared;
using SydaRio.DtmManager.Gui.ViewModel;
using System.Windows.Controls;

namespace Solreria.LordaRia.Dtm.Gui.ConfigurationUi.Pages
{
    /// <summary>
    /// Interaction logic for NetworkSettings.xaml
    /// </summary>
    public partial class NetworkSettings : UserControl
    {
        public NetworkSettings()
        {
            InitializeComponent();
        }

        private void ComboBoxEndAddress_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection, or an item of another type, is ignored.
            ComboBoxSelection selection = (sender as ComboBox).SelectedItem as ComboBoxSelection;
            if (selection == null)
                return;

            var obj = new ComboBoxItemViewModel();
            obj.Caption = selection.Capture;
            // int.Parse throws if Value is not a plain integer string.
            obj.Value = int.Parse(selection.Value);
            obj.IsSelected = true;
            // The page viewer makes the page's view model its DataContext.
            ((NetworkSettingsViewModel)DataContext).EndAddress.UpdateValue(obj);
        }
    }
}
