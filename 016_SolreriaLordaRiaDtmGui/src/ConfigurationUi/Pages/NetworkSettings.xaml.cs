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
            // 'as' gives null for a sender of any other type, and such events are ignored.
            ComboBoxSelection selection = (sender as ComboBoxSelection);
            if (selection == null)
                return;
            if (selection.IsSelected)
            {
                var obj = new ComboBoxItemViewModel();
                obj.Caption = selection.Capture;
                // int.Parse throws if Value is not a plain integer string.
                obj.Value = int.Parse(selection.Value);
                obj.IsSelected = true;
            }
        }
    }
}
