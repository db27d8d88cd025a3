namespace CommonServices.Emergency
{
	using System;
	using System.Collections.Specialized;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;

	#region EmergencyAssistant

	/// <summary>
	/// This is basic implementation of the overriden version that uses
	/// build-in forms.
	/// </summary>
	[ComVisible(false)]
	public class EmergencyAssistant : CommonServices.Emergency.IEmergencyAssistant 
	{
		private delegate IEmergencyChoice OpenUIHandler(IEmergencyCase ecase, string message, object userdata);
		public const string c_TraceCategory = "EmergencyAssistant";
		#region Fields

		private HybridDictionary m_Cases = new HybridDictionary();
		private EmergencyModeEnum m_Mode = EmergencyModeEnum.User;

		#endregion

		#region C'Tor

		public EmergencyAssistant()
		{
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Any failure here, including in the dialog, is traced and yields null so Process falls
		/// back to the handler and then the default choice.
		/// </summary>
		private IEmergencyChoice OpenUI(IEmergencyCase ecase, string message, object userdata)
		{
			IEmergencyChoice echoice = null;
			try
			{
				CommonServices.Emergency.Windows.Forms.frmEmergencyCase frm = 
					new CommonServices.Emergency.Windows.Forms.frmEmergencyCase();
				CommonServices.Emergency.Windows.Forms.IEmergencyUserControl eform = null;
				if(ecase.UserDialogControl != null)
				{
					try
					{
						// A UserDialogControl type that cannot be created or cast is ignored and
						// the form keeps its built-in control.
						eform = (CommonServices.Emergency.Windows.Forms.IEmergencyUserControl)
							Activator.CreateInstance(ecase.UserDialogControl);
					}
					catch(Exception)
					{
					}
					if(eform is System.Windows.Forms.Control)
						frm.AddEmergencyControl(eform);
				}
				// Relies on the form's first control being an IEmergencyUserControl, either the
				// built-in one or the one just added.
				eform = (CommonServices.Emergency.Windows.Forms.IEmergencyUserControl)frm.Controls[0];
				eform.EmergencyCase = ecase;
				eform.UserMessage = message;
				eform.UserData = userdata;
				frm.ShowDialog();
				echoice = eform.SelectedChoice;

			}
			catch(Exception x)
			{
				System.Diagnostics.Trace.WriteLine(new CommonServices.Diagnostics.TraceEntry(x.ToString(), c_TraceCategory, System.Diagnostics.TraceLevel.Error));
			}
			return echoice;
		}

		#endregion

		#region IEmergencyAssistant Implementation

		/// <summary>
		/// Registers a new emergency procedure with the assistant.
		/// </summary>
		/// <param name="casename">The name of the emergency case.</param>
		/// <param name="emergencycase">
		///	The emergency case (and the handler).
		/// </param>
		/// <param name="replace"> 
		/// The value that indicates whether to replace it if it
		/// already exists or just fail.
		/// </param>
		/// <returns>
		/// True if the emergency case is registered successfully or 
		/// false if the emergency could not be registered.<br></br>
		/// The registration will fail if it is already registered
		/// and the replace argument is set to false.
		///</returns>
		/// <exception cref="ArgumentNullException">
		/// If any of the arguments is null a ArgumentNullExcepion is 
		/// raised</exception>
		/// 
		public bool Register(string casename, CommonServices.Emergency.IEmergencyCase emergencycase, bool replace)
		{
			if(casename == null)
				throw new ArgumentNullException("casename");
			if(emergencycase == null)
				throw new ArgumentNullException("emergencycase");
			// Registration is not locked, so concurrent Register calls on one assistant can race
			// between Contains and Add.
			bool registered = true;
			if(m_Cases.Contains(casename))
			{
				if(replace)
					m_Cases.Remove(casename);
				else
					registered = false;
			}
			if(registered) m_Cases.Add(casename, emergencycase);
			return registered;
		}


		/// <summary>
		/// Returns null only for an unknown casename; otherwise the order is user dialog, then
		/// CaseHandler, then DefaultChoice, each step used only when the one before gave null or
		/// threw.
		/// </summary>
		public virtual IEmergencyChoice Process(string casename, string message, ISynchronizeInvoke uithread, object userdata)
		{
			IEmergencyChoice choice = null;	
			IEmergencyCase ecase = (IEmergencyCase)m_Cases[casename];

			if(ecase != null)
			{
				try
				{
					if(this.Mode == EmergencyModeEnum.User)
					{
						if(uithread == null)
							uithread = Form.ActiveForm;
						// Invoke blocks until the dialog on the UI thread closes and returns its
						// choice.
						if(uithread == null || !uithread.InvokeRequired)
							choice = this.OpenUI(ecase, message, userdata);
						else
							choice = (IEmergencyChoice)uithread.Invoke(
								new OpenUIHandler(this.OpenUI), 
								new object[] {ecase, message, userdata});
					}
				}
				catch(Exception)
				{
					choice = null;
				}
				if(choice == null)
				{
					try
					{
						if (ecase.CaseHandler != null)
						{
							choice = ecase.CaseHandler(ecase, userdata);
						}
					}
					catch(Exception)
					{
						choice = null;
					}
				}
				if(choice == null)
					choice = ecase.DefaultChoice;
			}
			return choice;
		}

		/// <summary>
		/// Gets or sets the mode in which the emergency assistant should
		/// work.
		/// </summary>
		/// <remarks>
		/// <para>
		/// If Mode is set to EmergencyModeEnum.User then the emergency
		/// case handler and its selected choice might be overriden by 
		/// the user choice and a dialog will open for that purpose.
		/// </para>
		/// <para>
		/// If Mode is set to any other value then the emergency
		/// handler and the selected choice of the case will be the final 
		/// decision and no dialog will open to let the user decide.
		/// </para>
		///</remarks>
		public EmergencyModeEnum Mode
		{
			get 
			{
				return m_Mode;
			}
			set 
			{
				m_Mode = value;
			}
		}



		#endregion
	}

	#endregion
}
