namespace CommonServices.Communication
{
	using System;

	/// <summary>
	/// Recorded when a request, a response or a prepare step runs out of time.
	/// </summary>
	public class TimeOutException : Exception
	{
		public TimeOutException() : base("Operation timed out!")
		{
		}
	}
}
