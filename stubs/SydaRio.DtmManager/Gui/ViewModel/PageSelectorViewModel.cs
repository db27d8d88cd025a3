// Stand-in for SydaRio.DtmManager.Gui.ViewModel.PageSelectorViewModel of the outside DTM framework: the page selector tree of a
// user interface: its nodes, each added at the top or below a node already added.

using System;
using System.Collections.Generic;
using System.Linq;

namespace SydaRio.DtmManager.Gui.ViewModel
{
    public class PageSelectorViewModel : ViewModelBase
    {
        private readonly List<PageSelectorItemViewModel> _allNodes = new List<PageSelectorItemViewModel>();

        public IEnumerable<PageSelectorItemViewModel> AllNodes
        {
            get { return _allNodes; }
        }

        public void AddNode(PageSelectorItemViewModel node)
        {
            AddNode(node, null);
        }

        /// <summary>Adds the node at the top, or below the node with the given id.</summary>
        public void AddNode(PageSelectorItemViewModel node, string parentId)
        {
            if (parentId != null && !_allNodes.Any(candidate => candidate.Id == parentId))
            {
                throw new ArgumentException("Unknown page selector node: " + parentId, "parentId");
            }

            _allNodes.Add(node);
        }
    }
}
