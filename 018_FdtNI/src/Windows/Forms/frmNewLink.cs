/*
 * Edits one LinkListViewItem of the board screen. Assigning LinkItem loads its alias, file or
 * address, and instance flag into the controls. The browse button can replace the path with a
 * chosen file, and OK writes the three values back and closes with OK. Cancel leaves the item
 * untouched.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Fdt.NI.Windows.Forms
{
	/// <summary>
	/// Edits a link of the board screen: its alias, the file or address it opens, and whether it
	/// belongs to this device instance.
	/// </summary>
	[ComVisible(false)]
	public class frmNewLink : Form
	{
		/// <summary>
		/// Must be set before OK, because btnOK_Click writes into it without a check.
		/// </summary>
		private LinkListViewItem m_LinkItem;

		private Label lbAlias;
		private TextBox txAlias;
		private Label lbFileName;
		private TextBox txFileName;
		private Button btnBrowse;
		private CheckBox chbDeviceInstance;
		private Button btnOK;
		private Button btnCancel;

		public frmNewLink()
		{
			lbAlias = new Label();
			lbAlias.Text = "Alias:";
			lbAlias.Location = new Point(12, 15);
			lbAlias.Size = new Size(70, 18);

			txAlias = new TextBox();
			txAlias.Location = new Point(86, 12);
			txAlias.Size = new Size(286, 20);

			lbFileName = new Label();
			lbFileName.Text = "File / URL:";
			lbFileName.Location = new Point(12, 43);
			lbFileName.Size = new Size(70, 18);

			txFileName = new TextBox();
			txFileName.Location = new Point(86, 40);
			txFileName.Size = new Size(250, 20);

			btnBrowse = new Button();
			btnBrowse.Text = "...";
			btnBrowse.Location = new Point(342, 39);
			btnBrowse.Size = new Size(30, 22);
			btnBrowse.Click += new EventHandler(btnBrowse_Click);

			chbDeviceInstance = new CheckBox();
			chbDeviceInstance.Text = "Only for this device instance";
			chbDeviceInstance.Location = new Point(86, 66);
			chbDeviceInstance.Size = new Size(286, 20);

			btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.Location = new Point(216, 95);
			btnOK.Click += new EventHandler(btnOK_Click);

			btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(297, 95);

			Text = "Link";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(384, 130);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { lbAlias, txAlias, lbFileName, txFileName, btnBrowse, chbDeviceInstance, btnOK, btnCancel });
		}

		public LinkListViewItem LinkItem
		{
			get { return m_LinkItem; }
			// Reads from value, so assigning null throws.
			set
			{
				m_LinkItem = value;
				txAlias.Text = value.Alias;
				txFileName.Text = value.FileName;
				chbDeviceInstance.Checked = value.DeviceInstance;
			}
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				// The file dialog starts from the current text; cancelling it keeps the text as it
				// was.
				dlg.FileName = txFileName.Text;
				if (dlg.ShowDialog(this) == DialogResult.OK)
					txFileName.Text = dlg.FileName;
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The text is stored as typed, with no check that the file or address exists.
			m_LinkItem.Alias = txAlias.Text;
			m_LinkItem.FileName = txFileName.Text;
			m_LinkItem.DeviceInstance = chbDeviceInstance.Checked;
			// Keeps the list view caption in step with the alias.
			m_LinkItem.Text = txAlias.Text;
			DialogResult = DialogResult.OK;
		}
	}
}
