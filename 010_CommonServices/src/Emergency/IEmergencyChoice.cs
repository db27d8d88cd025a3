/*
 * Describes one option of an emergency case, with a caption, description and image, and a handler
 * that receives the choice and user data.
 */
namespace CommonServices.Emergency
{
	using System.Runtime.InteropServices;
	using System.Drawing;

	public delegate void EmergencyChoiceHandler(IEmergencyChoice echoice, object userdata);

	[ComVisible(false)]
	public interface IEmergencyChoice
	{
		string Caption {get;}
		string Description {get;} 
		Image Image {get;}
		EmergencyChoiceHandler ChoiceHandler {get;}
	}
}
