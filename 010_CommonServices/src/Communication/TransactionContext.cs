/*
 * Carries the state of one request/response exchange. The constructor fixes the request and takes
 * the server, response and recipient, while session and task stay null until set through the
 * internal write-only ServerInt, SessionInt and TaskInt setters. Public code can read Server,
 * Session and Task but not change them, and may freely update the response, recipient, states,
 * errors and time-outs. Request alone is readonly and cannot be replaced after construction.
 */
namespace CommonServices.Communication
{
	using System;

	/// <summary>
	/// Context of one request and its response; the server fills in the task, itself and the
	/// session when it accepts the request.
	/// </summary>
	public class TransactionContext : ITransactionContext
	{
		private IServer m_Server;
		private ISession m_Session;
		private ITask m_Task;
		private readonly IRequest m_Request;
		private IResponse m_Response;
		private object m_Recipient;
		private bool m_SessionRequired;
		private RequestStateEnum m_RequestState;
		private RequestStateEnum m_ResponseState;
		private Exception m_RequestError;
		private Exception m_ResponseError;
		/// <summary>
		/// Both time-outs start at -1 rather than 0; this class never interprets the value, so its
		/// meaning is left to whoever reads it.
		/// </summary>
		private int m_RequestTimeOut = -1;
		private int m_ResponseTimeOut = -1;

		public TransactionContext(IServer server, IRequest request, IResponse response, object recipient)
		{
			m_Server = server;
			m_Request = request;
			m_Response = response;
			m_Recipient = recipient;
		}

		public IServer Server
		{
			get { return m_Server; }
		}

		public ISession Session
		{
			get { return m_Session; }
		}

		public ITask Task
		{
			get { return m_Task; }
		}

		/// <summary>
		/// Write-only and internal, so only code in this assembly can replace the server after
		/// construction; the public Server property stays read-only.
		/// </summary>
		internal IServer ServerInt
		{
			set { m_Server = value; }
		}

		internal ISession SessionInt
		{
			set { m_Session = value; }
		}

		internal ITask TaskInt
		{
			set { m_Task = value; }
		}

		public IRequest Request
		{
			get { return m_Request; }
		}

		public IResponse Response
		{
			get { return m_Response; }
			set { m_Response = value; }
		}

		public object Recipient
		{
			get { return m_Recipient; }
			set { m_Recipient = value; }
		}

		public bool SessionRequired
		{
			get { return m_SessionRequired; }
			set { m_SessionRequired = value; }
		}

		public RequestStateEnum RequestState
		{
			get { return m_RequestState; }
			set { m_RequestState = value; }
		}

		public RequestStateEnum ResponseState
		{
			get { return m_ResponseState; }
			set { m_ResponseState = value; }
		}

		public Exception RequestError
		{
			get { return m_RequestError; }
			set { m_RequestError = value; }
		}

		public Exception ResponseError
		{
			get { return m_ResponseError; }
			set { m_ResponseError = value; }
		}

		public int RequestTimeOut
		{
			get { return m_RequestTimeOut; }
			set { m_RequestTimeOut = value; }
		}

		public int ResponseTimeOut
		{
			get { return m_ResponseTimeOut; }
			set { m_ResponseTimeOut = value; }
		}
	}
}
