/*
 * Wraps an entity object in a component that supports IEditableObject editing, cloning and change
 * notification. BeginEdit keeps a clone of the entity as a backup. CancelEdit puts that backup
 * back and, for a component still marked new, removes it from its data site's container. EndEdit
 * reports a fresh clone of the entity together with the backup. Change reports go first to
 * DataChanged subscribers and then to the DataComponentContainer reached through DataSite. One
 * ReaderWriterLock guards Name, DataSite and Parent, and it can be held as a writer lock across a
 * whole edit, which ties EndEdit and CancelEdit to the thread that began it.
 */
using System;


using System.ComponentModel;

using System.Xml.Serialization;

using System.Threading;

using System.Windows.Forms;

using System.Runtime.InteropServices;



namespace CommonServices.Enterprise.Data

{
    [ComVisible(true)]

    public class DataComponent : DataBasicComponent, IDataComponent, IEditableObject, ICloneable
    {
        //  Member vars

        private const int c_ReaderLockTimeOut   = -1;

        /// <summary>
        /// Both lock timeouts are -1, which ReaderWriterLock treats as an infinite wait, so lock
        /// calls here never fail by timing out.
        /// </summary>
        private const int c_WriterLockTimeOut   = -1;

        private IDataSite m_DataSite            = null;

        /// <summary>
        /// Guards Name, DataSite and Parent, and is held as a writer lock from BeginEdit(true)
        /// until EndEdit or CancelEdit; SynchRoot exposes the same instance.
        /// </summary>
        private ReaderWriterLock m_Locker       = null;

        private string m_Status                 = null;

        private bool m_editing      = false;

        /// <summary>
        /// Set by the constructor, true unless the two-argument constructor is given false, and
        /// cleared by EndEdit or by CancelEdit; CancelEdit reads it to decide whether to remove
        /// this component from its container.
        /// </summary>
        internal bool m_isNew       = false;



        protected object m_entity = null;

        /// <summary>
        /// Clone taken by BeginEdit; CancelEdit restores it, and change reports pass it as the old
        /// entity.
        /// </summary>
        private object m_backupentity = null;

        /// <summary>
        /// True while BeginEdit(true) holds the writer lock; it is combined with IsWriterLockHeld
        /// to tell whether the calling thread owns the edit.
        /// </summary>
        private bool m_fLocked = false;



        /// <summary>
        /// Chains through the one-argument constructor, so a component added to a container is
        /// marked new and already has its lock before container.Add runs.
        /// </summary>
        protected DataComponent(System.ComponentModel.IContainer container, object iv_Entity):this(iv_Entity)
        {
            container.Add(this);

        }



        protected DataComponent(object iv_Entity): this(iv_Entity, true)
        {

        }



        /// <summary>
        /// Each instance gets its own Guid, and Clone builds a new instance through Activator, so a
        /// clone carries a different ID.
        /// </summary>
        private Guid m_ID = Guid.NewGuid();

        private string m_Name = String.Empty;

        //

        //  Constructor

        //

        protected DataComponent(object iv_Entity, bool iv_IsNew)

        {

            m_entity = iv_Entity;

            m_isNew = iv_IsNew;



            // Created here because every guarded accessor dereferences it, so it must exist before
            // any property is read.
            m_Locker = new ReaderWriterLock();

        }



        [Browsable(false), Bindable(false), ListBindable(false), XmlIgnore, DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

        public Guid ID

        {

            get

            {

                return m_ID;

            }
        }



        [Browsable(false), ListBindable(false), XmlIgnore, Bindable(false)]

        public virtual string Name

        {

            get

            {

                string retVal = String.Empty;



                // At design time with a site, the site's name is used instead of the stored one.
                // The thread holding the writer lock from BeginEdit(true) can still read here,
                // because ReaderWriterLock lets the writer-lock owner take reader locks, while
                // other threads wait until the edit ends.
                m_Locker.AcquireReaderLock(c_ReaderLockTimeOut);





                if(this.DesignMode && this.Site != null)
                {
                    retVal = this.Site.Name;

                }

                else
                {
                    retVal = m_Name;

                }



                m_Locker.ReleaseReaderLock();



                return retVal;

            }

            set

            {

                m_Locker.AcquireWriterLock(c_WriterLockTimeOut);



                if(this.DesignMode)
                {
                    this.Site.Name = value;

                }

                else
                {

                    m_Name = value;

                }

                m_Locker.ReleaseWriterLock();

            }

        }



        /// <summary>

        /// Get current status for this data components 

        /// </summary>

        [Browsable(false), ListBindable(false), XmlIgnore, Bindable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

        public virtual string Status

        {

            get

            {

                return String.Empty;

            }

            set

            {
               m_Status = value; 

            }

        }

        /// <summary>

        /// Get parent of this data components 

        /// </summary>

        [Browsable(false), ListBindable(false), XmlIgnore, Bindable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

        public object Parent

        {

            get

            {

                object retVal = null;



                // Reading DataSite below takes the reader lock a second time on the same thread,
                // which ReaderWriterLock allows as a nested acquire.
                m_Locker.AcquireReaderLock(c_ReaderLockTimeOut);



                if(this.DataSite != null && this.DataSite.DataContainer != null)
                {
                    retVal = this.DataSite.DataContainer.Parent;

                }



                m_Locker.ReleaseReaderLock();



                return retVal;

            }

        }





        /// <summary>

        /// Get or setting a data site for this DataComponent

        /// </summary>

        [Browsable(false), ListBindable(false), XmlIgnore, Bindable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

        public IDataSite DataSite

        {

            get

            {

                m_Locker.AcquireReaderLock(c_ReaderLockTimeOut);



                IDataSite retVal = m_DataSite;



                m_Locker.ReleaseReaderLock();



                return retVal;

            }

            set

            {

                m_Locker.AcquireWriterLock(c_WriterLockTimeOut);



                m_DataSite = value;



                m_Locker.ReleaseWriterLock();

            }



        }



        [Browsable(false), ListBindable(false), XmlIgnore, Bindable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

        public ReaderWriterLock SynchRoot

        {

            get

            {

                // Returns the live lock, so callers can coordinate with the same lock this
                // component's accessors use.
                return m_Locker; 

            }

        }





        #region DataChanged Event implementation

        public event DataChangedHandler DataChanged;
        #endregion



        private void FireDataChanged(DataChangedEventArgs e)

        {

            // Copying the delegate to a local means an unsubscribe on another thread between the
            // null check and the call cannot leave a null to invoke.
            DataChangedHandler handler = DataChanged;

            if(handler == null)
            {                
                return;
            }



            //

            // Invoke to the client

            //

            try

            {

                handler.Invoke(this, e);

            }

            catch (ThreadAbortException )

            {

                // thread abort exception should pass through

            }

            catch (Exception exc)

            {

                // A handler's exception is shown to the user and not rethrown, so OnEntityChanged
                // still goes on to notify the container.
                MessageBox.Show(exc.ToString(), "DataComponent Error");

            }

        }



        public void OnDataChanged()

        {

            // Reports the current entity as new and the BeginEdit backup as old; before any
            // BeginEdit the backup is null.
            OnEntityChanged(m_entity, m_backupentity);

        }



        protected virtual void OnEntityChanged(object newEntity, object oldEntity)

        {

            //

            // fire inner event

            //

            DataChangedEventArgs e = new DataChangedEventArgs(newEntity, oldEntity);

            //

            // Inner event firing

            //

            FireDataChanged(e);



            // The container is cast to DataComponentContainer, so a data site whose container has
            // any other type makes this call throw.
            if(this.DataSite != null && this.DataSite.DataContainer != null)
            {
                ((DataComponentContainer)this.DataSite.DataContainer).OnEntityChanged(this, newEntity, oldEntity);

            }

        }



        #region IEditableObject Members

        public void EndEdit()

        {

            // When the edit was begun with the lock, only the thread holding the writer lock may
            // end it; without the lock, any thread may.
            if (m_fLocked && !m_Locker.IsWriterLockHeld)
            {
                throw new EditException("'EndEdit' operation can be invoked only from thread that have been called the 'BeginEdit'!",

                                        this.GetType(), this.m_Name);

            }



            object newEntity = null;



            if (m_editing)
            {

                // Committing also clears m_isNew, so a later CancelEdit no longer removes the
                // component from its container.
                m_editing = m_isNew = false;



                //

                // Get cloned value

                //

                newEntity = ((ICloneable)m_entity).Clone();



                if (m_fLocked)
                {
                    m_fLocked = false;

                    // The lock is released before OnEntityChanged runs, so handlers and the
                    // container are called without it held.
                    m_Locker.ReleaseWriterLock();

                }

            }



            // newEntity stays null when no edit was open, so EndEdit without BeginEdit reports
            // nothing; otherwise handlers receive a clone, which later changes to m_entity do not
            // alter.
            if(newEntity != null)

            {

                OnEntityChanged(newEntity, m_backupentity);

            }

        }


        public void CancelEdit()
        {
            if (m_fLocked && !m_Locker.IsWriterLockHeld)

            {

                throw new EditException("'CancelEdit' operation can be invoked only from thread that have been called the 'BeginEdit'!",

                                        this.GetType(), this.m_Name);

            }



            if (m_editing)
            {

                // The backup object itself becomes the entity again, not a copy of it, and the
                // backup field is then cleared.
                m_entity = m_backupentity;

                m_backupentity = null;



                m_editing = false;



                if (m_fLocked)
                {
                    m_fLocked = false;

                    m_Locker.ReleaseWriterLock();

                }



                //

                // discard entity operation only if m_isnew

                //

                if (m_isNew)
                {

                    // Only a component still marked new is removed here; one that has been through
                    // EndEdit stays in its container.
                    if (this.DataSite != null)
                    {
                        this.DataSite.DataContainer.Remove(this);

                    }

                    m_isNew = false;

                }

            }

        }



        public void BeginEdit()
        {
            BeginEdit(false);

        }



        public void BeginEdit(bool fWithLock)
        {
            // Rejects a second BeginEdit while one is still open, whether or not that edit holds
            // the lock.
            if ((m_Locker.IsWriterLockHeld && m_fLocked) || m_editing)
            {
                throw new EditException("Edit already started!", this.GetType(), this.m_Name );

            }



            if (fWithLock)
            {
                // Waits indefinitely if another thread holds the lock, including one that is
                // itself inside a locked edit.
                m_Locker.AcquireWriterLock(c_WriterLockTimeOut);

                m_fLocked = true;

            }

            try
            {

                if (m_entity is ICloneable)
                {
                    m_backupentity = ((ICloneable)m_entity).Clone();

                }

                else
                {
                    // An entity that is not ICloneable cannot be backed up, so the edit is
                    // refused.
                    throw new Exception("Entity of '" + this.GetType().Name + "' class does not implement 'ICloneable' interface'");

                }

                m_editing = true;

            }

            catch(Exception )
            {
                // On any failure the writer lock is given back and m_editing stays false, which
                // leaves the component as it was before the call.
                if (m_fLocked)
                {
                    m_fLocked = false;

                    m_Locker.ReleaseWriterLock();

                }



                throw;

            }

        }



        [Browsable(false)]
        public bool IsEditing
        {

            get 
            {
                bool retVal = m_editing;



                //

                // IsEditing only when this is false or 'm_Locker.IsWritterLockHeld'

                //

                if (m_fLocked)
                {
                    // Example: after BeginEdit(true) on thread A, thread A sees true while thread
                    // B sees false, since only A holds the writer lock.
                    retVal = m_editing && m_Locker.IsWriterLockHeld;

                }



                return retVal;

            }

        }



        [Browsable(false)]

        public bool IsNew
        {

            get { return (m_isNew);}

        }


        #endregion



        public virtual object Clone()

        {

            bool locked     = false;

            try
            {

                m_Locker.AcquireReaderLock(c_ReaderLockTimeOut);



                // The flag stops the finally block from releasing a reader lock that was never
                // acquired.
                locked = true;



                // Activator.CreateInstance(Type) needs a public parameterless constructor on the
                // runtime type, which DataComponent's own protected constructors do not supply.
                // Only the entity is carried over, as a clone, while the new instance keeps its
                // own ID, name and data site.
                DataComponent retVal = (DataComponent)Activator.CreateInstance(this.GetType());

                retVal.m_entity = ((ICloneable)m_entity).Clone();



                return retVal;



            }

            finally

            {

                if (locked)

                {

                    m_Locker.ReleaseReaderLock();

                }

            }

        }

    }

}
