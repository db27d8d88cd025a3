using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Reflection;
using System.Runtime.InteropServices; 
using System.Runtime.Serialization.Formatters;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Xml.Serialization;
using CommonServices;
using CommonServices.Enterprise.Data;
using CommonServices.InteropServices;

namespace CommonServices.InteropServices
{
	/// <summary>Client class that provides services to access a COM object using a 
	/// <see cref="COMResourceIdentifier"/> and can accept run-time events from 
	/// the COM object.</summary>
	public class COMServerClient : DataComponent
	{
		#region Private Fields
		/// <summary>
		/// A timeout of -1 makes every lock acquisition wait indefinitely.
		/// </summary>
		private const int c_ReaderLockTimeOut = -1;
		private const int c_WriterLockTimeOut = -1;
		object m_Server; 
		IntPtr m_IUnknown = IntPtr.Zero;
		#endregion

		#region Public Constructors
		/// <summary>Constructs and initializes a new instance of the <see cref="COMServerClient"/> class.</summary>
		public COMServerClient () : this (COMResourceIdentifier.Empty) {}

		/// <summary>Constructs and initializes a new instance of the <see cref="COMServerClient"/> class.</summary>
		/// <param name="guid">The CLSID for which to look for COM objects.</param>
		public COMServerClient (System.Guid guid) : this (new COMResourceIdentifier(guid)) {}
		
		/// <summary>Constructs and initializes a new instance of the <see cref="COMServerClient"/> class.</summary>
		/// <param name="progId">The ProgID for which to look for COM objects.</param>
		public COMServerClient (string progId) : this (new COMResourceIdentifier (progId)) {}
		
		/// <summary>Constructs and initializes a new instance of the <see cref="COMServerClient"/> class.</summary>
		/// <param name="serverType">The type of the COM object to connect.</param>
		/// <remarks>The <paramref name="serverType"/> must have GUID attribute.</remarks>
		public COMServerClient (System.Type serverType) : this (new COMResourceIdentifier (serverType.GUID)) {}
		
		/// <summary>Constructs and initializes a new instance of the <see cref="COMServerClient"/> class.</summary>
		/// <param name="comIdentifier">The <see cref="COMResourceIdentifier"/> to create an instance for.</param>
		public COMServerClient (COMResourceIdentifier comIdentifier) : base (new Entity()) 
		{
			if(comIdentifier == null)
			{
				throw new System.ArgumentNullException("comIdentifier");
			}
			((Entity)m_entity).Identifier = comIdentifier;
		}
		
		/// <summary>Constructs and initializes a new instance of the <see cref="COMServerClient"/> class.</summary>
		/// <param name="server">An existing COM server object.</param>
		public COMServerClient(object server) : base (new Entity()) 
		{
			if(server == null)
			{
				throw new System.ArgumentNullException("server");
			}
			((Entity)m_entity).Identifier = new COMResourceIdentifier (server.GetType().GUID);
			// Wrapping an existing server marks the client as connected at once, without creating
			// a new instance.
			this.m_Server = server;
			((Entity)m_entity).Connected = true;
		}	
		#endregion

		#region Protected Constructors
		/// <summary>Constructs and initializes a new instance of the <see cref="COMServerClient"/> class.</summary>
		/// <param name="entity">The entity used to exchange data.</param>
		protected COMServerClient (Entity entity) : this (COMResourceIdentifier.Empty, entity)
		{}
		
		/// <summary>Constructs and initializes a new instance of the <see cref="COMServerClient"/> class.</summary>
		/// <param name="guid">The CLSID for which to look for COM objects.</param>
		/// <param name="entity">The entity used to exchange data.</param>
		protected COMServerClient (System.Guid guid, Entity entity) : this (new COMResourceIdentifier(guid), entity)
		{}
		
		/// <summary>Constructs and initializes a new instance of the <see cref="COMServerClient"/> class.</summary>
		/// <param name="progId">The ProgID for which to look for COM objects.</param>
		/// <param name="entity">The entity used to exchange data.</param>
		protected COMServerClient (string progId, Entity entity) : 
		this (new COMResourceIdentifier (progId), entity)
		{}
		
		/// <summary>Constructs and initializes a new instance of the <see cref="COMServerClient"/> class.</summary>
		/// <param name="serverType">The type of the COM object to connect.</param>
		/// <param name="entity">The entity used to exchange data.</param>
		/// <remarks>The <paramref name="serverType"/> must have GUID attribute.</remarks>
		protected COMServerClient (System.Type serverType, Entity entity) : 
		this (new COMResourceIdentifier (serverType.GUID), entity)
		{ }
		
		/// <summary>Constructs and initializes a new instance of the <see cref="COMServerClient"/> class.</summary>
		/// <param name="comIdentifier">The <see cref="COMResourceIdentifier"/> to create an instance for.</param>
		/// <param name="entity">The entity used to exchange data.</param>
		protected COMServerClient(COMResourceIdentifier comIdentifier, 
			Entity entity) : base (entity) 
		{
			((Entity)m_entity).Identifier = comIdentifier;
		}
		
		/// <summary>Constructs and initializes a new instance of the <see cref="COMServerClient"/> class.</summary>
		/// <param name="server">An existing COM server object.</param>
		/// <param name="entity">The entity used to exchange data.</param>
		protected COMServerClient(object server, Entity entity) : base (entity) 
		{
			((Entity)m_entity).Identifier = new COMResourceIdentifier (server.GetType().GUID);
			// Unlike the public overload, this one does not mark the client as connected.
			this.m_Server = server;
		}	
		#endregion

		/// <summary>Disposes of the instance.</summary>
		protected override void Dispose(bool disposing)
		{
			// ReleaseComObject throws once IsDisposed is true, so the release must come before the
			// base dispose.
			ReleaseComObject ();
			base.Dispose (disposing);
		}

		/// <summary>Gets a copy of the current object.</summary>
		/// <returns>A copy of the current object.</returns>
		public override object Clone()
		{
			bool acquired = false;
			try
			{
				SynchRoot.AcquireReaderLock (c_ReaderLockTimeOut);
				acquired = true;

				if (IsDisposed)
				{
					throw new ObjectDisposedException(this.GetType().Name);
				}

				COMServerClient serverClone = (COMServerClient)base.Clone ();
				// The clone takes its own reference on a COM server, so releasing it through one
				// client leaves the other's reference usable.
				if (this.m_Server != null && Marshal.IsComObject (this.m_Server))
				{
					serverClone.m_IUnknown = Marshal.GetIUnknownForObject (this.m_Server);
					serverClone.m_Server = Marshal.GetObjectForIUnknown (serverClone.m_IUnknown);
				}
				else
				{
					serverClone.m_Server = this.m_Server; 
				}
				return serverClone; 
			}
			finally
			{
				if (acquired) 
				{
					SynchRoot.ReleaseReaderLock();
				}
			}
		}

		/// <summary>Determines whether the COM server instance implements the request server.</summary>
		/// <param name="servertype">The .NET type to verify against.</param>
		/// <returns><see langword="true"/> if the server instance impelements the request interface; 
		/// otherwise, <see langword="false"/>.</returns>
		/// <remarks>If this method returns <see langword="true"/> the COM server can be cast to the 
		/// <paramref name="servertype"/>.</remarks>
		protected virtual bool IsServerAvailable(System.Type servertype)
		{
			bool acquired = false;
			try
			{
				SynchRoot.AcquireReaderLock (c_ReaderLockTimeOut);
				acquired = true;

				if (IsDisposed)
				{
					throw new ObjectDisposedException(this.GetType().Name);
				}

				return servertype.IsInstanceOfType (this.m_Server);
			}
			finally
			{
				if (acquired) 
				{
					SynchRoot.ReleaseReaderLock();
				}
			}
		}

		// Create the COM object
		private void CreateComInstance (COMResourceIdentifier comSource) 
		{ 
			// Only the host name localhost selects local activation; any other name, including a
			// machine's own name, goes through remote activation.
			string host = comSource.Host.ToLower(); 
			Type resolverType = null; 
			if (host == "localhost")
			{
				resolverType = Type.GetTypeFromCLSID (comSource.Clsid);
			}
			else
			{
				resolverType = Type.GetTypeFromCLSID (comSource.Clsid, host);
			}
			CreateComInstance (resolverType);
		}

		// Create a COM server instance according to the given type.
		private void CreateComInstance (Type type) 
		{ 
			// Any previous instance is released before the new one is created, so a failed
			// creation leaves the client with no server.
			ReleaseComObject (); 
			m_Server = Activator.CreateInstance (type);
		}

		// Release the COM object
		protected void ReleaseComObject () 
		{   
			if (this.IsDisposed)
			{
				throw new ObjectDisposedException(this.GetType().Name);
			}

			if(m_Server != null) 
			{ 
				if(Marshal.IsComObject (m_Server)) 
				{ 
					// The extra IUnknown reference is released only when one was stored, and both
					// fields are reset afterwards.
					if(m_IUnknown != IntPtr.Zero)
						Marshal.Release (m_IUnknown); 
					Marshal.ReleaseComObject (m_Server); 
				} 
				m_Server = null; 
				m_IUnknown = IntPtr.Zero; 
			} 
		}

		/// <summary>Gets or sets whether the client object in connected to the COM object.</summary>
		/// <value><see langword="true"/> if connected to the current insance to the COM object; otherwise,
		/// <see langword="false"/>.</value>
		[Category("COM Interop")]
		public virtual bool Connected
		{
			get 
			{ 
				bool acquired = false;
				try
				{
					SynchRoot.AcquireReaderLock (c_ReaderLockTimeOut);
					acquired = true;

					if (IsDisposed)
					{
						throw new ObjectDisposedException(this.GetType().Name);
					}

					return ((Entity)m_entity).Connected; 
				}
				finally
				{
					if (acquired) 
					{
						SynchRoot.ReleaseReaderLock();
					}
				}
			}
			set
			{ 
				bool acquired = false;
				bool previousValue = false;
				try
				{
					SynchRoot.AcquireWriterLock (c_WriterLockTimeOut);
					acquired = true;

					if (IsDisposed)
					{
						throw new ObjectDisposedException(this.GetType().Name);
					}

					// The XOR is true only when the requested value differs from the current one,
					// so setting the same value does nothing and raises no event. The nested
					// Connected read takes a reader lock while this thread already holds the
					// writer lock.
					previousValue = value ^ Connected;
					
					if(previousValue)
					{
						// Despite its name, this flag is true when no edit is already open; only
						// an edit opened here is ended or cancelled here.
						bool parentInEdit = !IsEditing;
						if (parentInEdit)
						{
							BeginEdit ();
						}

						try
						{
							if(value)
							{
								CreateComInstance (((Entity)m_entity).Identifier); 
							}
							else
							{
								ReleaseComObject ();
							}

							((Entity)m_entity).Connected = value; 
							
							if (parentInEdit)
							{
								EndEdit ();
							}
						}
						catch(Exception exc)
						{
							// A failed connect or disconnect is recorded in Error instead of being
							// thrown, and no change event is raised.
							if (parentInEdit)
							{
								CancelEdit ();
							}
							((Entity)m_entity).Error = exc; 
							previousValue = false; 
						}
					}
				}
				finally
				{
					if (acquired) 
					{
						SynchRoot.ReleaseWriterLock();
					}
				}

				// The event is raised after the writer lock is released, so handlers can read the
				// client's properties without blocking on it.
				if (previousValue)
				{
					OnConnectedChanged (new CancelableEventArgs());
				}
			} 
		}

		/// <summary>Gets or sets connection error.</summary>
		/// <value>Gets or sets connection error.</value>
		[Category("COM Interop"), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual System.Exception Error
		{
			get 
			{ 
				bool acquired = false;
				try
				{
					SynchRoot.AcquireReaderLock (c_ReaderLockTimeOut);
					acquired = true;

					if (IsDisposed)
					{
						throw new ObjectDisposedException(this.GetType().Name);
					}

					return ((Entity)m_entity).Error; 
				}
				finally
				{
					if (acquired) 
					{
						SynchRoot.ReleaseReaderLock();
					}
				}
			}
			set
			{ 
				bool acquired = false;
				try
				{
					SynchRoot.AcquireWriterLock (c_WriterLockTimeOut);
					acquired = true;

					if (IsDisposed)
					{
						throw new ObjectDisposedException(this.GetType().Name);
					}

					((Entity)m_entity).Error = value; 
				}
				finally
				{
					if (acquired) 
					{
						SynchRoot.ReleaseWriterLock();
					}
				}
			} 
		}

		/// <summary>Gets or sets the resource identifier of the COM object.</summary>
		/// <remarks>The identifier cannot be changed while the client is connected.</remarks>
		[Category("COM Interop")]
		public virtual COMResourceIdentifier ResourceIdentifier
		{
			get 
			{ 
				bool acquired = false;
				try
				{
					SynchRoot.AcquireReaderLock (c_ReaderLockTimeOut);
					acquired = true;

					if (IsDisposed)
					{
						throw new ObjectDisposedException(this.GetType().Name);
					}

					return ((Entity)m_entity).Identifier;
				}
				finally
				{
					if (acquired) 
					{
						SynchRoot.ReleaseReaderLock();
					}
				}
			}
			set 
			{
				bool acquired = false;
				try
				{
					SynchRoot.AcquireWriterLock (c_WriterLockTimeOut);
					acquired = true;

					if (IsDisposed)
					{
						throw new ObjectDisposedException(this.GetType().Name);
					}

					// Changing the identifier while connected throws, because the live server
					// would no longer match it.
					if(Connected)
					{
						throw new System.Exception ("Server already connected!"); 
					}
					((Entity)m_entity).Identifier = value;
				}
				finally
				{
					if (acquired) 
					{
						SynchRoot.ReleaseWriterLock();
					}
				}
			} 
		}

		/// <summary>Gets or sets the COM server instance. This is protected as this object should't be 
		/// accessible to the end user.</summary>
		/// <value>The COM server instance.</value>
		protected virtual object Server
		{
			get 
			{ 
				bool acquired = false;
				try
				{
					SynchRoot.AcquireReaderLock (c_ReaderLockTimeOut);
					acquired = true;

					if (IsDisposed)
					{
						throw new ObjectDisposedException(this.GetType().Name);
					}

					return m_Server;
				}
				finally
				{
					if (acquired) 
					{
						SynchRoot.ReleaseReaderLock();
					}
				}
			}

			set
			{
				bool acquired = false;
				try
				{
					SynchRoot.AcquireWriterLock (c_WriterLockTimeOut);
					acquired = true;

					if (IsDisposed)
					{
						throw new ObjectDisposedException(this.GetType().Name);
					}

					m_Server = value;
				}
				finally
				{
					if (acquired) 
					{
						SynchRoot.ReleaseWriterLock();
					}
				}
			}
		}

		/// <summary>Identifier used to make the ConnectedChanged events defined 
		/// in <see cref="COMServerClient"/> unique.</summary>
		public event ConnectedChangedEventHandler ConnectedChanged;

		/// <summary>This method raises the ConnectedChanged event.</summary>
		/// <param name="e">An instance of the <see cref="CancelableEventArgs"/> class that contains the infromation
		/// raised with the event.</param>
		/// <remarks>This method raises the ConnectedChanged event.<para/>
		/// 
		/// Derived classes can call the base class implementation 
		/// (preferably at the end of the method so the event won't be 
		/// suppressed by the base class).</remarks>
		protected virtual void OnConnectedChanged (CancelableEventArgs e) 
		{
			// The handler is copied to a local first, so an unsubscribe on another thread cannot
			// null it between the check and the call.
			ConnectedChangedEventHandler handler = ConnectedChanged;
			if(handler != null) 
			{
				handler (this, e);
			}
		}

		/// <summary>The entity used to exchange data between the thread safe component and the user interface.</summary>
		public class Entity : System.ICloneable
		{
			/// <summary>Resource identifier of the client.</summary>
			public COMResourceIdentifier Identifier;  
			/// <summary>Whether the client is connected to the resource identifier's server.</summary>
			public bool Connected;                   
			/// <summary>An error in the event the client failed to mmake a connection to the 
			/// resource identifier's server.</summary>
			public System.Exception Error;                          

			/// <summary>Creates a copy of this instance.</summary>
			/// <returns>A copy of this instance.</returns>
			public virtual object Clone()
			{
				// Creating the clone from the runtime type keeps derived entity types, but only
				// these two fields are copied: Error is not, and the identifier reference is
				// shared.
				Entity clone = (Entity)System.Activator.CreateInstance (this.GetType());
				clone.Connected = this.Connected;
				clone.Identifier = this.Identifier; 
				return clone;
			}
		}
	}
}
