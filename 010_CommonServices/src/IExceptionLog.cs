/*
 * Log sink notified when an exception is raised or about to be thrown.
 */
namespace CommonServices
{
	using System;

	public interface IExceptionLog
	{
		void ExceptionRaised(Exception v_Exception);
		void ExceptionThrowing(Exception v_Exception);
	}
}
