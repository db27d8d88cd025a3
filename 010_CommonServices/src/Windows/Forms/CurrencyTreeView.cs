using System;
using System.ComponentModel;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Collections.Specialized;

using CommonServices.Enterprise.Data;

namespace CommonServices.Windows.Forms
{
	/// <summary>
	/// Tree of data-bound records: each top-level ComponentNode is one item of the bound list, its
	/// ContainerNode children are the child lists named in XmlSchema, and those hold ComponentNodes
	/// again.
	/// </summary>
	public class CurrencyTreeView : TreeView, ISupportInitialize
	{
		private Container components;
        /// <summary>
        /// Shared by the control and every ContainerNode so that any list, top-level or nested, is
        /// mirrored by one routine on the UI thread.
        /// </summary>
        internal delegate void CommonListChangedHandler(TreeView treeView, IList list, ListChangedEventArgs e, TreeNodeCollection treenodeList, TreeViewTopologyNode topologySchema);
        public delegate void NodeChangedEventHandler(TreeNode node);
        public NodeChangedEventHandler NodeChanged;

        // The currency manager underlying this list
        private CurrencyManager m_ListManager;
        // The binding state
        private object m_DataSource;
        private string m_DataMember;
        // Schema
        private string m_Caption;
        private TreeViewTopologyNode m_XmlSchema;
        // Synch binding manager
        private bool m_fCurrencyManagerSynchronization;

		public CurrencyTreeView()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            // We need to know when the handle is destroyed so we can
            // cleanup our control.
            HandleDestroyed += new EventHandler(CurrencyTreeView_HandleDestroyed);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
        #endregion

        #region Properties
        public string Caption
        {
            get { return m_Caption; }
            set 
            {
                if (IsDisposed)
                    throw new ObjectDisposedException(typeof(CurrencyTreeView).Name);
                m_Caption = value;
            }
        }
        [TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [RefreshPropertiesAttribute(RefreshProperties.Repaint)]
        public object DataSource
        {
            get 
            {
                return m_DataSource; 
            }
            set
            {
                if (IsDisposed)
                    throw new ObjectDisposedException(typeof(CurrencyTreeView).Name);
                // Setting the same object again is a no-op; a new value is only stored, and nodes
                // are rebuilt by PopulateData.
                if (m_DataSource == value)
                    return;

                if (value != null)
                {
                    // Only list-shaped sources are accepted, the same rule SetDataBinding applies.
                    if (!(value is IList) && !(value is IBindingList) && !(value is IListSource))
                        throw new Exception("BadDataSourceForComplexBinding");
                }
                m_DataSource = value;
            }
        }
        [
		Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", "System.Drawing.Design.UITypeEditor, System.Drawing, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")
		]
        public string DataMember
        {
            get { return m_DataMember; }
            set 
            {
                if (IsDisposed)
                    throw new ObjectDisposedException(typeof(CurrencyTreeView).Name);
                m_DataMember = value; 
            }
        }

		public TreeViewTopologyNode XmlSchema
		{
			get 
			{ 
				return m_XmlSchema; 
			}
			set
			{
                if (IsDisposed)
                    throw new ObjectDisposedException(typeof(CurrencyTreeView).Name);
				m_XmlSchema = value;
			}
		}
        public BindingManagerBase BindingManager
        {
            get
            {
                BindingManagerBase currencyManager = null;
                // Returns null while synchronization is off, so callers must check the result.
                if (!m_fCurrencyManagerSynchronization)
                    return currencyManager;
                ContainerNode node = null;
                // A selected record node under a ContainerNode is cast to ContainerNode through
                // its parent; a top-level record has no parent, so node stays null and the root
                // list's manager is used.
                if (SelectedNode is ContainerNode)
                    node = (ContainerNode)SelectedNode;
                else if (SelectedNode != null)
                    node = (ContainerNode)SelectedNode.Parent;
                if (node == null)
                    currencyManager = this.BindingContext[DataSource, DataMember];
                else
                    currencyManager = this.BindingContext[DataSource, node.State.RelationMember];
                // Any pending edit on the current record is dropped before the manager is handed
                // out.
                currencyManager.CancelCurrentEdit();
                return currencyManager;
            }
        }
        public bool BindinManagerSynchronization
        {
            get { return m_fCurrencyManagerSynchronization; }
            set { m_fCurrencyManagerSynchronization = value; }
        }
        public object SelectedDataComponent
        {
            get 
            {
                object data = null;
                // A ContainerNode stands for the record that owns it, so its parent's component is
                // returned.
                if (SelectedNode is ComponentNode)
                    data = ((ComponentNode)SelectedNode).Component;
                else if ((SelectedNode is ContainerNode && SelectedNode.Parent != null))
                    data = ((ComponentNode)SelectedNode.Parent).Component;
                return data;
            }
        }
        internal CurrencyManager ListManager
        {
            get { return m_ListManager; }
        }
        public HybridDictionary ImageTemplate
        {
            get
            {
                if (IsDisposed)
                    throw new ObjectDisposedException(this.GetType().Name);
                return m_ImageTemplates;
            }
        }
        #endregion

        // Gets the list' currency manager
        private void Set_ListManager(object newDataSource, string newDataMember)
        {
            // Unwire events for the old data source (if any)
            UnWireDataSource();

            // If there is no new data source then we're done
            // (that is, we've been reset to a blank tree view)
            if (newDataSource == null)
                return;

            // If BindingContext is *not* null then we're
            // data-bound (i.e., there is a relevant currency manager)
            if (BindingContext != null)
            {
                // The cast holds for list sources; BindingContext gives back a CurrencyManager for
                // IList and IListSource with a member.
                m_ListManager = (CurrencyManager) BindingContext[newDataSource, newDataMember];
                m_ListManager.CancelCurrentEdit();

                // Wire events for the new data source (if any)
                WireDataSource();
            }
        }
        // Toggle wireup of event handlers
        // Why? To limit the # of events sunk if we're doing batch update.
        private void WireDataSource()
        {
            // If there is no currency manager, there is nothing to do
            if (m_ListManager == null)
                return;

            // Plain IList sources raise no change events, so the tree only reflects them when
            // PopulateData is called again.
            if (m_ListManager.List is IBindingList)
            {                
                ((IBindingList) m_ListManager.List).ListChanged += new ListChangedEventHandler(CurrencyTreeView_ListChanged);
            }
        }
        private void UnWireDataSource()
        {
            // If there is no currency manager, there is nothing to do
            if (m_ListManager == null)
                return;

            // If the data source is an IBindingList, then unsubscribe from
            // its list changed event
            if (m_ListManager.List is IBindingList)
            {
                ((IBindingList) m_ListManager.List).ListChanged -= new ListChangedEventHandler(CurrencyTreeView_ListChanged);
            }
        }
		// Handles the data source calling back to tell us that a component is 
		// added or removed.
        private void CurrencyTreeView_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Each list change other than an add drops any edit in progress on the current record
            // before nodes are touched.
            if (e.ListChangedType != ListChangedType.ItemAdded)
                m_ListManager.CancelCurrentEdit();
            // Before the handle exists there is no UI thread to marshal to; the tree is filled
            // later by PopulateData.
            if (IsHandleCreated)
            {
                if (InvokeRequired)
                {
                    CommonListChangedHandler o = new CommonListChangedHandler(UIThread_CurrencyTreeView_ListChanged);
                    object[] param = new object[] { this, sender, e, Nodes, XmlSchema };
                    // Invoke blocks until the UI thread has applied the change, so events are
                    // handled in the order the list raised them.
                    Invoke(o, param);
                }
                else
                {
                    UIThread_CurrencyTreeView_ListChanged(this, (IList)sender, e, Nodes, XmlSchema);
                }
            }
        }
		/// <summary>
		/// Mirrors one list change into treenodeList, assuming nodes sit at the same indexes as
		/// items in the list. Any exception is traced and swallowed, so a failed change leaves the
		/// tree partly updated.
		/// </summary>
		internal static void UIThread_CurrencyTreeView_ListChanged(TreeView treeView, IList list, ListChangedEventArgs e, TreeNodeCollection treenodeList, TreeViewTopologyNode topologySchema)
		{
            try
            {
                switch (e.ListChangedType)
                {
                    case ListChangedType.ItemAdded:
                        object o = null;
                        if (list.Count > 0)
                            o = list[e.NewIndex];
                        ComponentNode node = null;
                        // A node is only created when the tree holds fewer nodes than the list.
                        if (treenodeList.Count > 0 && treenodeList.Count > e.NewIndex)
                            node = (ComponentNode)treenodeList[e.NewIndex];
                        // New items are inserted at NewIndex.
                        if (treenodeList.Count < list.Count)
                        {
                            node = new ComponentNode(o);
                            // The schema must be set before PrepareText and PopulateData, which
                            // read it for the display field and child lists.
                            node.m_TopologySchema = topologySchema;
                            node.PrepareText(list);
                            ((CurrencyTreeView)treeView).SetImage(node);
                            treenodeList.Insert(e.NewIndex, node);
                            if (treeView is CurrencyTreeView && ((CurrencyTreeView)treeView).NodeChanged != null)
                                ((CurrencyTreeView)treeView).NodeChanged(node);
                            // Child containers are added after the node is in the tree, because
                            // PopulateData reads the node's TreeView and Parent.
                            node.PopulateData();
                        }
                        break;
                    case ListChangedType.ItemChanged:
                        // It looks like the list provides us with index.  I do not think that there is 
                        // any reason to use Find from node name.  If it fails, we just risk to nasty 
                        // Access Violations this way.  
                        int index = e.NewIndex;
                        // A bad index or a non-ComponentNode is ignored, leaving that node's text
                        // and image stale.
                        try
                        {
                            ComponentNode nodeToBeChanged = (ComponentNode)treenodeList[index];
                            nodeToBeChanged.PrepareText(list);
                            ((CurrencyTreeView)treeView).SetImage(nodeToBeChanged);
                            if (treeView is CurrencyTreeView && ((CurrencyTreeView)treeView).NodeChanged != null)
                                ((CurrencyTreeView)treeView).NodeChanged(nodeToBeChanged);
                        }
                        catch (Exception)
                        {
                        }
                        break;

                    case ListChangedType.ItemDeleted:
                        // The upper bound uses the list's count after deletion, so NewIndex equal
                        // to list.Count still removes the last node.
                        if (e.NewIndex >= 0 && e.NewIndex <= list.Count)
                            treenodeList.RemoveAt(e.NewIndex);
                        break;

                    case ListChangedType.Reset:
                        // Me prefer to have speed than fancy and long burnd CPU synchronization    
						// well, this could be over the top.  It make more sence to me to  
						// rebuild the tree nodes from scratch, that to try to reconsile   
						// lists of existing ones.                                         
						foreach (ComponentNode foundNode in treenodeList)
							foundNode.Release();
						treenodeList.Clear();
						ComponentNode nodeFound = null;

						// Get the event handler out of 'if' to speed it up
						NodeChangedEventHandler nodeChangedHandler = null;
						if (treeView is CurrencyTreeView && ((CurrencyTreeView)treeView).NodeChanged != null)
							nodeChangedHandler = ((CurrencyTreeView)treeView).NodeChanged ;


						// The counter only feeds the console line below.
						int i=0;
						foreach (object component in list)
						{
                            i++;
							nodeFound = new ComponentNode(component);
							nodeFound.m_TopologySchema = topologySchema;
							nodeFound.PrepareText(list);
							((CurrencyTreeView)treeView).SetImage(nodeFound);
							treenodeList.Add(nodeFound);
							if (nodeChangedHandler != null)
								nodeChangedHandler(nodeFound);
							nodeFound.PopulateData();
						}
                        Console.WriteLine("i = {0}", i);
                        break;
                }
            }
            catch (Exception x)
            {
                Trace.WriteLine(x);
            }
		}
		/// <summary>
		/// Matches by reference, not Equals, and returns the first match or null.
		/// </summary>
		static internal ComponentNode FindByComponent(object component, TreeNodeCollection treenodeList)
		{
			ComponentNode node = null;
			if (treenodeList == null)
				return null;
			foreach (ComponentNode nodeToSeek in treenodeList)
			{
				if (nodeToSeek.m_Component == component)
				{
					node = nodeToSeek;
					break;
				}
			}
			return node;
		}

        #region Binding management
        private HybridDictionary m_ImageTemplates = new HybridDictionary();
        /// <summary>
        /// Image indexes are looked up by the key "TypeName%status"; e.g. type Order with status
        /// "New" gives "Order%New". A missing key gives -1.
        /// </summary>
        private int GetImageIndex(Type iv_Type, string status)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);
            string key = iv_Type.Name + "%" + status;
            object o = m_ImageTemplates[key];
            if (o == null)
                return -1;
            // Stored values may be any object whose text parses as an int, such as the string "3".
            return Convert.ToInt32(o.ToString());
        }
        internal void SetImage(TreeNode node)
        {
            int imageIndex = -1;
            if (node is ComponentNode)
            {
                ComponentNode cnode = (ComponentNode)node;
                if (cnode.Component is IDataComponent)
                    imageIndex = GetImageIndex(cnode.Component.GetType(), 
                        ((IDataComponent)cnode.Component).Status);
            }
            else if (node is ContainerNode)
            {
                ContainerNode cnode = (ContainerNode)node;
                // Container nodes use the list property's type with an empty status, e.g.
                // "OrderCollection%".
                imageIndex = GetImageIndex(cnode.State.ParentListProperty.PropertyType,  "");
            }
            node.SelectedImageIndex = imageIndex;
            node.ImageIndex = imageIndex;
        }
        #endregion

        public void PopulateData()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(typeof(CurrencyTreeView).Name);
            DateTime start = DateTime.Now;
            // Rebinding first unhooks the old list, so repeated calls do not stack ListChanged
            // handlers.
            Set_ListManager(m_DataSource, m_DataMember);
            if (m_ListManager == null)
                return;
            // A synthetic Reset rebuilds every top-level node from the current list.
            UIThread_CurrencyTreeView_ListChanged(this, m_ListManager.List, 
                new ListChangedEventArgs(ListChangedType.Reset, 0), 
                Nodes, XmlSchema);
            DateTime stop = DateTime.Now;
        }
        internal void Synchronize(ComponentNode node)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(typeof(CurrencyTreeView).Name);
            if (!m_fCurrencyManagerSynchronization)
                return;
            // Valid only for top-level nodes, whose tree index equals the list position; a node
            // not in Nodes gives -1.
            int pos = Nodes.IndexOf(node);
            m_ListManager.Position = pos;
        }
        public void SetDataBinding(object dataSource, string dataMember)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(typeof(CurrencyTreeView).Name);
            // Bail if the data values are the same as they were before the call
            if (m_DataSource == dataSource && m_DataMember == dataMember)
                return;

            if (dataSource != null)
            {
                // Same type rule as the DataSource setter.
                if (!(dataSource is IList) && !(dataSource is IBindingList) && !(dataSource is IListSource))
                    throw new Exception("BadDataSourceForComplexBinding");
            }

            // An IListSource holding a collection of lists needs a member naming the list inside
            // it, so an empty member is refused.
            if (dataSource is IListSource && ((IListSource)dataSource).ContainsListCollection)
            {
                if (dataMember == null || dataMember == string.Empty)
                    throw new Exception("BadDataSourceForComplexBinding");
            }
            // Only stores the values; PopulateData has to be called to bind and fill the tree.
            m_DataSource = dataSource;
            m_DataMember = dataMember;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            TreeNode node = e.Node;
            ComponentNode componentNode = null;
            if (node is ContainerNode || node.Parent is ContainerNode)
            {
                ContainerState state = null;
                if (node is ContainerNode)
                {
                    // For a ContainerNode the position change belongs to the owning record in the
                    // parent list, so the parent container's state is used.
                    state = ((ContainerNode)node).State.ParentState;
                    componentNode = (ComponentNode)node.Parent;
                }
                else if (node.Parent is ContainerNode)
                {
                    state = ((ContainerNode)node.Parent).State;
                    componentNode = (ComponentNode)node;
                }
                // A top-level ContainerNode has no ParentState; it then synchronizes its own list
                // to its first child record, if it has one.
                if (state == null)
                {
                    state = ((ContainerNode)node).State;
                    if (node.Nodes.Count > 0)
                        componentNode = (ComponentNode)node.Nodes[0];
                }
                if (m_fCurrencyManagerSynchronization && componentNode != null)
                    state.Synchronize(componentNode);
            }
            else if (node is ComponentNode)
            {
                // Only top-level records move the root manager; others reach it through their
                // ContainerState.
                if (node.Parent == null && m_fCurrencyManagerSynchronization)
                    Synchronize((ComponentNode)node);
            }
            base.OnAfterSelect(e);
        }
        /// <summary>
        /// Nested containers are filled only on expand, so child lists are not read until the user
        /// opens a record.
        /// </summary>
        protected override void OnAfterExpand(TreeViewEventArgs e)
        {
            // Populate Data

            if (e.Node is ComponentNode)
                foreach (ContainerNode childNode in e.Node.Nodes)
                {
                    // PopulateData rebuilds from a Reset and then wires ListChanged again; on each
                    // expand the same handler is added once more.
                    childNode.PopulateData();
                }
            base.OnAfterExpand(e);
        }

        #region ISupportInitialize Members
        public void BeginInit()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(typeof(CurrencyTreeView).Name);
            
        }
        public void EndInit()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(typeof(CurrencyTreeView).Name);
        }
		#endregion

        /// <summary>
        /// Tearing down the handle drops the list subscription so the source no longer calls into
        /// this control.
        /// </summary>
        private void CurrencyTreeView_HandleDestroyed(object sender, EventArgs e)
        {
            if (RecreatingHandle)
            {
                return;
            }
            // We've received and processed the element, we'll remove ourselves
            // now as a listener to avoid aoutoamtically disposing on future
            // handle distructions.
            this.HandleDestroyed -= new EventHandler(CurrencyTreeView_HandleDestroyed);
            
            UnWireDataSource();
        }

    }
}
