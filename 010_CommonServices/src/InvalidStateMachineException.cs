namespace CommonServices
{
	using System;

	/// <summary>
	/// The state machine XML cannot be read or does not hold together.
	/// </summary>
	public class InvalidStateMachineException : Exception
	{
		public InvalidStateMachineException(string message)
			: base(message)
		{
		}

		public InvalidStateMachineException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}
}
