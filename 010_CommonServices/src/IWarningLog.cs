/*
 * Log sink for a formatted warning message with its arguments.
 */
namespace CommonServices
{
	public interface IWarningLog
	{
		void Warning(string StringFormat, params object[] args);
	}
}
