using System.Windows.Controls;

namespace Solreria.LordaRia.Dtm.Gui.ConfigurationUi.Pages
{
    /// <summary>
    /// Interaction logic for Page1.xaml
    /// </summary>
    public partial class Page1 : UserControl
    {
        public Page1()
        {
            InitializeComponent();
        }
    }
}
