using System.Windows.Controls;

namespace Solreria.LordaRia.Dtm.Gui.CommonUI
{
    /// <summary>
    /// Interaction logic for BlockPage.xaml
    /// </summary>
    public partial class BlockPage : UserControl
    {
        /// <summary>
        /// BlockPageUIFunction assigns no DataContext, so the page binds the view model it is handed.
        /// </summary>
        public BlockPage(BlockPageUIViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
