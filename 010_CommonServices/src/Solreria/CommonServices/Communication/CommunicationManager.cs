/*
 * Combines a server-side and a client-side controller into one unit that is itself a controller.
 * Preparing it brings the client online and then the server; releasing it takes the server offline
 * and then the client. Each step calls the side's asynchronous PrepareToWork or PrepareToRelease.
 * It then blocks on an AutoResetEvent that the side's CommunicationStateChanged handler sets, and
 * reads the side's State and Error to judge the outcome. The hooks run on the inherited task pool,
 * created here with room for one asynchronous task. Handlers are attached in the constructor and
 * detached in Dispose.
 */
using System;
using System.Threading;

namespace CommonServices.Communication
{
	public sealed class CommunicationManager : CommunicationUnit, IManager, IController
	{
		private readonly IController m_ServerSide;
		private readonly IController m_ClientSide;

		/// <summary>
		/// One event per side, set on every state change of that side. Each wait step resets it
		/// first, so a signal left over from an earlier change is not taken as the answer.
		/// </summary>
		private AutoResetEvent m_ClientStateEvent = new AutoResetEvent(false);
		private AutoResetEvent m_ServerStateEvent = new AutoResetEvent(false);

		/// <summary>
		/// Both sides must be non-null. Each side's handler is wired right after its field is set,
		/// so state changes raised from then on reach the matching event.
		/// </summary>
		public CommunicationManager(IController server, IController client)
			: base(Guid.NewGuid().ToString(), 1)
		{
			if (server == null)
				throw new ArgumentNullException("server");
			if (client == null)
				throw new ArgumentNullException("client");

			m_ServerSide = server;
			WireServerState();
			m_ClientSide = client;
			WireClientState();
		}

		/// <summary>
		/// Handlers are removed before the base dispose, so later state changes of the sides no
		/// longer set this object's events.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			UnWireClientState();
			UnWireServerState();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both side accessors throw ObjectDisposedException once the manager is disposed.
		/// </summary>
		public IController ServerSide
		{
			get
			{
				if (IsDisposed)
					throw new ObjectDisposedException(typeof(CommunicationManager).Name);
				return m_ServerSide;
			}
		}

		public IController ClientSide
		{
			get
			{
				if (IsDisposed)
					throw new ObjectDisposedException(typeof(CommunicationManager).Name);
				return m_ClientSide;
			}
		}

		/// <summary>
		/// Runs as the base class's prepare hook, and a side that is already Online is skipped. The
		/// first WaitOne returns on the first state change, normally OnlinePending. If the side is
		/// still pending, a second wait catches the final state. An AutoResetEvent keeps only one
		/// signal, so when both changes happen before the first wait, the state is already final
		/// and the second wait is skipped.
		/// </summary>
		protected override void DoUserPrepare(object commCtx)
		{
			if (IsDisposed)
				throw new ObjectDisposedException(GetType().Name);

			try
			{
				if (m_ClientSide.State != CommunicationStatesEnum.Online)
				{
					// At most three attempts, and only a TimeOutException is retried. Three
					// timeouts leave tryNumber at 2, then 1, then 0, so two 5-second sleeps occur
					// and the third failure throws. Any other error throws at once.
					int tryNumber = 3;
					while (tryNumber > 0)
					{
						m_ClientStateEvent.Reset();
						m_ClientSide.PrepareToWork(commCtx);
						m_ClientStateEvent.WaitOne();
						if (m_ClientSide.State == CommunicationStatesEnum.OnlinePending)
							m_ClientStateEvent.WaitOne();
						if (m_ClientSide.State != CommunicationStatesEnum.Online)
						{
							tryNumber--;

							// There is a retry mechanism if the connection could not be achieved before max time out.
							if (m_ClientSide.Error != null && m_ClientSide.Error is TimeOutException && tryNumber > 0)
							{
								Thread.Sleep(5000);
							}
							else
							{
								tryNumber = 0;
								string msg = "Client Error:";

								if (m_ClientSide.Error != null)
								{
									msg += m_ClientSide.Error.Message;
								}

								throw new Exception("Client side of the communication can not be prepared!" + msg);
							}
						}
						else
						{
							tryNumber = 0;
						}
					}
				}

				// The server gets a single attempt with the same two-stage wait. Any final state
				// other than Online throws with the server's error message appended.
				if (m_ServerSide.State != CommunicationStatesEnum.Online)
				{
					m_ServerStateEvent.Reset();
					m_ServerSide.PrepareToWork(commCtx);
					m_ServerStateEvent.WaitOne();
					if (m_ServerSide.State == CommunicationStatesEnum.OnlinePending)
						m_ServerStateEvent.WaitOne();
					if (m_ServerSide.State != CommunicationStatesEnum.Online)
					{
						string msg = "Server Error:";

						if (m_ServerSide.Error != null)
						{
							msg += m_ServerSide.Error.Message;
						}

						throw new Exception("Server side of the communication can not be prepared!" + msg);
					}
				}
			}
			catch (ThreadAbortException)
			{
			}
			catch (Exception exp)
			{
				// On any failure both sides are released to undo partial work. Errors from that
				// release are dropped so that the original exception is the one rethrown.
				try
				{
					DoUserRelease(commCtx);
				}
				catch (Exception)
				{
				}
				throw exp;
			}
		}

		/// <summary>
		/// Releases in reverse order of preparing: server first, then client. A side is released
		/// when it is not Offline or when it holds an error, so a side left Offline with a timeout
		/// error still goes through release. The client is released even if the server step failed;
		/// if both fail, the server's exception is thrown.
		/// </summary>
		protected override void DoUserRelease(object commCtx)
		{
			if (IsDisposed)
				throw new ObjectDisposedException(GetType().Name);

			Exception serverException = null;
			try
			{
				if (m_ServerSide.State != CommunicationStatesEnum.Offline || m_ServerSide.Error != null)
				{
					m_ServerStateEvent.Reset();
					m_ServerSide.PrepareToRelease();
					m_ServerStateEvent.WaitOne();
					if (m_ServerSide.State == CommunicationStatesEnum.OfflinePending)
						m_ServerStateEvent.WaitOne();
					if (m_ServerSide.State != CommunicationStatesEnum.Offline)
						throw new Exception("Server side of the communication can not be released!");
				}
			}
			catch (Exception exp)
			{
				serverException = exp;
			}
			try
			{
				if (m_ClientSide.State != CommunicationStatesEnum.Offline || m_ClientSide.Error != null)
				{
					m_ClientStateEvent.Reset();
					m_ClientSide.PrepareToRelease();
					m_ClientStateEvent.WaitOne();
					if (m_ClientSide.State == CommunicationStatesEnum.OfflinePending)
						m_ClientStateEvent.WaitOne();
					if (m_ClientSide.State != CommunicationStatesEnum.Offline)
						throw new Exception("Client side of the communication can not be released!");
				}
			}
			catch (Exception exp)
			{
				if (serverException != null)
					throw serverException;
				throw exp;
			}
			if (serverException != null)
				throw serverException;
		}

		private void WireClientState()
		{
			if (m_ClientSide != null)
			{
				m_ClientSide.CommunicationStateChanged += new CommunicationStateChangedEventHandler(m_ClientSide_CommunicationStateChanged);
			}
		}

		private void UnWireClientState()
		{
			if (m_ClientSide != null)
			{
				m_ClientSide.CommunicationStateChanged -= new CommunicationStateChangedEventHandler(m_ClientSide_CommunicationStateChanged);
			}
		}

		private void WireServerState()
		{
			if (m_ServerSide != null)
			{
				m_ServerSide.CommunicationStateChanged += new CommunicationStateChangedEventHandler(m_ServerSide_CommunicationStateChanged);
			}
		}

		private void UnWireServerState()
		{
			if (m_ServerSide != null)
			{
				m_ServerSide.CommunicationStateChanged -= new CommunicationStateChangedEventHandler(m_ServerSide_CommunicationStateChanged);
			}
		}

		/// <summary>
		/// Runs synchronously on the thread that changed the client's state. It only wakes the
		/// prepare or release step waiting on that side.
		/// </summary>
		private void m_ClientSide_CommunicationStateChanged(IController sender, CommunicationStateEventArgs e)
		{
			m_ClientStateEvent.Set();
		}

		private void m_ServerSide_CommunicationStateChanged(IController sender, CommunicationStateEventArgs e)
		{
			m_ServerStateEvent.Set();
		}
	}
}
