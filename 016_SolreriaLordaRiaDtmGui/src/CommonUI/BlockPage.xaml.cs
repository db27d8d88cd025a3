using System.Windows;
using System.Windows.Controls;

namespace Solreria.LordaRia.Dtm.Gui.CommonUI
{
    /// <summary>
    /// Interaction logic for BlockPage.xaml
    /// </summary>
    public partial class BlockPage : UserControl
    {
        private readonly BlockPageUIViewModel _viewModel;

        public BlockPage(BlockPageUIViewModel viewModel)
        {
            InitializeComponent();
            _viewModel = viewModel;
        }
    }
}
