namespace CommonServices.Communication
{
	using System;

	/// <summary>
	/// State change of a communication unit: the state entered, the one left and the error the
	/// unit held at the change.
	/// </summary>
	public class CommunicationStateEventArgs : EventArgs
	{
		private readonly CommunicationStatesEnum m_TargetState;
		private readonly CommunicationStatesEnum m_PreviousState;
		private readonly Exception m_Error;

		public CommunicationStateEventArgs(CommunicationStatesEnum targetState, CommunicationStatesEnum previousState, Exception error)
		{
			m_TargetState = targetState;
			m_PreviousState = previousState;
			m_Error = error;
		}

		public CommunicationStatesEnum TargetState
		{
			get { return m_TargetState; }
		}

		public CommunicationStatesEnum PreviousState
		{
			get { return m_PreviousState; }
		}

		public Exception Error
		{
			get { return m_Error; }
		}
	}
}
