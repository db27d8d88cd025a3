// Stand-in for SydaRio.DtmManager.Gui.ViewModel.IInitialUploadPageSelectorNode of the outside DTM
// framework: the page selector node shown while the initial upload runs, bound to its progress.
namespace SydaRio.DtmManager.Gui.ViewModel
{
    public interface IInitialUploadPageSelectorNode : IPageSelectorNode
    {
        object InitialUploadProgressViewModel { get; }
    }
}
