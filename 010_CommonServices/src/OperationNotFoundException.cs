namespace CommonServices
{
	using System;

	/// <summary>
	/// The operation is not one of the state machine's operations.
	/// </summary>
	public class OperationNotFoundException : Exception
	{
		public OperationNotFoundException(string operation)
			: base(string.Format("Operation '{0}' is not defined by the state machine!", operation))
		{
		}
	}
}
