namespace CommonServices
{
	using System;

	/// <summary>
	/// The state the machine entered and the one it left.
	/// </summary>
	public class StateChangedEventArgs : EventArgs
	{
		private readonly string m_State;
		private readonly string m_OldState;

		public StateChangedEventArgs(string state, string oldState)
		{
			m_State = state;
			m_OldState = oldState;
		}

		public string State
		{
			get { return m_State; }
		}

		public string OldState
		{
			get { return m_OldState; }
		}
	}
}
