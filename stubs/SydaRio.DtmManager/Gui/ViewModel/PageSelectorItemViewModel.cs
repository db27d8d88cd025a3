// Stand-in for SydaRio.DtmManager.Gui.ViewModel.PageSelectorItemViewModel of the outside DTM framework: one node of a page
// selector tree: a group of pages, or a page with its control type and view model.

using System;

namespace SydaRio.DtmManager.Gui.ViewModel
{
    public class PageSelectorItemViewModel : ViewModelBase, IPageSelectorNode
    {
        private bool _isSelected;
        private bool _isExpanded;

        public PageSelectorItemViewModel(string label, string id, DtmUiViewModel owner)
            : this(label, id, null, null, owner)
        {
        }

        public PageSelectorItemViewModel(string label, string id, Type pageControlType, PageViewModel pageViewModel, DtmUiViewModel owner)
        {
            Label = label;
            Id = id;
            PageControlType = pageControlType;
            PageViewModel = pageViewModel;
        }

        public string Label { get; private set; }

        public string Id { get; private set; }

        public Type PageControlType { get; private set; }

        public PageViewModel PageViewModel { get; private set; }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetProperty(ref _isSelected, value); }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set { SetProperty(ref _isExpanded, value); }
        }
    }
}
