/*
 * Keeps a name-to-object map on top of NameObjectCollectionBase in which every add, remove and
 * read runs under one ReaderWriterLock, so writers exclude each other and readers while reads can
 * overlap. Each read copies its result while the lock is held and returns it after release, and
 * enumeration and Values hand back arrays built at that moment.
 */
using System.Collections;
using System.Collections.Specialized;
using System.Threading;

namespace CommonServices
{
	public class NamedCollection : NameObjectCollectionBase
	{
		const int c_ReaderLockTimeOut = -1;//-1 - infinite
		const int c_WriterLockTimeOut = -1;//-1 - infinite


		private ReaderWriterLock m_Locker = new ReaderWriterLock ();

		public NamedCollection ()
		{ }

		/// <summary>
		/// BaseAdd does not reject a name that is already present; the indexer then returns the
		/// first entry stored under that name.
		/// </summary>
		public void Add (string name, object value)
		{
			m_Locker.AcquireWriterLock (c_WriterLockTimeOut);
			BaseAdd (name, value);
			m_Locker.ReleaseWriterLock ();
		}

		public void Remove (string name)
		{
			m_Locker.AcquireWriterLock (c_WriterLockTimeOut);
			// BaseRemove drops every entry with this name and does nothing when there is none.
			BaseRemove (name);
			m_Locker.ReleaseWriterLock ();
		}

		public object this[string name]
		{
			get
			{
				m_Locker.AcquireReaderLock (c_ReaderLockTimeOut);
				object result = BaseGet (name);
				m_Locker.ReleaseReaderLock ();
				return result;
			}
		}
		public IEnumerator GetEnumerator ()
		{
			m_Locker.AcquireReaderLock (c_ReaderLockTimeOut);
			// BaseGetAllKeys builds a new array, so the enumerator walks a copy, and removing keys
			// during the loop, as Session.Close does, leaves the walk intact.
			IEnumerator result = BaseGetAllKeys ().GetEnumerator ();
			m_Locker.ReleaseReaderLock ();
			return result;
		}
		public override int Count
		{
			get
			{
				m_Locker.AcquireReaderLock (c_ReaderLockTimeOut);
				int result = base.Count;
				m_Locker.ReleaseReaderLock ();
				return result;
			}
		}

		public override NameObjectCollectionBase.KeysCollection Keys
		{
			get
			{
				m_Locker.AcquireReaderLock (c_ReaderLockTimeOut);
				NameObjectCollectionBase.KeysCollection result = base.Keys;
				m_Locker.ReleaseReaderLock ();
				return result;
			}
		}

		public object[] Values
		{
			get
			{
				m_Locker.AcquireReaderLock (c_ReaderLockTimeOut);
				object[] result = BaseGetAllValues ();
				m_Locker.ReleaseReaderLock ();
				return result;
			}
		}
	}
}
