/*
 * Edits either the tag or the address of a ConfiguredDTM through one text box, starting in address
 * mode. Assigning CD shows the value for the current mode, and toggling rbtnSetPDTag reloads the
 * box from CD. Set writes the box back to CD and closes with OK.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Fdt.DeviceTypes;

namespace Fdt.NI.Windows.Forms
{
	/// <summary>
	/// Sets the PD tag or the address a configured device (a DTM linked to a channel) holds in
	/// its parameters; rbtnSetPDTag chooses which.
	/// </summary>
	[ComVisible(false)]
	public class frmCDSetAddressTag : Form
	{
		private ConfiguredDTM m_CD;
		private FdtTypeManager m_FdtTypeManager;

		/// <summary>
		/// Public so the caller can switch the mode before showing the form; setting it fires the
		/// handler that refreshes the text.
		/// </summary>
		public RadioButton rbtnSetPDTag;
		private RadioButton rbtnSetAddress;
		private TextBox txValue;
		private Button btnSet;
		private Button btnCancel;

		public frmCDSetAddressTag()
		{
			rbtnSetPDTag = new RadioButton();
			rbtnSetPDTag.Text = "PD Tag";
			rbtnSetPDTag.Location = new Point(12, 12);
			rbtnSetPDTag.CheckedChanged += new EventHandler(rbtnSetPDTag_CheckedChanged);

			rbtnSetAddress = new RadioButton();
			rbtnSetAddress.Text = "Address";
			rbtnSetAddress.Location = new Point(130, 12);
			rbtnSetAddress.Checked = true;

			txValue = new TextBox();
			txValue.Location = new Point(12, 42);
			txValue.Size = new Size(260, 20);

			btnSet = new Button();
			btnSet.Text = "Set";
			btnSet.Location = new Point(116, 75);
			btnSet.Click += new EventHandler(btnSet_Click);

			btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(197, 75);

			Text = "Configured Device";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(284, 110);
			AcceptButton = btnSet;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { rbtnSetPDTag, rbtnSetAddress, txValue, btnSet, btnCancel });
		}

		/// <summary>
		/// Set CD before showing the form; the setter fills the text box at once, and Set writes
		/// into this object.
		/// </summary>
		public ConfiguredDTM CD
		{
			get { return m_CD; }
			set
			{
				m_CD = value;
				ShowValue();
			}
		}

		public FdtTypeManager FdtTypeManager
		{
			get { return m_FdtTypeManager; }
			set { m_FdtTypeManager = value; }
		}

		private void rbtnSetPDTag_CheckedChanged(object sender, EventArgs e)
		{
			// Keeps the two buttons opposite, whether the change came from a click or from code.
			rbtnSetAddress.Checked = !rbtnSetPDTag.Checked;
			ShowValue();
		}

		private void ShowValue()
		{
			// Without a CD the text box keeps whatever it held.
			if (m_CD == null)
				return;
			txValue.Text = rbtnSetPDTag.Checked ? m_CD.Tag : m_CD.Adress;
		}

		private void btnSet_Click(object sender, EventArgs e)
		{
			if (rbtnSetPDTag.Checked)
			{
				m_CD.Tag = txValue.Text;
			}
			else
			{
				byte address;
				// Only whole numbers from 0 to 255 pass: "255" is accepted, while "256" or "-1"
				// shows the message and the form stays open.
				if (!byte.TryParse(txValue.Text, out address))
				{
					MessageBox.Show(this, "The address must be a number from 0 to 255.", Text);
					return;
				}
				// The text is stored as typed, not the parsed byte, so "007" is saved as "007".
				m_CD.Adress = txValue.Text;
			}
			// Setting DialogResult closes the modal form; the message path above returns before
			// this, which keeps the dialog open.
			DialogResult = DialogResult.OK;
		}
	}
}
