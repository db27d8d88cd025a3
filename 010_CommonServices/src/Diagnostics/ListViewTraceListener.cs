namespace CommonServices.Diagnostics
{
    using System;
    using System.Diagnostics;
    using System.ComponentModel;
    using CommonServices.Windows.Forms;
    using CommonServices.Enterprise.Data;

    /// <summary>
    /// A TraceListener that displays output to a ListView that can be embedded in
    /// Winforms applications.  
    /// </summary>
    public class ListViewTraceListener : TraceListener
    {

        /// <summary>
        /// Implementation of an Entry item to the ListView.
        /// </summary>
        public class TraceEntry : DataComponent
        {
            /// <summary>
            /// Default Constructor
            /// </summary>
            public TraceEntry() :
                base(new Entity())
            {
            }

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="text">text to enter into the traceentry</param>
            /// <param name="category">the classification of the traceentry</param>
            public TraceEntry(string text, string category) :
                base(new Entity()) 
            {
                // Any failure while splitting the text (for example a null text) falls back to
                // storing the text and category unchanged.
                try
                {
                    // Get the message status (if any)
                    if (text.StartsWith("["))
                        ((Entity)m_entity).Status = text.Substring(0, text.IndexOf("]") + 1);

                    // Put the new entry into the list, removing the status            
                    ((Entity)m_entity).Text = text.Replace(((Entity)m_entity).Status, "");
                    ((Entity)m_entity).Category = category;
                }
                catch (Exception)
                {

                    ((Entity)m_entity).Text = text;
                    ((Entity)m_entity).Category = category;
                }

            }

            /// <summary>
            /// Entry text
            /// </summary>
            public string Text
            {
                // Every accessor refuses to work once the entry is disposed, so rows must not be
                // read after the listener is torn down.
                get 
                {
                    if (IsDisposed)
                        throw new ObjectDisposedException(GetType().Name);
                    return ((Entity)m_entity).Text; 
                }
                set 
                {
                    if (IsDisposed)
                        throw new ObjectDisposedException(GetType().Name);
                    ((Entity)m_entity).Text = value; 
                } 
            }

            /// <summary>
            /// Category - "Verbose", "Warning", etc.
            /// </summary>
            public string Category
            {
                get 
                {
                    if (IsDisposed)
                        throw new ObjectDisposedException(GetType().Name);
                    return ((Entity)m_entity).Category;
                }
                set 
                {
                    if (IsDisposed)
                        throw new ObjectDisposedException(GetType().Name);
                    ((Entity)m_entity).Category = value; 
                }
            }

            /// <summary>
            /// Status (if any)
            /// </summary>
            [Browsable(false)]
            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            [Bindable(false)]
            [ListBindable(false)]
            [System.Xml.Serialization.XmlIgnore]
            public override string Status
            {
                get 
                {
                    if (IsDisposed)
                        throw new ObjectDisposedException(GetType().Name);
                    return ((Entity)m_entity).Status; 
                }
            }


            /// <summary>
            /// Trace Entry corresponding to a row into the ListView.
            /// </summary>
            public class Entity : System.ICloneable
            {
                /// <summary>
                /// Default Constructor
                /// </summary>
                public Entity()
                {
                }

                /// <summary>
                /// Message's text.
                /// </summary>
                public string Text = string.Empty;

                /// <summary>
                /// Category - "Warning", "Info", etc.
                /// </summary>
                public string Category = string.Empty;

                /// <summary>
                /// Status (if any)
                /// </summary>
                public string Status = string.Empty;

                /// <summary>
                /// Clone into an Entity
                /// </summary>
                /// <returns>Entity that's been cloned.</returns>
                public virtual object Clone()
                {
                    // CreateInstance uses the runtime type, so a derived Entity clones as that
                    // derived type; it needs a public parameterless constructor.
                    Entity cloned = (Entity)System.Activator.CreateInstance(this.GetType());
                    // Status is not copied, so a clone always starts with an empty status.
                    cloned.Text = this.Text;
                    cloned.Category = this.Category;
                    return cloned;
                }
            }
        }

        /// <summary>
        /// Typed view over the bound message collection; the indexer only casts items back to
        /// TraceEntry.
        /// </summary>
        internal class TraceEntryContainer : DataComponentContainer
        {
            #region Construction

            internal TraceEntryContainer()
                : base(typeof(TraceEntry))
            {
            }

            #endregion

            #region Operators

            /// <summary>
            /// Goes through the IList indexer so adds and removals stay visible to the bound
            /// ListViewGrid.
            /// </summary>
            internal new TraceEntry this[int index]
            {
                get { return ((TraceEntry)((System.Collections.IList)this)[index]); }
                set { ((System.Collections.IList)this)[index] = value; }
            }

            #endregion

        }

        #region Construction

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="listview">ListView component must be given ListView component in the constructor
        /// to drive the Trace listener.</param>
        public ListViewTraceListener(CommonServices.Windows.Forms.ListViewGrid listview)
        {
            // Default cap of 10 entries; the three-argument constructor overwrites it after this
            // runs.
            MaxEntries = 10;
            m_ListView = listview;

            // Bind the class to the ListView
            BindListViewToTracer();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="listview">ListView component to drive the Trace listener.</param>
        /// <param name="listenCategory">Trace Category to listen to.</param>
        public ListViewTraceListener(
            CommonServices.Windows.Forms.ListViewGrid listview,
            string listenCategory
            )
            : this(listview)
        {
            // Runs after the chained constructor has already bound the view, so the filter only
            // affects later writes.
            m_Category = listenCategory;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="listview">ListView component to drive the Trace listener.</param>
        /// <param name="maxentries">Maximum message entries before shrinking</param>
        /// <param name="listenCategory">Trace Category to listen to (empty string to listen to all)</param>
        public ListViewTraceListener(
            CommonServices.Windows.Forms.ListViewGrid listview,
            int maxentries,
            string listenCategory
            )
            : this(listview)
        {
            // A value below 1 turns off trimming, because ShrinkMessages returns at once.
            MaxEntries = maxentries;
            m_Category = listenCategory;
        }

        /// <summary>
        /// Dispose Object.
        /// </summary>
        /// <param name="disposing">Is true if class is being disposed of.</param>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose detaches the grid; a finalizer-driven call leaves the data
            // source alone.
            if (disposing)
            {
                UnBindListViewFromTracer();
            }

            // Base does stuff.
            base.Dispose(disposing);
            // Set after base disposal so every Write and WriteLine overload throws
            // ObjectDisposedException from then on.
            m_bDisposed = true;
        }

        #endregion

        #region Members

        /// <summary>
        /// Tracks disposal on its own because TraceListener offers no public disposed flag.
        /// </summary>
        bool m_bDisposed = false;

        /// <summary>
        /// Maximum entries in the collection.  As more messages are added
        /// to the list, previous messages are removed until message buffer
        /// has reached MaxMessages.
        /// </summary>
        public int MaxEntries;

        /// <summary>
        /// Category to trap
        /// </summary>
        string m_Category;

        /// <summary>
        /// Messages are contained in this container
        /// </summary>
        TraceEntryContainer m_Messages = new TraceEntryContainer();

        /// <summary>
        /// Our owner ListView object whose DataSource
        /// gets connected to our message collection.
        /// </summary>
        CommonServices.Windows.Forms.ListViewGrid m_ListView = null;

        #endregion

        #region Methods

        /// <summary>
        /// Shrinks the message collection down to the maximum specified length.
        /// </summary>
        private void ShrinkMessages()
        {
            // Zero or a negative value means no limit.
            if (MaxEntries < 1)
                return;

            // The oldest entries sit at index 0. Example: with MaxEntries 10 and 11 entries, one
            // RemoveAt(0) leaves the newest 10.
            while (m_Messages.Count > MaxEntries)
                ((System.Collections.IList)m_Messages).RemoveAt(0);
        }

        /// <summary>
        /// Binds this component to the tracer.
        /// </summary>
        private void BindListViewToTracer()
        {
            // Be sure the ListViewGrid has a column setup to report message appropriately.
            if (m_ListView.Columns.Count == 0)
            {

                // Default columns are added only to a grid that has none, so a caller's own layout
                // is kept.
                System.Windows.Forms.ColumnHeader c1, c2;
                c1 = new System.Windows.Forms.ColumnHeader();
                c2 = new System.Windows.Forms.ColumnHeader();
                m_ListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { c1, c2 });

                c1.Text = "Category";
                c1.Width = 150;

                c2.Text = "Message";
                c2.Width = 400;
            }

            // Bind data to the listview
            m_ListView.KeyProperty = TypeDescriptor.CreateProperty(typeof(TraceEntry), "ID", typeof(Guid));

            // The order here matches the default columns: Category first, then Text.
            PropertyDescriptor[] properties = {
                TypeDescriptor.CreateProperty(typeof(TraceEntry), "Category", typeof(string)),
                TypeDescriptor.CreateProperty(typeof(TraceEntry), "Text", typeof(string))
            };
            
            m_ListView.DataProperties = new PropertyDescriptorCollection(properties);

            // Binding is last so the grid already has its key and data properties when the
            // collection attaches.
            m_ListView.DataSource = m_Messages;
        }

        /// <summary>
        /// Unbind the listview from the Tracer.
        /// </summary>
        private void UnBindListViewFromTracer()
        {
            // Detaching stops the grid from holding or showing the message collection after
            // disposal.
            m_ListView.DataSource = null;
        }

        /// <summary>
        /// TraceListener implementation for an object message.
        /// Serializes the object out to a string and calls 
        /// the WriteLine(string) overload.
        /// </summary>
        /// <param name="o"></param>
        public override void WriteLine(object o)
        {
            // Exceptions are reduced to their Message; stack traces and inner exceptions are not
            // shown.
            if (m_bDisposed)
                throw new ObjectDisposedException(GetType().Name);

            if (o is Exception)
            {
                Exception ex = (Exception)o;
                WriteLine("EXCEPTION: " + ex.Message);
                return;
            }

            // A null o throws NullReferenceException here, unlike Write(object), which checks for
            // null.
            WriteLine(o.ToString());
        }

        /// <summary>
        /// TraceListener implementation for an object message.
        /// Serializes the object out to a string and calls 
        /// the WriteLine(string) overload.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="category">Category to trap.</param>
        public override void WriteLine(object o, string category)
        {
            if (m_bDisposed)
                throw new ObjectDisposedException(GetType().Name);

            if (o is Exception)
            {
                Exception ex = (Exception)o;
                WriteLine("EXCEPTION: " + ex.Message, category);
                return;
            }

            WriteLine(o.ToString(), category);
        }

        /// <summary>
        /// TraceListener implementation.  
        /// Writes a new line to the ListView test component.
        /// </summary>
        /// <param name="message">new text to add.</param>
        public override void WriteLine(string message)
        {
            if (m_bDisposed)
                throw new ObjectDisposedException(GetType().Name);

            // A listener with a category set ignores uncategorized lines; only an empty or null
            // filter takes them.
            if (m_Category != null && m_Category.Length > 0)
                // Listening to a specific category only.
                return;

            // Add a new message
            TraceEntry entry = new TraceEntry(message, string.Empty);
            ((System.Collections.IList)m_Messages).Add(entry);

            // Make sure everything is fine to size.
            ShrinkMessages();
        }

        /// <summary>
        /// TraceListener implementation for Trace output with a category option.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="category"></param>
        public override void WriteLine(string message, string category)
        {
            if (m_bDisposed)
                throw new ObjectDisposedException(GetType().Name);

            // Null arguments are rejected before filtering, so they throw even when the category
            // does not match.
            if (message == null)
                throw new ArgumentNullException("message");

            if (category == null)
                throw new ArgumentNullException("category");

            // Matching is ordinal-culture CompareTo and case sensitive. A null or empty m_Category
            // accepts every category.
            if (m_Category != null && m_Category.Length > 0 && category.CompareTo(m_Category) != 0)
                // We are listening to a different category of trace
                // message. Phft.
                return;

            // Add a new message
            TraceEntry entry = new TraceEntry(message, category);
            ((System.Collections.IList)m_Messages).Add(entry);

            // Make sure everything is fine to size.
            ShrinkMessages();
        }

        /// <summary>
        /// TraceListener implementation for Trace.Write
        /// </summary>
        /// <param name="o"></param>
        public override void Write(object o)
        {
            if (m_bDisposed)
                throw new ObjectDisposedException(GetType().Name);

            if (o == null)
                throw new ArgumentNullException("o");

            if (o is Exception)
            {
                Exception ex = (Exception)o;
                Write("EXCEPTION: " + ex.Message);
                return;
            }

            Write(o.ToString());
        }

        /// <summary>
        /// TraceListener implementation for Trace using categories.
        /// </summary>
        /// <param name="o"></param>
        /// <param name="category"></param>
        public override void Write(object o, string category)
        {
            if (m_bDisposed)
                throw new ObjectDisposedException(GetType().Name);

            if (o == null)
                throw new ArgumentNullException("o");

            if (o is Exception)
            {
                Exception ex = (Exception)o;
                Write("EXCEPTION: " + ex.Message, category);
                return;
            }

            Write(o.ToString(), category);
        }

        /// <summary>
        /// TraceListener implementation for Trace.Write(message)
        /// </summary>
        /// <param name="message"></param>
        public override void Write(string message)
        {
            if (m_bDisposed)
                throw new ObjectDisposedException(GetType().Name);

            if (message == null)
                throw new ArgumentNullException("message");

            // Same category filter as WriteLine(string).
            if (m_Category != null && m_Category.Length > 0)
                // Listening to a specific category only.
                return;

            // Get last message...
            // Our assumption is that there is probably going to be
            // a 1:1 correlation between a Write(string) and a WriteLine(string)
            // call, but not necessarily.
            TraceEntry entry = null;
            // Write appends to the last entry instead of creating a row; a new row is made only
            // when the list is empty.
            if (m_Messages.Count > 0)
            {
                entry = m_Messages[m_Messages.Count - 1];
                // BeginEdit and EndEdit wrap the change so the bound grid sees one edit of the
                // existing row.
                entry.BeginEdit(true);
                entry.Text += message;
                entry.EndEdit();
            }
            else
            {
                // Add a new message
                entry = new TraceEntry(message, string.Empty);
                ((System.Collections.IList)m_Messages).Add(entry);
            }

            // Make sure everything is fine to size.
            ShrinkMessages();
        }

        /// <summary>
        /// TraceListener for Trace.Write(message, category)
        /// </summary>
        /// <param name="message"></param>
        /// <param name="category"></param>
        public override void Write(string message, string category)
        {
            if (m_bDisposed)
                throw new ObjectDisposedException(GetType().Name);

            if (message == null)
                throw new ArgumentNullException("message");

            if (category == null)
                throw new ArgumentNullException("category");

            if (m_Category != null && m_Category.Length > 0 && category.CompareTo(m_Category) != 0)
                // We are listening to a different category of trace
                // message. Phft.
                return;

            // Get last message...
            // Our assumption is that there is probably going to be
            // a 1:1 correlation between a Write(string) and a WriteLine(string)
            // call, but not necessarily.
            TraceEntry entry = null;
            if (m_Messages.Count > 0)
            {
                entry = m_Messages[m_Messages.Count - 1];
                entry.BeginEdit(true);
                entry.Text += message;
                // When the category differs it is chained, e.g. "Info" then "Warn" gives "Info :
                // Warn".
                if (entry.Category.CompareTo(category) != 0)
                    // Add a different category on to the same entry?  Oh well.  Why not.
                    entry.Category = entry.Category + " : " + category;
                entry.EndEdit();
            }
            else
            {
                // Add a new message
                entry = new TraceEntry(message, category);
                ((System.Collections.IList)m_Messages).Add(entry);
            }

            // Make sure everything is fine to size.
            ShrinkMessages();
        }

        #endregion

    }
}
