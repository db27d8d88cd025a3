/*
 * Stands for one child list of a data object in the tree. The list is read and turned into
 * ComponentNode children only in PopulateData, which replays a Reset through CurrencyTreeView's
 * shared list-change handler. PopulateData then subscribes to ListChanged so later edits are
 * applied to Nodes, marshalled to the UI thread when raised on another thread. Release
 * unsubscribes this node and its children.
 */
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;

namespace CommonServices.Windows.Forms
{
    public class ContainerNode : TreeNode
    {
        public readonly ContainerState State;
        internal TreeViewTopologyNode m_ChildTopology;
        /// <summary>
        /// Setting the back-link lets ContainerState.Synchronize reach the tree and this node's
        /// parent.
        /// </summary>
        public ContainerNode(ContainerState state)
        {
            State = state;
            // Wire to prepare memory for reliese
            State.OwnerTreeNode = this;

        }
        private void Wire()
        {
            if (State.BindList == null)
                return;
            State.BindList.ListChanged += new ListChangedEventHandler(ContainerNode_ListChanged);
        }
        private void UnWire()
        {
            if (State.BindList == null)
                return;
            State.BindList.ListChanged -= new ListChangedEventHandler(ContainerNode_ListChanged);
        }
        private void ContainerNode_ListChanged(object sender, ListChangedEventArgs e)
        {
            // BeginInvoke queues the update; the argument array must follow
            // CommonListChangedHandler's parameter order.
            if (TreeView.InvokeRequired)
            {
                TreeView.BeginInvoke(new CurrencyTreeView.CommonListChangedHandler(CurrencyTreeView.UIThread_CurrencyTreeView_ListChanged), 
                    new object[] {TreeView, sender, e, Nodes, m_ChildTopology});
            }
            else
                CurrencyTreeView.UIThread_CurrencyTreeView_ListChanged(TreeView, (IList)sender, e, Nodes, m_ChildTopology);
        }
        internal void Release()
        {
            UnWire();
            foreach(ComponentNode nd in Nodes)
                nd.Release();
        }
        /// <summary>
        /// Text comes first from the schema's DisplayName, then the list property's name, and
        /// otherwise is "No Name".
        /// </summary>
        internal void PrepareText()
        {
            if (m_ChildTopology != null && m_ChildTopology.DisplayName != null)
            {
                Text = m_ChildTopology.DisplayName;
                return;
            }
            if (State.ParentListProperty == null)
            {
                Text = "No Name";
                return;
            }
            Text = State.ParentListProperty.Name;
        }
        /// <summary>
        /// The Reset rebuild runs before Wire, so the initial fill is not mixed with list events.
        /// </summary>
        internal void PopulateData()
		{
		    if (State.BindList == null)
			   State.BindList = (IBindingList)State.ParentListProperty.GetValue(State.ParentDataComponent);
		    CurrencyTreeView.UIThread_CurrencyTreeView_ListChanged(TreeView, State.BindList, 
			   new ListChangedEventArgs(ListChangedType.Reset,0), Nodes, m_ChildTopology);
            Wire();
		}
    }

}
