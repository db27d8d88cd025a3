using System;
using System.Collections;
using System.ComponentModel;

namespace CommonServices.Enterprise.Data
{
	partial class DataComponentContainer
	{
		#region IBindingList

		/// <summary>
		/// Adds a PropertyDescriptor to the indexes used for searching. 
		/// </summary>
		/// <param name="property"></param>
		void IBindingList.AddIndex(PropertyDescriptor property)
		{
			// All unsupported members throw a plain Exception. SupportsSorting and
			// SupportsSearching are false by default, so binders should not call them.
			throw new Exception("AddIndex NOT supported");
		}

		/// <summary>
		/// Gets whether you can add items to the list using AddNew.
		/// </summary>
		bool System.ComponentModel.IBindingList.AllowNew
		{
			get { return m_bAllowNew; }
		}

		/// <summary>
		/// Sorts the list based on a PropertyDescriptor and a ListSortDirection. 
		/// </summary>
		/// <param name="property"></param>
		/// <param name="direction"></param>
		void System.ComponentModel.IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction)
		{
			throw new Exception("ApplySort NOT supported");
		}

		/// <summary>
		/// Gets the PropertyDescriptor that is being used for sorting. 
		/// </summary>
		PropertyDescriptor System.ComponentModel.IBindingList.SortProperty
		{
			get { throw new Exception("SortProperty NOT supported"); }
		}

		/// <summary>
		/// Returns the index of the row that has the given PropertyDescriptor. 
		/// </summary>
		/// <param name="property"></param>
		/// <param name="key"></param>
		/// <returns></returns>
		int System.ComponentModel.IBindingList.Find(PropertyDescriptor property, object key)
		{
			throw new Exception("Find NOT supported");
		}

		/// <summary>
		/// Gets whether the list supports sorting.
		/// </summary>
		bool System.ComponentModel.IBindingList.SupportsSorting
		{
			get { return m_bAllowSorting; }
		}

		/// <summary>
		/// Gets whether the items in the list are sorted. 
		/// </summary>
		bool System.ComponentModel.IBindingList.IsSorted
		{
			get { return m_bSorted; }
		}

		/// <summary>
		/// Gets whether you can remove items from the list, using Remove or RemoveAt. 
		/// </summary>
		bool System.ComponentModel.IBindingList.AllowRemove
		{
			get { return m_bAllowRemove; }
		}

		/// <summary>
		/// Gets whether the list supports searching using the Find method. 
		/// </summary>
		bool System.ComponentModel.IBindingList.SupportsSearching
		{
			get { return m_bAllowSearch; }
		}

		/// <summary>
		/// Gets the direction the list is sorted. 
		/// </summary>
		ListSortDirection System.ComponentModel.IBindingList.SortDirection
		{
			get { throw new Exception("SortDirection NOT supported"); }
		}

		/// <summary>
		///  Occurs when the list changes or an item in the list changes. 
		/// </summary>
		public event ListChangedEventHandler ListChanged;

		/// <summary>
		/// Gets whether a ListChanged event is raised when the list changes or an item in the list changes.
		/// </summary>
		bool System.ComponentModel.IBindingList.SupportsChangeNotification
		{
			get { return m_bAllowChangeNotification; }
		}

		/// <summary>
		/// Removes any sort applied using ApplySort.
		/// </summary>
		void System.ComponentModel.IBindingList.RemoveSort()
		{
			throw new Exception("RemoveSort NOT supported");
		}

		/// <summary>
		/// Adds a new item to the list. The item is not validated while it is edited.
		/// </summary>
		/// <returns></returns>
		object System.ComponentModel.IBindingList.AddNew()
		{
			// Requires a public parameterless constructor on m_componentType. Going through Add
			// means the new item is validated, sited and announced with ItemAdded.
			object value = Activator.CreateInstance(m_componentType);
			((IList)this).Add(value);
			return value;
		}

		/// <summary>
		/// Gets whether you can update items in the list.
		/// </summary>
		bool System.ComponentModel.IBindingList.AllowEdit
		{
			get { return m_bAllowEdit; }
		}

		/// <summary>
		/// Removes the PropertyDescriptor from the indexes used for searching.
		/// </summary>
		/// <param name="property"></param>
		void System.ComponentModel.IBindingList.RemoveIndex(PropertyDescriptor property)
		{
			throw new Exception("RemoveIndex NOT supported");
		}

		#endregion

		#region IList

		bool IList.IsReadOnly
		{
			get { return false; }
		}

        object IList.this[int index]
		{
			get
			{
				bool bLocked = false;

				try
				{
					m_Locker.AcquireReaderLock(c_ReaderLockTimeOut);
					bLocked = true;

					// Any failure, including an index out of range, is rethrown as a plain
					// Exception. Only the message and this container's type name are kept.
					return m_IndexList[index];
				}
				catch (Exception ex)
				{
					string strError = "EnterpriseData Error: " + ex.Message;
					strError += "\n TypeName: " + this.GetType().Name;
					throw new Exception(strError);
				}
				finally
				{
					if (bLocked)
					{
						m_Locker.ReleaseReaderLock();
					}
				}
			}
			set
			{
				OnValidate(value);

				bool bLocked = false;
				object oldValue = null;

				try
				{
					m_Locker.AcquireWriterLock(c_WriterLockTimeOut);
					bLocked = true;

					oldValue = m_IndexList[index];
					OnSet(index, oldValue, value);
					m_IndexList[index] = value;

					// The lock is released before OnSetComplete so that ListChanged handlers on
					// other threads can read the list. bLocked is cleared so the finally block
					// does not release the lock a second time.
					if (bLocked)
					{
						m_Locker.ReleaseWriterLock();
					}
					bLocked = false;

					OnSetComplete(index, oldValue, value);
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

		void IList.RemoveAt(int index)
		{
			bool bLocked = false;

			Object value = null;

			try
			{
				m_Locker.AcquireWriterLock(c_WriterLockTimeOut);
				bLocked = true;

				value = m_IndexList[index];

				OnRemove(index, value);

				m_IndexList.RemoveAt(index);

				// Same early release as in the setter: removal notifications are raised without
				// holding the writer lock.
				if (bLocked)
				{
					m_Locker.ReleaseWriterLock();
				}
				bLocked = false;

				OnRemoveComplete(index, value);
			}
			finally
			{
				if (bLocked)
				{
					m_Locker.ReleaseWriterLock();
				}
			}
		}

		void IList.Insert(int index, object value)
		{
			OnValidate(value);

			bool bLocked = false;
			try
			{
				m_Locker.AcquireWriterLock(c_WriterLockTimeOut);
				bLocked = true;

				OnInsert(index, value);

				m_IndexList.Insert(index, value);

				if (bLocked)
				{
					m_Locker.ReleaseWriterLock();
				}
				bLocked = false;

				OnInsertComplete(index, value);
			}
			finally
			{
				if (bLocked)
				{
					m_Locker.ReleaseWriterLock();
				}
			}
		}

		void IList.Remove(object value)
		{
			OnValidate(value);

			bool bLocked = false;
			// If the value is not found, nothing is removed and no event is raised.
			int index = 0;
			try
			{
				m_Locker.AcquireWriterLock(c_WriterLockTimeOut);
				bLocked = true;

				index = m_IndexList.IndexOf(value);
				if (index >= 0)
				{
					OnRemove(index, value);
					m_IndexList.RemoveAt(index);
				}

				if (bLocked)
				{
					m_Locker.ReleaseWriterLock();
				}
				bLocked = false;

				if (index >= 0)
				{
					OnRemoveComplete(index, value);
				}
			}
			finally
			{
				if (bLocked)
				{
					m_Locker.ReleaseWriterLock();
				}
			}
		}

		bool IList.Contains(object value)
		{
			m_Locker.AcquireReaderLock(c_ReaderLockTimeOut);
			bool bResult = m_IndexList.Contains(value);
			m_Locker.ReleaseReaderLock();

			return bResult;
		}

		void IList.Clear()
		{
			bool bLocked = false;
			try
			{
				m_Locker.AcquireWriterLock(c_WriterLockTimeOut);
				bLocked = true;

				OnClear();
				m_IndexList.Clear();

				if (bLocked)
				{
					m_Locker.ReleaseWriterLock();
				}
				bLocked = false;

				OnClearComplete();
			}
			finally
			{
				if (bLocked)
				{
					m_Locker.ReleaseWriterLock();
				}
			}
		}

		int IList.IndexOf(object value)
		{
			m_Locker.AcquireReaderLock(c_ReaderLockTimeOut);
			int iResult = m_IndexList.IndexOf(value);
			m_Locker.ReleaseReaderLock();

			return iResult;
		}

		int IList.Add(object value)
		{
			OnValidate(value);

			bool bLocked = false;
			int index = -1;
			try
			{
				m_Locker.AcquireWriterLock(c_WriterLockTimeOut);
				bLocked = true;

				// The current count is the index Add will use, so OnInsert sees the same index
				// that OnInsertComplete later reports.
				OnInsert(this.m_IndexList.Count, value);
				index = m_IndexList.Add(value);

				if (bLocked)
				{
					m_Locker.ReleaseWriterLock();
				}
				bLocked = false;

				OnInsertComplete(index, value);

				return index;
			}
			finally
			{
				if (bLocked)
				{
					m_Locker.ReleaseWriterLock();
				}
			}
		}

		bool IList.IsFixedSize
		{
			get { return false; }
		}

		#endregion

		#region ICollection

		bool ICollection.IsSynchronized
		{
			// Reported as synchronized because every member takes m_Locker. Locking SyncRoot does
			// not exclude those members.
			get { return true; }
		}

		public int Count
		{
			get
			{
				m_Locker.AcquireReaderLock(c_ReaderLockTimeOut);
				Int32 iResult = m_IndexList.Count;
				m_Locker.ReleaseReaderLock();

				return iResult;
			}
		}

		void ICollection.CopyTo(Array array, int index)
		{
			bool bLocked = false;

			try
			{
				m_Locker.AcquireReaderLock(c_ReaderLockTimeOut);
				bLocked = true;

				m_IndexList.CopyTo(array, index);
			}

			finally
			{
				if (bLocked)
				{
					m_Locker.ReleaseReaderLock();
				}
			}
		}

		object ICollection.SyncRoot
		{
			get { return this; }
		}

		#endregion

		#region IEnumerable

		public IEnumerator GetEnumerator()
		{
			bool bLocked = false;
			try
			{
				m_Locker.AcquireReaderLock(c_ReaderLockTimeOut);
				bLocked = true;

				// Enumeration works on a snapshot taken under the reader lock. Later changes are
				// not seen, and changing the list while a loop is running does not invalidate the
				// loop.
				ArrayList arrCopy = (ArrayList)m_IndexList.Clone();   // Se devuelve una copia de la colección, no la colección en sí

				return arrCopy.GetEnumerator();
			}
			finally
			{
				if (bLocked)
				{
					m_Locker.ReleaseReaderLock();
				}
			}
		}

		#endregion

		#region ITypedList

		public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			PropertyDescriptorCollection col = null;
			try
			{
				// Only properties marked Bindable(true) are exposed. Employee.Live has no such
				// mark, so it is not listed.
				Attribute[] attrib = new Attribute[] { new BindableAttribute(true) };

				if (listAccessors == null)
				{
					if (col == null)
					{
						col = TypeDescriptor.GetProperties(this.m_componentType, attrib);
					}
				}
				else if (listAccessors != null && listAccessors.Length > 0)
				{
					Type type = listAccessors[listAccessors.Length - 1].PropertyType;

					//get type of last item in chain

					if (col == null)
					{
						// For a nested list, the property type of the last accessor must have a
						// parameterless constructor and implement ITypedList.
						ITypedList iTypedList = (ITypedList)Activator.CreateInstance(type);
						col = iTypedList.GetItemProperties(null);
					}
				}
			}
			catch (Exception ex)
			{
				throw new Exception("EnterpriseData Error: " + ex.Message);
			}
			return col;
		}

		public string GetListName(PropertyDescriptor[] listAccessors)
		{
			// Accessors are appended with dots. For a component type Employee with accessors A
			// then B, the result is "Employee.A.B".
			string sResult = this.m_componentType.Name;

			try
			{
				if (listAccessors != null)
				{
					foreach (PropertyDescriptor propertyDescriptor in listAccessors)
					{
						if (sResult.Length > 0) sResult = sResult + "." + propertyDescriptor.Name;
						else sResult += propertyDescriptor.Name;
					}
				}
			}
			catch (Exception ex)
			{
				throw new Exception("EnterpriseData Error: " + ex.Message);
			}

			return sResult;
		}

		#endregion

		public virtual object Clone()
		{
			// The clone is the same runtime type, created through its parameterless constructor.
			// It shares the owner, and each item is cloned and added, so the copies are sited in
			// the clone.
			DataComponentContainer myClone = (DataComponentContainer)
				Activator.CreateInstance(this.GetType());

			myClone.m_caseInsensitive = this.m_caseInsensitive;
			myClone.m_componentType = this.m_componentType;
			myClone.m_OriginalType = this.m_OriginalType;

			myClone.m_Owner = this.m_Owner;

			foreach (DataComponent dataComponent in this)
			{
				DataComponent objCloned = (DataComponent)dataComponent.Clone();
				((IList)myClone).Add(objCloned);
			}

			return myClone;
		}

	}
}
