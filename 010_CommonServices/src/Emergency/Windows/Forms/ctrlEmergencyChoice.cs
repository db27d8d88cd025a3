/*
 * Shows one emergency choice as a single button that fills the control. Assigning EmergencyChoice
 * copies its caption, image and description onto the button and its tooltip, and a click on the
 * button is re-raised as ChoiceClick with this control as sender.
 */
using System;
using System.Windows.Forms;

namespace CommonServices.Emergency.Windows.Forms
{
	/// <summary>
	/// One choice of an emergency case: a button with the choice's caption, image and description;
	/// clicking it raises ChoiceClick.
	/// </summary>
	public class ctrlEmergencyChoice : UserControl
	{
		private IEmergencyChoice m_EmergencyChoice;
		private Button btnChoice;
		private ToolTip toolTip;

		public event EventHandler ChoiceClick;

		public ctrlEmergencyChoice()
		{
			this.btnChoice = new Button();
			this.toolTip = new ToolTip();
			this.SuspendLayout();
			this.btnChoice.Dock = DockStyle.Fill;
			this.btnChoice.Name = "btnChoice";
			this.btnChoice.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnChoice.Click += new EventHandler(this.btnChoice_Click);
			this.Controls.Add(this.btnChoice);
			this.Name = "ctrlEmergencyChoice";
			this.Size = new System.Drawing.Size(300, 30);
			this.ResumeLayout(false);
		}

		public IEmergencyChoice EmergencyChoice
		{
			get { return m_EmergencyChoice; }
			set
			{
				m_EmergencyChoice = value;
				// A null choice sets the text to empty and removes the image and the tooltip, so
				// the control can be reset by assigning null.
				btnChoice.Text = (value == null) ? string.Empty : value.Caption;
				btnChoice.Image = (value == null) ? null : value.Image;
				toolTip.SetToolTip(btnChoice, (value == null) ? null : value.Description);
			}
		}

		private void btnChoice_Click(object sender, EventArgs e)
		{
			// The null check skips raising when nobody has subscribed.
			if (ChoiceClick != null)
			{
				ChoiceClick(this, e);
			}
		}
	}
}
