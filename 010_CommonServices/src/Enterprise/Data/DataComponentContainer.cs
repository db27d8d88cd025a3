/*
 * Stores data components in an ArrayList guarded by a ReaderWriterLock and exposes them to data
 * binding. Each list operation validates the value, then calls an On hook while holding the writer
 * lock. It then releases the lock and calls the matching Complete hook, which attaches or detaches
 * the component's DataSite and raises ListChanged. Only the Array mode is accepted, and setting
 * that mode in the constructor creates the list.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Diagnostics;
using System.Threading;

using CommonServices.Enterprise.Data.Design;

namespace CommonServices.Enterprise.Data
{
	/// <summary>
	/// DataComponentContainer provee una implementación 
	/// de IComponentContainer
	/// </summary>

	#region DataComponentContainer code generated serializer

	[DesignerSerializer(typeof(DataContainerCodeDomSerializer),
	   typeof(CodeDomSerializer))]

	#endregion

	public partial class DataComponentContainer : Component, IDataComponentContainer, IBindingList, IList, ICollection, IEnumerable, ITypedList, ICloneable
	{
		/// <summary>
		/// A timeout of -1 makes every lock acquire wait indefinitely instead of timing out.
		/// </summary>
		private const int c_ReaderLockTimeOut = -1;
		private const int c_WriterLockTimeOut = -1;

		private ReaderWriterLock m_Locker = new ReaderWriterLock();

		private HybridDictionary m_HashList;
		private ArrayList m_IndexList;

		private ContainerModeEnum m_ContainerMode;

		private bool m_caseInsensitive;

		private Type m_OriginalType;
		private Type m_componentType;

		protected bool m_bAllowNew = true;
		protected bool m_bAllowRemove = true;
		protected bool m_bAllowSorting;
		protected bool m_bSorted;
		protected bool m_bAllowSearch;
		protected bool m_bAllowEdit = true;
		protected bool m_bAllowChangeNotification = true;

		private string m_DisplayName;

		private object m_Owner;

		private Guid m_Guid = Guid.NewGuid();

		private HybridDictionary m_TypePropertieDescriptors = new HybridDictionary();

		public DataComponentContainer(Type componentType) :
			this(componentType, ContainerModeEnum.Array, false, null)
		{
			//Constructor
		}

		public DataComponentContainer(Type componentType, object owner) :
			this(componentType, ContainerModeEnum.Array, false, owner)
		{
			
		}

		/// <summary>
		/// The mode is set first because the ContainerMode setter builds m_IndexList. The type is
		/// stored twice so that validation keeps the declared type while OnInsert may replace
		/// m_componentType.
		/// </summary>
		public DataComponentContainer(Type componentType, ContainerModeEnum containerMode,
			bool caseInsensitive, object owner) : base()
		{
			((IDataComponentContainer)this).ContainerMode = containerMode;

			m_caseInsensitive = caseInsensitive;
			m_componentType = componentType;
			m_OriginalType = componentType;
			m_Owner = owner;
		}

		/// <summary>
		/// Rejects null and any value that is not an instance of the type given at construction,
		/// before any lock is taken.
		/// </summary>
		protected virtual void OnValidate(object value)
		{
			if (value == null)
			{
				throw new ArgumentNullException("value", "Parameter can not be null");
			}

			if (!m_OriginalType.IsInstanceOfType(value))
			{
				throw new ArgumentException("Parameter is not of '" + m_OriginalType.Name + "' type.", "value");
			}
		}

		/// <summary>
		/// Runs under the writer lock. Enumerating this also takes a reader lock, which
		/// ReaderWriterLock grants to the thread that owns the writer lock, and it walks a copy of
		/// the list.
		/// </summary>
		protected virtual void OnClear()
		{
			foreach (IDataComponent dataComponent in this)
			{
				dataComponent.DataSite = null;
			}
		}

		protected virtual void OnClearComplete()
		{
			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
		}

		/// <summary>
		/// On an empty list, the first inserted value's runtime type becomes the component type
		/// used by GetItemProperties and AddNew. For example, if a subclass of the declared type is
		/// added first, binding uses the subclass's properties.
		/// </summary>
		protected virtual void OnInsert(int index, object value)
		{
			if (this.Count == 0)         
			{
				//type of the first value added
				m_componentType = value.GetType();
			}
		}

		protected virtual void OnInsertComplete(int index, object value)
		{
			IDataComponent dataComponent = (IDataComponent)value;
			// A component may have only one site. An already sited component causes an exception;
			// any other gets a new site keyed by its Name.
			if (dataComponent.DataSite == null)
			{
                dataComponent.DataSite = new DataSite(((IDataComponent)value).Name, this, (IDataComponent)value);
			}
			else
			{
				throw new Exception("DataComponent is already assign to one container!");
			}
			OnListChanged(new ComponentListChangedEventArgs(ListChangedType.ItemAdded,
				dataComponent, index, null, null));
		}

		protected virtual void OnRemove(int index, object value)
		{
		}

		protected virtual void OnRemoveComplete(int index, object value)
		{
			((IDataComponent)value).DataSite = null;

			OnListChanged(new ComponentListChangedEventArgs(ListChangedType.ItemDeleted,
				(IDataComponent)value, index, null, null));
		}

		protected virtual void OnSet(int index, object oldValue, object newValue)
		{
		}

		protected virtual void OnSetComplete(int index, object oldValue, object newValue)
		{
			// This is a reference comparison, so assigning the same object again raises no event.
			// Otherwise the old component loses its site, and the new one gets a site only if it
			// has none.
			if (oldValue != newValue)
			{
				((IDataComponent)oldValue).DataSite = null;

				if (((IDataComponent)newValue).DataSite == null)
				{
                    ((IDataComponent)newValue).DataSite = new DataSite(((IDataComponent)newValue).Name, this, (IDataComponent)newValue);
				}

				OnListChanged(new ComponentListChangedEventArgs(ListChangedType.ItemChanged,
					(IDataComponent)newValue, index, (IDataComponent)oldValue, index));
			}
		}

		protected virtual void OnListChanged(ListChangedEventArgs e)
		{
			try
			{
				// Copying the delegate before the null check prevents a concurrent unsubscribe
				// from causing a null call. Handler exceptions are traced and swallowed, so a
				// failing subscriber cannot break the list operation.
				ListChangedEventHandler handler = ListChanged;
				if (handler != null)
				{
					handler(this, e);
				}
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}

		/// <summary>
		/// Reports a change to a component's entity. The index is -1 when the entity is not in this
		/// list.
		/// </summary>
		public void OnEntityChanged(object entity, object newEntity, object oldEntity)
		{
			OnValidate(entity);

			int index = ((IList)this).IndexOf(entity);

			OnListChanged(new ComponentListChangedEventArgs(ListChangedType.ItemChanged,
				(IDataComponent)entity, index, oldEntity, newEntity));
		}

		ContainerModeEnum IDataComponentContainer.ContainerMode
		{
			get
			{
				m_Locker.AcquireReaderLock(c_ReaderLockTimeOut);
				ContainerModeEnum containerMode = m_ContainerMode;
				m_Locker.ReleaseReaderLock();

				return containerMode;
			}
			set
			{
				if (value != ContainerModeEnum.Array)
				{
					throw new NotSupportedException();
				}

				bool bLocked = false;
				try
				{
					m_Locker.AcquireWriterLock(c_WriterLockTimeOut);
					bLocked = true;

					m_ContainerMode = value;

					// Any hashed values are moved into a new ArrayList and the hash list is
					// dropped, so afterwards only m_IndexList holds items.
					if (m_HashList != null)
					{
						m_IndexList = new ArrayList(m_HashList.Values);
						m_HashList.Clear();
					}
					else
					{
						m_IndexList = new ArrayList();
					}
					m_HashList = null;
				}
				finally
				{
					if (bLocked)
					{
						m_Locker.ReleaseWriterLock();
					}
				}
			}
		}

		object IDataComponentContainer.Parent
		{
			get { return m_Owner; }
		}

		string IDataComponentContainer.DisplayName
		{
			get
			{
				if (m_DisplayName == null)
				{
					return this.GetType().Name;
				}
				return m_DisplayName;
			}
			set { m_DisplayName = value; }
		}

		/// <summary>
		/// Propiedad que gestiona el Bloqueo Lector/Itinerante
		/// </summary>
		public ReaderWriterLock SynchRoot
		{
			get { return m_Locker; }
		}
	}
}
