/*
 * Records where a bound child list came from: the parent data object, the list property, the
 * enclosing state and the list itself. TreeViewState links the state to the tree node that owns
 * it. RelationMember turns the chain of states into the dotted member path that BindingContext
 * uses to find the list's currency manager. Synchronize moves those managers level by level,
 * outermost first, so each Position matches the selected node.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace CommonServices.Windows.Forms
{
    public class TreeViewState
    {
        internal TreeNode OwnerTreeNode;
    }
	public class ContainerState: TreeViewState
	{
        internal IBindingList BindList;
		public readonly PropertyDescriptor ParentListProperty;
		public readonly object ParentDataComponent;
        public readonly ContainerState ParentState;
		public ContainerState(object parentDataComponent, PropertyDescriptor parentListProperty, ContainerState parentState)
		{
			ParentDataComponent = parentDataComponent;
			ParentListProperty = parentListProperty;
		    ParentState = parentState;
            // With either parent part missing, BindList stays null.
            if (parentDataComponent == null || parentListProperty == null)
                return;
            BindList = (IBindingList)ParentListProperty.GetValue(ParentDataComponent);
		}
		public ContainerState(object parentDataComponent, PropertyDescriptor parentListProperty, ContainerState parentState, IBindingList list)
		{
			ParentDataComponent = parentDataComponent;
			ParentListProperty = parentListProperty;
		    ParentState = parentState;
			if (parentDataComponent == null || parentListProperty == null)
				return;
			BindList = list;
		}
		public ContainerState(IBindingList bindList)
		{
			ParentDataComponent = null;
			ParentListProperty = null;
			ParentState = null;
			BindList = bindList;
		}
		string m_RelationMember = null;
		/// <summary>
		/// Computed once and cached. A "Lines" list under a state for "Orders" gives
		/// "Orders.Lines". ParentListProperty must be set at every level of the chain.
		/// </summary>
		public string RelationMember
		{
			get 
			{
				if (m_RelationMember != null)
					return m_RelationMember;
				if (ParentState == null)
				{
					m_RelationMember = ParentListProperty.Name;
				}
				else
				{
					m_RelationMember = ParentState.RelationMember + "." + ParentListProperty.Name;
				}
				if (m_RelationMember.StartsWith("."))
					m_RelationMember = m_RelationMember.Substring(1);
				return m_RelationMember;
			}
		}
		/// <summary>
		/// Does nothing unless the tree's synchronization flag is on. Outer managers are positioned
		/// first so this level's relation manager resolves against the right parent row. Position
		/// becomes the node's index among the owner's children, or -1 when it is not there. Pending
		/// edits are cancelled before and after the move.
		/// </summary>
		public void Synchronize(ComponentNode node)
		{
            if (!((CurrencyTreeView)OwnerTreeNode.TreeView).BindinManagerSynchronization)
                return;
            if (ParentState != null)
            {
                ParentState.Synchronize((ComponentNode)OwnerTreeNode.Parent);
            }
            else if (OwnerTreeNode.Parent is ComponentNode)
            {
                ((CurrencyTreeView)OwnerTreeNode.TreeView).Synchronize((ComponentNode)OwnerTreeNode.Parent);
            }

            BindingManagerBase currencyManager = 
                OwnerTreeNode.TreeView.BindingContext[((CurrencyTreeView)OwnerTreeNode.TreeView).DataSource, RelationMember];
            currencyManager.CancelCurrentEdit();
			int index = OwnerTreeNode.Nodes.IndexOf(node);
            currencyManager.Position = index;
            currencyManager.CancelCurrentEdit();
        }
	}
}
