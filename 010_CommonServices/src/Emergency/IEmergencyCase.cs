/*
 * Describes an emergency case: its caption, the choices offered with a default, a handler
 * delegate, and a control type for a user dialog.
 */
namespace CommonServices.Emergency
{
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Summary description for IEmergencyCase.
	/// </summary>
	[ComVisible(false)]
	public interface IEmergencyCase
	{
		string Caption {get;}
		IEmergencyChoice[] Choices {get;}
		IEmergencyChoice DefaultChoice {get;}
		EmergencyCaseHandler CaseHandler {get;}
		Type UserDialogControl {get;}
	}
}
