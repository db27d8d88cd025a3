/*
 * Shows a fixed dialog saying no licence was found and the DTM runs in demonstration mode, closed
 * by its single OK button.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Fdt.NI.Windows.Forms
{
	/// <summary>
	/// Tells the user that the DTM runs without a licence, in demonstration mode.
	/// </summary>
	[ComVisible(false)]
	public class frmDemoWarning : Form
	{
		private Label lbWarning;
		private Button btnOK;

		public frmDemoWarning()
		{
			lbWarning = new Label();
			lbWarning.Text = "No licence was found for this DTM. It runs in demonstration mode.";
			lbWarning.Location = new Point(12, 12);
			lbWarning.Size = new Size(300, 40);

			btnOK = new Button();
			btnOK.Text = "OK";
			// Pressing OK or Enter closes the form with DialogResult.OK.
			btnOK.DialogResult = DialogResult.OK;
			btnOK.Location = new Point(237, 60);

			Text = "Demo";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(324, 95);
			AcceptButton = btnOK;
			Controls.Add(lbWarning);
			Controls.Add(btnOK);
		}
	}
}
