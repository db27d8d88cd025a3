/*
 * Registers named emergency cases, optionally replacing one already registered, and processes a
 * case by name with a message, a synchronizing invoke target and user data, returning an emergency
 * choice; Mode is either Background or User.
 */
namespace CommonServices.Emergency
{
	using System.Diagnostics;
	using System.ComponentModel;
	using System.Runtime.InteropServices;

	public delegate IEmergencyChoice EmergencyCaseHandler(IEmergencyCase ecase, object userdata);

	public enum EmergencyModeEnum
	{
		Background,
		User
	}

	[ComVisible(false)]
	public interface IEmergencyAssistant
	{
		bool Register(string casename, IEmergencyCase emergencycase, bool replace);

		IEmergencyChoice Process(string casename, string message,
			ISynchronizeInvoke targetthread, object userdata);

		EmergencyModeEnum Mode
		{
			get; set;
		}
	}
}
