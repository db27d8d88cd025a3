// Stand-in for SydaRio.DtmManager.Gui.ViewModel.PageSelectorViewModel of the outside DTM framework: the page selector tree of a
// user interface; the selected node is the page shown.

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace SydaRio.DtmManager.Gui.ViewModel
{
    public class PageSelectorViewModel : ViewModelBase
    {
        private readonly List<PageSelectorItemViewModel> _allNodes = new List<PageSelectorItemViewModel>();
        private PageSelectorItemViewModel _selectedNode;

        public PageSelectorViewModel()
        {
            Nodes = new ObservableCollection<PageSelectorItemViewModel>();
        }

        public ObservableCollection<PageSelectorItemViewModel> Nodes { get; private set; }

        public IEnumerable<PageSelectorItemViewModel> AllNodes
        {
            get { return _allNodes; }
        }

        public PageSelectorItemViewModel SelectedNode
        {
            get { return _selectedNode; }
            private set { SetProperty(ref _selectedNode, value); }
        }

        public void AddNode(PageSelectorItemViewModel node)
        {
            AddNode(node, null);
        }

        /// <summary>Adds the node at the top, or below the node with the given id.</summary>
        public void AddNode(PageSelectorItemViewModel node, string parentId)
        {
            if (parentId == null)
            {
                Nodes.Add(node);
            }
            else
            {
                PageSelectorItemViewModel parent = _allNodes.FirstOrDefault(candidate => candidate.Id == parentId);
                if (parent == null)
                {
                    throw new ArgumentException("Unknown page selector node: " + parentId, "parentId");
                }

                parent.Children.Add(node);
            }

            _allNodes.Add(node);
            node.PropertyChanged += HandleNodePropertyChanged;
            if (node.IsSelected)
            {
                Select(node);
            }
        }

        private void HandleNodePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var node = (PageSelectorItemViewModel)sender;
            if (e.PropertyName == "IsSelected" && node.IsSelected)
            {
                Select(node);
            }
        }

        private void Select(PageSelectorItemViewModel node)
        {
            foreach (PageSelectorItemViewModel other in _allNodes.Where(candidate => candidate != node))
            {
                other.IsSelected = false;
            }

            SelectedNode = node;
        }
    }
}
