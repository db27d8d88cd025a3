/*
 * Hosts an emergency user control in a top-most, centred tool window with no control box, and
 * closes with DialogResult.OK when the hosted control raises ChoiceSelected. AddEmergencyControl
 * replaces the designer-built control with one supplied by the caller. It carries over the old
 * control's layout settings, user message and event hookup before removing and disposing it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CommonServices.Emergency.Windows.Forms
{
	public class frmEmergencyCase : System.Windows.Forms.Form
	{
		private CommonServices.Emergency.Windows.Forms.ctrlEmergencyControl ctrlEmergencyControl1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmEmergencyCase()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.ctrlEmergencyControl1 = new CommonServices.Emergency.Windows.Forms.ctrlEmergencyControl();
			this.SuspendLayout();
			// 
			// ctrlEmergencyControl1
			// 
			this.ctrlEmergencyControl1.AutoScroll = true;
			this.ctrlEmergencyControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlEmergencyControl1.EmergencyCase = null;
			this.ctrlEmergencyControl1.Location = new System.Drawing.Point(0, 0);
			this.ctrlEmergencyControl1.Name = "ctrlEmergencyControl1";
			this.ctrlEmergencyControl1.Size = new System.Drawing.Size(308, 102);
			this.ctrlEmergencyControl1.TabIndex = 0;
			this.ctrlEmergencyControl1.UserMessage = "";
			this.ctrlEmergencyControl1.ChoiceSelected += new System.EventHandler(this.ctrlEmergencyControl1_ChoiceSelected);
			// 
			// frmEmergencyCase
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(308, 102);
			this.ControlBox = false;
			this.Controls.Add(this.ctrlEmergencyControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "frmEmergencyCase";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Emergency Assistant";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion

		public void AddEmergencyControl( IEmergencyUserControl ectrl )
		{
			this.SuspendLayout();
			// The argument must also derive from UserControl, or this cast throws
			// InvalidCastException.
			UserControl userControl = (UserControl)(object)ectrl;
			// These settings are read from the old control here, before it is disposed below.
			userControl.AutoScroll = ctrlEmergencyControl1.AutoScroll;
			userControl.Dock = ctrlEmergencyControl1.Dock;
			userControl.Name = ctrlEmergencyControl1.Name; 
			userControl.TabIndex = ctrlEmergencyControl1.TabIndex;
			ectrl.UserMessage = ctrlEmergencyControl1.UserMessage;
			// The close handler moves to the new control and is detached from the old one, so only
			// the new control's choice closes the form.
			ectrl.ChoiceSelected += new EventHandler(ctrlEmergencyControl1_ChoiceSelected);
			if ( ctrlEmergencyControl1 != null )
			{
				ctrlEmergencyControl1.ChoiceSelected -= new EventHandler(ctrlEmergencyControl1_ChoiceSelected);
				Controls.Remove( ctrlEmergencyControl1 );
				ctrlEmergencyControl1.Dispose();
			}

			Controls.Add( userControl );
			this.ClientSize = userControl.Size;
			this.ResumeLayout( false );
		}

		private void ctrlEmergencyControl1_ChoiceSelected(object sender, EventArgs e)
		{
			// When the form is shown with ShowDialog, setting DialogResult makes that call return
			// OK.
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
