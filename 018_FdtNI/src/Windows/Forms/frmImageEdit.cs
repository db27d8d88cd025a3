/*
 * Edits one ImageListViewItem of the board screen through a working copy. Assigning ImageItem
 * copies its alias, description, instance flag, picture and file name into the controls and two
 * fields. Load replaces the picture and file name in the copy only, and OK writes everything back
 * to the item. Cancel closes without touching the item.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Fdt.NI.Windows.Forms
{
	/// <summary>
	/// Edits an image of the board screen: alias, description, the picture loaded from a file,
	/// and whether it belongs to this device instance.
	/// </summary>
	[ComVisible(false)]
	public class frmImageEdit : Form
	{
		/// <summary>
		/// Must be assigned before OK is pressed, since btnOK_Click writes straight into it.
		/// </summary>
		private ImageListViewItem m_ImageItem;
		/// <summary>
		/// Working copies of the picture and its file; they reach the item only on OK.
		/// </summary>
		private Image m_Image;
		private string m_FileName;

		private Label lbAlias;
		private TextBox txAlias;
		private Label lbDescription;
		private TextBox txDescription;
		private PictureBox pictureBox;
		private Button btnLoad;
		private CheckBox chbDeviceInstance;
		private Button btnOK;
		private Button btnCancel;

		public frmImageEdit()
		{
			lbAlias = new Label();
			lbAlias.Text = "Alias:";
			lbAlias.Location = new Point(12, 15);
			lbAlias.Size = new Size(80, 18);

			txAlias = new TextBox();
			txAlias.Location = new Point(96, 12);
			txAlias.Size = new Size(276, 20);

			lbDescription = new Label();
			lbDescription.Text = "Description:";
			lbDescription.Location = new Point(12, 43);
			lbDescription.Size = new Size(80, 18);

			txDescription = new TextBox();
			txDescription.Multiline = true;
			txDescription.Location = new Point(96, 40);
			txDescription.Size = new Size(276, 50);

			pictureBox = new PictureBox();
			pictureBox.BorderStyle = BorderStyle.FixedSingle;
			pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
			pictureBox.Location = new Point(96, 96);
			pictureBox.Size = new Size(200, 150);

			btnLoad = new Button();
			btnLoad.Text = "Load...";
			btnLoad.Location = new Point(302, 96);
			btnLoad.Size = new Size(70, 23);
			btnLoad.Click += new EventHandler(btnLoad_Click);

			chbDeviceInstance = new CheckBox();
			chbDeviceInstance.Text = "Only for this device instance";
			chbDeviceInstance.Location = new Point(96, 252);
			chbDeviceInstance.Size = new Size(276, 20);

			btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.Location = new Point(216, 280);
			btnOK.Click += new EventHandler(btnOK_Click);

			btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(297, 280);

			Text = "Image";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(384, 315);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { lbAlias, txAlias, lbDescription, txDescription, pictureBox, btnLoad, chbDeviceInstance, btnOK, btnCancel });
		}

		public ImageListViewItem ImageItem
		{
			get { return m_ImageItem; }
			set
			{
				m_ImageItem = value;
				// The setter reads from value, so assigning a null item throws here.
				txAlias.Text = value.Alias;
				txDescription.Text = value.Description;
				chbDeviceInstance.Checked = value.DeviceInstance;
				m_Image = value.Image;
				m_FileName = value.FileName;
				pictureBox.Image = m_Image;
			}
		}

		private void btnLoad_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				// Lists common image types first, with an all-files choice.
				dlg.Filter = "Images|*.bmp;*.gif;*.jpg;*.jpeg;*.png|All files|*.*";
				// Cancelling the file dialog leaves the picture and file name unchanged.
				if (dlg.ShowDialog(this) != DialogResult.OK)
					return;
				try
				{
					// m_FileName is only updated after the file has loaded, so a failed load keeps
					// both the old picture and the old file name.
					m_Image = Image.FromFile(dlg.FileName);
					m_FileName = dlg.FileName;
					pictureBox.Image = m_Image;
				}
				catch (Exception ex)
				{
					// Any load error, such as an unreadable or non-image file, is shown and the
					// dialog stays open.
					MessageBox.Show(this, ex.Message, Text);
				}
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			m_ImageItem.Alias = txAlias.Text;
			m_ImageItem.Description = txDescription.Text;
			m_ImageItem.DeviceInstance = chbDeviceInstance.Checked;
			m_ImageItem.Image = m_Image;
			m_ImageItem.FileName = m_FileName;
			// Text is what the list view shows, so the row caption follows the new alias.
			m_ImageItem.Text = txAlias.Text;
			DialogResult = DialogResult.OK;
		}
	}
}
