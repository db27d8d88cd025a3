using System.Windows.Controls;

namespace Solreria.LordaRia.Dtm.Gui.ConfigurationUi
{
    /// <summary>
    /// Interaction logic for ConfigurationUi.xaml
    /// </summary>
    public partial class ConfigurationUi : UserControl
    {
        public ConfigurationUi()
        {
            // InitializeComponent loads the XAML and assigns the Selector field, so it must run
            // before Selector is used.
            InitializeComponent();
        }
    }
}
