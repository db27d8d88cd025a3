namespace CommonServices.Communication
{
	using System;
	#region CommunicationBridge

	/// <summary>
	/// The actual framework of handling of Requests and Responses is
	/// handled through a CommunicationBridge.
	/// When establishing communications a communication bridge comes
	/// in two physical drivers, 
	///		1) Driver for handling coming communication comming from network
	///		2) Driver for handling outgoing requests to the network.
	/// A Bridge is the middle man that connects the two drivers. Each driver
	/// will hold information about itself and will have Forward method
	/// that can be called to forward the data packet to the other driver.
	/// Requests are routed using the Forward method of the Client driver.
	/// Responses are routed using the Forward method of the Server driver.
	/// </summary>
	public class CommunicationBridge : CommonServices.Communication.IBridge
	{
		/// <summary>
		/// Both sides are required by the constructor and never change afterwards.
		/// </summary>
		private IServer m_Server;
		private IClient m_Client;
		/// <summary>
		/// Throws ArgumentNullException if either driver is null.
		/// </summary>
		public CommunicationBridge(IServer serverSide, IClient clientSide)
		{
			if(serverSide == null)
				throw new ArgumentNullException("serverSide");
			if(clientSide == null)
				throw new ArgumentNullException("clientSide");

			m_Server = serverSide;
			m_Client = clientSide;
		}

		#region Public Methods

		/// <summary>
		/// Used to forward the request from the server
		/// to the client.
		/// </summary>
		public void ForwardRequest()
		{
		}

		/// <summary>
		/// Used to forward the response from the client
		/// to the server.
		/// </summary>
		public void ForwardResponse()   
		{
		}
		#endregion


		public IServer ServerSide
		{
			get 
			{
				return m_Server;
			}

		}

		public IClient ClientSide
		{
			get 
			{
				return m_Client;
			}
		}
	}

	#endregion
}
