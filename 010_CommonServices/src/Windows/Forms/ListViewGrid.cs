/*
 * A ListView that mirrors an IDataComponentContainer: each component becomes a row whose columns
 * are the values of DataProperties, and rows are cached by the component's KeyProperty value. The
 * container's ListChanged events are moved to the UI thread and applied as an add, change, delete
 * or full reset. BeforeDataAdd and BeforeDataUpdate let subscribers veto a row. Row icons come
 * from ImageTemplate, looked up by component type name plus status. DataProperties and KeyProperty
 * must be set before data arrives, because every change path reads them.
 */
using System;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using CommonServices.Enterprise.Data;


namespace CommonServices.Windows.Forms
{
    public class ListViewGrid : System.Windows.Forms.ListView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;


        /// <summary>
        /// Signature of the BeforeDataAdd and BeforeDataUpdate handlers.
        /// </summary>
        public delegate void DataChangedEventHandler(object sender, DataChangedEventArg e);

        /// <summary>
        /// Container whose ListChanged event is subscribed while it is assigned; it is swapped only
        /// through the DataSource setter.
        /// </summary>
        private IDataComponentContainer m_DataSource = null;
        /// <summary>
        /// Ordered column definitions: entry i fills sub-item i of each row, so each row has one
        /// string per entry.
        /// </summary>
        private PropertyDescriptorCollection m_DataProperties = null;
        /// <summary>
        /// Its value on a component is the cache key and must differ between components, because
        /// HybridDictionary.Add throws on a duplicate key.
        /// </summary>
        private PropertyDescriptor  m_KeyProperty = null;

        /// <summary>
        /// Maps a type name plus an optional "%"+status suffix to an image index; values are
        /// converted to int through their ToString text.
        /// </summary>
        private HybridDictionary m_ImageTemplates = new System.Collections.Specialized.HybridDictionary();
        /// <summary>
        /// Maps key-property value to ListViewItem, so change and delete events find a row without
        /// scanning Items.
        /// </summary>
        private HybridDictionary m_cashedItem = new HybridDictionary();

        public ListViewGrid()
        {
            // Required designer support.
           
            InitializeComponent();
            
            // Detaching from the data source once the window handle is destroyed keeps the
            // container from calling into a control that can no longer show rows.
            HandleDestroyed += new EventHandler(ListViewGrid_HandleDestroyed);
        }




        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }




        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }



        #region Properties


        public IDataComponentContainer DataSource
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(GetType().Name);
                }

                return (m_DataSource);
            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(GetType().Name);
                }

                // Unhooking the old container first means only one container feeds this control.
                // Existing rows are not rebuilt here; call RefreshData afterwards.
                UnWireSource();

                m_DataSource = value;

                WireSource();

            }
        }

        public PropertyDescriptorCollection DataProperties
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(GetType().Name);
                }

                return m_DataProperties;

            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(GetType().Name);
                }

                // New columns affect only rows built afterwards, for example on the next
                // RefreshData.
                m_DataProperties = value;

            }
        }

        public PropertyDescriptor KeyProperty
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(GetType().Name);
                }

                return (m_KeyProperty);

            }
            set
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(GetType().Name);
                }

                m_KeyProperty = value;
            }
        }

        public HybridDictionary ImageTemplate
        {
            get
            {
                if (IsDisposed)
                {
                    throw new ObjectDisposedException(GetType().Name);
                }

                // Callers fill this dictionary directly; there is no setter.
                return (m_ImageTemplates);
            }
        }

        #endregion

        #region Methods

        private void WireSource()
        {
            if (m_DataSource != null)
            {
                // Subscribes the public handler, which marshals events to the UI thread.
                m_DataSource.ListChanged += new ListChangedEventHandler(this.m_DataSource_ListChanged);
            }
        }

        private void UnWireSource()
        {
            if (m_DataSource != null)
            {
                // Removing a new delegate works because delegates for the same method and target
                // compare equal.
                m_DataSource.ListChanged -= new ListChangedEventHandler(this.m_DataSource_ListChanged);
            }
        }



        /// <summary>
        /// Refresh data in gui mimicing a full list update operation,making the control 
        /// clearing the cashe and repopulate the items
        /// </summary>
        public void RefreshData()
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            // Items are cleared first; the Reset handling then clears the cache and rebuilds every
            // row from the container.
            Items.Clear();
            // The current source is passed as sender, so the handler's sender check passes. With
            // no source, the handler just clears everything.
            m_DataSource_ListChanged(m_DataSource, new  ListChangedEventArgs(ListChangedType.Reset, 0));
        }



        #endregion

        #region ListViewGrid Methodes

        public int GetImageIndex(System.Type iv_Type, string status)
        {
            if (IsDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }

            // The key is the type's short name followed by the status suffix: type Pump with
            // status "Run" looks up "Pump%Run", because the callers add the '%'. A missing key
            // returns -1, which a ListView treats as no image.
            object objIndex = m_ImageTemplates[iv_Type.Name + status];

            if (objIndex == null)
                return -1;

            // Stored values may be ints or numeric strings, since both go through ToString; any
            // other text makes Convert throw FormatException.
            return System.Convert.ToInt32(objIndex.ToString());
        }


        #endregion

        #region Notified changed from Document

        /// <summary>
        /// Entry point for container events from any thread; events after disposal are dropped. Off
        /// the UI thread with a live handle, the work is queued with BeginInvoke. Without a handle
        /// it runs on the calling thread.
        /// </summary>
        public void m_DataSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (IsDisposed)
            {
                return;
            }

            if (this.InvokeRequired && this.IsHandleCreated)
            {
                ListChangedEventHandler handler = new ListChangedEventHandler(UIThread_ListChanged);
                this.BeginInvoke(handler, new object[] { sender, e});
            }
            else
            {
                UIThread_ListChanged(sender, e);
            }
        }

        /// <summary>
        /// Applies one change to the rows. Events from any sender other than the current source are
        /// ignored, which filters late events from a container that has since been replaced.
        /// Exceptions are traced rather than thrown, so a bad event does not propagate out of the
        /// UI thread's message handling.
        /// </summary>
        private void UIThread_ListChanged(object sender, ListChangedEventArgs e)
        {
            try
            {
                // With no source, any event clears both rows and cache.
                if (m_DataSource == null)
                {
                    Items.Clear();
                    m_cashedItem.Clear();
                    return;
                }
                if (sender == m_DataSource)
                {
                    switch (e.ListChangedType)
                    {


                        #region ITEM ADDED
                        case ListChangedType.ItemAdded:
                            {
                                try
                                {

                                    // The args must be ComponentListChangedEventArgs; plain
                                    // ListChangedEventArgs make the cast throw, and the exception
                                    // is traced below.
                                    IDataComponent IDataComponent = ((ComponentListChangedEventArgs)e).newValue;

                                    if (IDataComponent == null)
                                    {
                                        //this command had not being executed
                                        return;
                                    }

                                    // A component whose key is already cached is skipped, so a
                                    // repeated add for the same key changes nothing.
                                    if (!m_cashedItem.Contains(m_KeyProperty.GetValue(IDataComponent)))
                                    {

                                        //not populated
                                        ListViewItem lwItem = (ListViewItem)m_cashedItem[IDataComponent.Name];
                                        if (lwItem == null)
                                        {
                                            // One string per column, in DataProperties order; null
                                            // values show as "Null".
                                            string[] tmpObjecList = new string[m_DataProperties.Count];

                                            int index = 0;
                                            foreach (PropertyDescriptor decriptor in m_DataProperties)
                                            {
                                                object propertyValue = decriptor.GetValue(IDataComponent);

                                                if (propertyValue == null)
                                                {
                                                    tmpObjecList[index] = "Null";
                                                }
                                                else
                                                {
                                                    tmpObjecList[index] = decriptor.GetValue(IDataComponent).ToString();
                                                }

                                                ++index;
                                            }



                                            lwItem = new ListViewItem(tmpObjecList);
                                            // Tag gives a way back from a row to its component.
                                            lwItem.Tag = IDataComponent;


                                            DataChangedEventArg arg = new DataChangedEventArg(lwItem, IDataComponent);

                                            // Subscribers may edit the prepared item or set
                                            // Cancel; a cancelled row is neither cached nor shown.
                                            FireBeforeDataAdd(arg);
                                            
                                            //if the operation is canceled then do nothing
                                            if (arg.Cancel)
                                            {
                                                return;
                                            }

                                            // Caching before adding means a duplicate key throws
                                            // before the row appears, so no visible row lacks a
                                            // cache entry.
                                            m_cashedItem.Add(m_KeyProperty.GetValue(IDataComponent), lwItem);

                                            Items.Add(lwItem);

                                            string status = IDataComponent.Status;

                                            // A non-empty status becomes a "%"-prefixed suffix,
                                            // e.g. "Run" becomes "%Run". An empty status looks up
                                            // the bare type name.
                                            if (status.Length > 0)
                                                status = "%" + status;

                                            lwItem.ImageIndex = GetImageIndex(IDataComponent.GetType(), status);

                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // Traces any failure while adding.
                                    Trace.WriteLine(ex);
                                }

                                // Whenever exactly one row is present after an add event, that row
                                // is selected.
                                if (Items.Count == 1)
                                {
                                    Items[0].Selected = true;
                                }
                                break;
                            }
                        #endregion

                        #region ITEM CHANGED
                        case ListChangedType.ItemChanged:
                            {
                                try
                                {
                                    IDataComponent DataComponent = ((ComponentListChangedEventArgs)e).newValue;
                                    if (DataComponent == null)
                                    {
                                        return;
                                    }

                                    // The row is found through the key value. A component with no
                                    // cached row is ignored, so change events never create rows.
                                    ListViewItem lwItem = (ListViewItem)m_cashedItem[m_KeyProperty.GetValue(DataComponent)];

                                    if (lwItem == null)
                                    {
                                        return;
                                    }

                                    DataChangedEventArg arg = new DataChangedEventArg(lwItem, DataComponent);
                                    
                                    // Here Cancel removes the row from both cache and list, rather
                                    // than just skipping the update.
                                    FireBeforeDataUpdate(arg);
                                    
                                    //we want to stop the gui editing
                                    if (arg.Cancel)
                                    {
                                        m_cashedItem.Remove(m_KeyProperty.GetValue(DataComponent));
                                        Items.Remove(lwItem);

                                        // If the removal left nothing selected, the first
                                        // remaining row is selected.
                                        if (Items.Count > 0 && SelectedIndices.Count ==0)
                                        {
                                            Items[0].Selected =true;
                                        }
                                        return;
                                    }


                                    
                                    string status = DataComponent.Status;

                                    if (status.Length > 0)
                                        status = "%" + status;

                                    lwItem.ImageIndex = GetImageIndex(DataComponent.GetType(), status);

                                    // Refreshes each sub-item from the column with the same index.
                                    for (int indx = 0; indx < lwItem.SubItems.Count; ++indx)
                                    {
                                        object column = m_DataProperties[indx].GetValue(DataComponent);

                                        if (column == null)
                                            lwItem.SubItems[indx].Text = "Null";
                                        else
                                            lwItem.SubItems[indx].Text = (column.ToString());
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Trace.WriteLine(ex);
                                }

                                if (Items.Count > 0 && SelectedIndices.Count == 0)
                                {
                                    Items[0].Selected = true;
                                }
                                break;
                            }
                        #endregion

                        #region ITEM DELETED
                        case ListChangedType.ItemDeleted:
                            {
                                try
                                {
                                    // Deletion also reads newValue, so the event must carry the
                                    // deleted component there; its key locates the row.
                                    IDataComponent DataComponent = ((ComponentListChangedEventArgs)e).newValue;

                                    if (DataComponent == null)
                                    {
                                        return;
                                    }

                                    ListViewItem lwItem = (ListViewItem)m_cashedItem[m_KeyProperty.GetValue(DataComponent)];

                                    if (lwItem == null)
                                    {
                                        return;
                                    }

                                    m_cashedItem.Remove(m_KeyProperty.GetValue(DataComponent));
                                    Items.Remove(lwItem);
                                }
                                catch (Exception ex)
                                {
                                    Trace.WriteLine(ex);
                                }


                                if (Items.Count > 0 && SelectedIndices.Count == 0)
                                {
                                    Items[0].Selected = true;
                                }

                               break;
                            }
                        #endregion





                        #region ITEM RESET
                        case ListChangedType.Reset:
                            {
                                // Rows and cache are both cleared before rebuilding, so the lookup
                                // at the start of each iteration finds only rows added earlier in
                                // this same pass.
                                Items.Clear();
                                m_cashedItem.Clear();


                                try
                                {
                                    foreach (IDataComponent IDataComponent in m_DataSource)
                                    {



                                        ListViewItem lwItem = (ListViewItem)m_cashedItem[m_KeyProperty.GetValue(IDataComponent)];
                                        if (lwItem == null)
                                        {

                                            string[] tmpObjecList = new string[m_DataProperties.Count];

                                            int index = 0;
                                            foreach (PropertyDescriptor decriptor in m_DataProperties)
                                            {
                                                object propertyValue = decriptor.GetValue(IDataComponent);

                                                if (propertyValue == null)
                                                {
                                                    tmpObjecList[index] = "Null";
                                                }
                                                else
                                                {
                                                    tmpObjecList[index] = propertyValue.ToString();
                                                }

                                                ++index;
                                            }



                                            lwItem = new ListViewItem(tmpObjecList);
                                            lwItem.Tag = IDataComponent;
                                            
                                            
                                            DataChangedEventArg arg = new DataChangedEventArg(lwItem, IDataComponent);

                                            FireBeforeDataAdd(arg);

                                            if (arg.Cancel)
                                            {
                                                // A vetoed component is skipped and the rebuild
                                                // continues with the next one.
                                                continue;
                                            }
                                                




                                            m_cashedItem.Add(m_KeyProperty.GetValue(IDataComponent), lwItem);

                                            Items.Add(lwItem);

                                            string status = IDataComponent.Status;

                                            if (status.Length > 0)
                                                status = "%" + status;
                                            lwItem.ImageIndex = GetImageIndex(IDataComponent.GetType(), status);

                                        }
                                        else
                                        {
                                            // Reached when an earlier component in this pass had
                                            // the same key: that row is refreshed from this
                                            // component instead of a second row being added.
                                            string status = IDataComponent.Status;

                                            if (status.Length > 0)
                                                status = "%" + status;
                                            lwItem.ImageIndex = GetImageIndex(IDataComponent.GetType(), status);

                                            for (int indx = 0; indx < lwItem.SubItems.Count; ++indx)
                                            {
                                                object column = m_DataProperties[indx].GetValue(IDataComponent);

                                                if (column == null)
                                                    lwItem.SubItems[indx].Text = "Null";
                                                else
                                                    lwItem.SubItems[indx].Text = (column.ToString());
                                            }
                                        }



                                    }
                                }
                                catch (Exception ex)
                                {
                                    // An exception ends the rebuild, and rows added before it
                                    // stay.
                                    Trace.WriteLine(ex);
                                }
                                // After a reset the first row is selected, whatever was selected
                                // before.
                                if (Items.Count > 0)
                                {
                                    Items[0].Selected = true;
                                }
                                break;
                            }
                            #endregion
                    }

                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ex);
            }
        }
        #endregion

        #region Events

        /// <summary>
        /// Backing delegate for BeforeDataAdd, updated without locks by the accessors below.
        /// </summary>
        private DataChangedEventHandler m_EventBeforeDataAdd;
        /// <summary>
        /// Raised before an data was added to the the list.
        /// </summary>
        public event DataChangedEventHandler BeforeDataAdd
        {
            add
            {
                // Combine onto a snapshot and publish with CompareExchange, retrying if another
                // thread changed the field meanwhile.
                DataChangedEventHandler handler = m_EventBeforeDataAdd;
                DataChangedEventHandler priorHandler;
                do
                {
                    priorHandler = handler;
                    DataChangedEventHandler combinedHandler = (DataChangedEventHandler)Delegate.Combine(priorHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<DataChangedEventHandler>(ref m_EventBeforeDataAdd, combinedHandler, priorHandler);
                } while (handler != priorHandler);
            }
            remove
            {
                // Same retry loop using Delegate.Remove; removing an unknown handler leaves the
                // list unchanged.
                DataChangedEventHandler handler = m_EventBeforeDataAdd;
                DataChangedEventHandler priorHandler;
                do
                {
                    priorHandler = handler;
                    DataChangedEventHandler removedHandler = (DataChangedEventHandler)Delegate.Remove(priorHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<DataChangedEventHandler>(ref m_EventBeforeDataAdd, removedHandler, priorHandler);
                } while (handler != priorHandler);
            }
        }

        private DataChangedEventHandler m_EventBeforeDataUpdate;
        /// <summary>
        /// Raised before an data was updated
        /// </summary>
        public event DataChangedEventHandler BeforeDataUpdate
        {
            add
            {
                // Same lock-free combine-and-retry pattern as BeforeDataAdd.
                DataChangedEventHandler handler = m_EventBeforeDataUpdate;
                DataChangedEventHandler priorHandler;
                do
                {
                    priorHandler = handler;
                    DataChangedEventHandler combinedHandler = (DataChangedEventHandler)Delegate.Combine(priorHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<DataChangedEventHandler>(ref m_EventBeforeDataUpdate, combinedHandler, priorHandler);
                } while (handler != priorHandler);
            }
            remove
            {
                // Same lock-free remove-and-retry pattern as BeforeDataAdd.
                DataChangedEventHandler handler = m_EventBeforeDataUpdate;
                DataChangedEventHandler priorHandler;
                do
                {
                    priorHandler = handler;
                    DataChangedEventHandler removedHandler = (DataChangedEventHandler)Delegate.Remove(priorHandler, value);
                    handler = System.Threading.Interlocked.CompareExchange<DataChangedEventHandler>(ref m_EventBeforeDataUpdate, removedHandler, priorHandler);
                } while (handler != priorHandler);
            }
        }



        void  FireBeforeDataAdd(DataChangedEventArg e)
        {
            // The local copy keeps a concurrent remove from nulling the delegate between the check
            // and the call.
            DataChangedEventHandler evt = this.m_EventBeforeDataAdd;
            if (evt != null)
            {
                evt(this, e);
            }
        }


        void FireBeforeDataUpdate(DataChangedEventArg e)
        {
            DataChangedEventHandler evt = this.m_EventBeforeDataUpdate;
            if (evt != null)
            {
                evt(this, e);
            }
        }

        
        #endregion

        private void ListViewGrid_HandleDestroyed(object sender, EventArgs e)
        {
            // A handle recreation also destroys the old handle; only a final destroy unhooks this
            // handler and the data source.
            if (RecreatingHandle)
            {
                return;
            }
            HandleDestroyed -= new EventHandler(ListViewGrid_HandleDestroyed);
            UnWireSource();
        }

    }

    /// <summary>
    /// Arguments for the data add and update events
    /// </summary>
    public class DataChangedEventArg : EventArgs
    {
        /// <summary>
        /// For an add, the newly prepared row; for an update, the existing row. Handlers may edit
        /// it.
        /// </summary>
        private ListViewItem m_Item;
        private object m_Data;
        /// <summary>
        /// Starts false. Setting it to true vetoes an add, or removes the row on an update.
        /// </summary>
        private bool m_Cancel;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="data"></param>
        public DataChangedEventArg(ListViewItem item, object data)
        {
            m_Item = item;
            m_Data = data;
        }

        public ListViewItem Item
        {
            get { return m_Item; }
        }
        public object Data
        {
            get { return m_Data; }
        }

        public bool Cancel
        {
            get { return m_Cancel; }
            set { m_Cancel = value; }
        }
    }
}
