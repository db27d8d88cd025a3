// Stand-in for SydaRio.DtmManager.Gui.ViewModel.IPageSelectorNode of the outside DTM framework: a
// node of a page selector tree that names the page control to show and its view model.
using System;

namespace SydaRio.DtmManager.Gui.ViewModel
{
    public interface IPageSelectorNode
    {
        string Id { get; }

        Type PageControlType { get; }

        PageViewModel PageViewModel { get; }
    }
}
