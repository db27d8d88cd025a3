namespace CommonServices
{
	using System;
	using System.Collections;
	using System.Collections.Specialized;

	/// <summary>
	///  Provides a global store that facilitates storing custom objects to
	/// be used and shared globality.
	/// </summary>
	/// <remarks>
	/// <para>
	/// This class stores the store and retrieving of objects using string
	/// ids. Once the object is entered it would be globally accessible
	/// from every module in the current process.
	/// </para>
	/// </remarks>
	public abstract class GlobalObjectStore
	{
		/// <summary>
		/// Provides the HybridDictionary to hold the keyed objects.
		/// </summary>
		/// <remarks>
		/// <para>
		/// Using HybridDictionay because we would have the Fast aspect
		/// of ListDictionay but we would not have to worry about the
		/// handling of the memory consumption since HybridDictionay switches
		/// suitably between the implications.
		/// </para>
		/// </remarks>
		private static readonly HybridDictionary m_ObjectSore = new HybridDictionary();

		/// <summary>
		/// Add a new global object to the global store.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This method adds a new global object to the global store.
		/// If the key already exists an exception is raised.
		/// </para>
		/// </remarks>
		public static void Add(string key, object globalobject)
		{
			// The lock covers only the dictionary; subscribers are called after it is released so
			// a handler can call back into the store without holding it.
			lock(m_ObjectSore)
			{
				// HybridDictionary.Add throws on a duplicate key, so the event below is raised
				// only for a new entry.
				m_ObjectSore.Add(key, globalobject);
			}
			RaiseObjectAdded(key, globalobject);
		}

		/// <summary>
		/// Remove the global object identified by the key from the
		/// global store.
		/// </summary>
		/// <remarks>
		/// <para>
		/// If the global object identified by the key is not in the
		/// global store nothing will happen.
		/// </para>
		/// </remarks>
		public static void Remove(string key)
		{
			// The indexer returns null both for a missing key and for a key stored with a null
			// value, so neither raises GlobalObjectRemoved.
			object globalobject = null;
			lock(m_ObjectSore)
			{
				globalobject = m_ObjectSore[key];
				m_ObjectSore.Remove(key);
				if(globalobject == null)
					return;
			}
			// Raised outside the lock, so a handler may observe the store after another thread has
			// already re-added the same key.
			RaiseObjectRemoved(key, globalobject);
		}

		/// <summary>
		/// Retrieves the global object identified by the specified key.
		/// </summary>
		public static object GetObject(string key)
		{
			// Read under the same lock as the other members; a missing key yields null
			// rather than an exception.
			lock(m_ObjectSore)
			{
				return m_ObjectSore[key];
			}
		}

		/// <summary>
		/// Retrieves the global objects of a specific type
		/// </summary>
		/// <param name="objecttype">The object to be identified</param>
		/// <returns>An object array of the specified type or object
		/// array of 0 length if no object of the specified type was
		/// found.</returns>
		public static object[] GetObjectByType(Type objecttype)
		{
			ArrayList objectlist = new ArrayList();
			lock(m_ObjectSore)
			{
				foreach(object globalobject in m_ObjectSore.Values)
				{
					// A null objecttype throws here; IsInstanceOfType also matches subclasses and
					// interface implementations.
					if(objecttype.IsInstanceOfType(globalobject))
						objectlist.Add(globalobject);
				}
			}
			// Always returns an array, of length 0 when nothing matches.
			return (object[]) objectlist.ToArray(typeof(object));
		}

		/// <summary>
		/// Raise the Global Object Added Event.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This is the only way other classes / modules can raise the
		/// GlobalObjectAdded events.
		/// </para>
		/// </remarks>
		private static void RaiseObjectAdded(string key, object globalobject)
		{
			// Copying the delegate first means a handler removed on another thread between the
			// check and the call cannot leave a null to invoke.
			GlobalObjectStoreEvenHandler GlobalObjectAdded_local = GlobalObjectAdded;
			if(GlobalObjectAdded_local != null)
				GlobalObjectAdded_local(key, globalobject);
		}

		/// <summary>
		/// Raise the Global Object Removed Event.
		/// </summary>
		/// <remarks>
		/// <para>
		/// This is the only way other classes / modules can raise the
		/// GlobalObjectRemoved events.
		/// </para>
		/// </remarks>
		private static void RaiseObjectRemoved(string key, object globalobject)
		{
			GlobalObjectStoreEvenHandler GlobalObjectRemoved_local = GlobalObjectRemoved;
			if(GlobalObjectRemoved_local != null)
				GlobalObjectRemoved_local(key, globalobject);
		}


		/// <summary>
		/// Provides an event to be raised when an object is added
		/// into the global store.
		/// </summary>
		public static event GlobalObjectStoreEvenHandler GlobalObjectAdded;

		/// <summary>
		/// Provides an event to be raised when an object is removed
		/// from the global store.
		/// </summary>
		public static event GlobalObjectStoreEvenHandler GlobalObjectRemoved;

	}
}
