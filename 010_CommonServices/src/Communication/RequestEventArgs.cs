namespace CommonServices.Communication
{
	using System;

	/// <summary>
	/// Arguments of the server's RequestRecieved and RequestResponsed events.
	/// </summary>
	public class RequestEventArgs : EventArgs
	{
	}
}
