/*
 * Windows Forms container control that holds an emergency case, a user message and user data,
 * exposes the selected choice, and raises ChoiceSelected.
 */
namespace CommonServices.Emergency.Windows.Forms
{
	using System;
	using System.Windows.Forms;

	public interface IEmergencyUserControl : IContainerControl
	{
		IEmergencyCase EmergencyCase
		{
			get; set;
		}

		string UserMessage
		{
			get; set;
		}

		object UserData
		{
			get; set;
		}

		IEmergencyChoice SelectedChoice
		{
			get;
		}

		event EventHandler ChoiceSelected;
	}
}
