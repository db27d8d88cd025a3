/*
 * Builds a fixed dialog that offers four exclusive choices for a channel whose interface board is
 * missing, with the channel details shown in labels. Every control the caller needs is public. The
 * caller fills lbChannelTag, lbPort, lbChannelInfo and cbTargetChannels before showing the form,
 * then reads the checked radio button and the selected target afterwards.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Fdt.NI.Windows.Forms
{
	/// <summary>
	/// Asked when a stored channel finds no interface board: keep the channel, move its devices to
	/// another channel, delete them, or give the channel another port.
	/// </summary>
	[ComVisible(false)]
	public class frmChannelExceptionOptions : Form
	{
		public Label lbChannelTag;
		public Label lbPort;
		public Label lbChannelInfo;
		public RadioButton rbtnPreserve;
		public RadioButton rbtnMove;
		public RadioButton rbtnDelete;
		public RadioButton rbtnChangePort;
		public ComboBox cbTargetChannels;
		private Button btnOK;

		public frmChannelExceptionOptions()
		{
			lbChannelTag = new Label();
			lbChannelTag.Location = new Point(12, 12);
			lbChannelTag.Size = new Size(360, 18);

			lbPort = new Label();
			lbPort.Location = new Point(12, 32);
			lbPort.Size = new Size(360, 18);

			lbChannelInfo = new Label();
			// {0} is a format placeholder for the device count; nothing in this form fills it.
			lbChannelInfo.Text = "The interface of this channel was not found. {0} configured device(s) are linked to it.";
			lbChannelInfo.Location = new Point(12, 52);
			lbChannelInfo.Size = new Size(360, 32);

			rbtnPreserve = new RadioButton();
			rbtnPreserve.Text = "Keep the channel without interface";
			rbtnPreserve.Location = new Point(12, 90);
			rbtnPreserve.Size = new Size(360, 20);
			// Keeping the channel is the default when the user just presses OK.
			rbtnPreserve.Checked = true;

			rbtnMove = new RadioButton();
			rbtnMove.Text = "Move the devices to channel:";
			rbtnMove.Location = new Point(12, 114);
			rbtnMove.Size = new Size(180, 20);

			// Starts empty; DropDownList lets the user pick only an item the caller added.
			cbTargetChannels = new ComboBox();
			cbTargetChannels.DropDownStyle = ComboBoxStyle.DropDownList;
			cbTargetChannels.Location = new Point(196, 113);
			cbTargetChannels.Size = new Size(176, 21);

			rbtnDelete = new RadioButton();
			rbtnDelete.Text = "Delete the devices and the channel";
			rbtnDelete.Location = new Point(12, 138);
			rbtnDelete.Size = new Size(360, 20);

			rbtnChangePort = new RadioButton();
			rbtnChangePort.Text = "Change the port of the channel";
			rbtnChangePort.Location = new Point(12, 162);
			rbtnChangePort.Size = new Size(360, 20);

			btnOK = new Button();
			btnOK.Text = "OK";
			// OK is the only button and closes the form with DialogResult.OK; closing by the title
			// bar yields Cancel.
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new Point(297, 192);

			Text = "Channel interface not found";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(384, 227);
			AcceptButton = btnOK;
			Controls.AddRange(new Control[] { lbChannelTag, lbPort, lbChannelInfo, rbtnPreserve, rbtnMove, cbTargetChannels, rbtnDelete, rbtnChangePort, btnOK });
		}
	}
}
