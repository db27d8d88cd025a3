using System.Windows;
using System.Windows.Controls;

namespace Solreria.LordaRia.Dtm.Gui.CommonUI
{
    /// <summary>
    /// Interaction logic for AboutPage.xaml
    /// </summary>
    public partial class AboutPage : UserControl
    {
        private readonly AboutPageUIViewModel _viewModel;

        public AboutPage(AboutPageUIViewModel viewModel)
        {
            InitializeComponent();
            _viewModel = viewModel;
        }
    }
}
