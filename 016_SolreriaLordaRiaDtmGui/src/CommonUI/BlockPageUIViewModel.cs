using SydaRio.DtmManager.Gui;
using SydaRio.DtmManager.Gui.ViewModel;

namespace Solreria.LordaRia.Dtm.Gui.CommonUI
{
    /// <summary>
    /// View model of the block page, shown in place of a function that is not available.
    /// </summary>
    public class BlockPageUIViewModel : DtmUiViewModel
    {
        public BlockPageUIViewModel(IUiFunctionState uiFunctionState)
            : base(uiFunctionState, OperationMode.View)
        {
        }

        public string Message
        {
            get { return "This function is not available."; }
        }
    }
}
