using System.Windows.Controls;

namespace Solreria.LordaRia.Dtm.Gui.CommonUI
{
    /// <summary>
    /// Interaction logic for AboutPage.xaml
    /// </summary>
    public partial class AboutPage : UserControl
    {
        /// <summary>
        /// The function binds the view model as DataContext once the control has loaded.
        /// </summary>
        public AboutPage(AboutPageUIViewModel viewModel)
        {
            InitializeComponent();
        }
    }
}
