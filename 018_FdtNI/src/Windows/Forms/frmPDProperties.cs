/*
 * Shows a PD in a property grid and opens frmPDSetAddressTag to change its address or tag. The PD
 * and TypeManager given to this form are passed on to that dialog. The grid is refreshed after the
 * dialog closes, so changes it made to the same object show up.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Fdt.NI.BoardUtils;

namespace Fdt.NI.Windows.Forms
{
	/// <summary>
	/// Shows a physical device's properties; its buttons open the dialog that sets the device's
	/// address or PD tag.
	/// </summary>
	[ComVisible(false)]
	public class frmPDProperties : Form
	{
		/// <summary>
		/// Assigning PD also selects it into the grid.
		/// </summary>
		private PhysicalDevice m_PD;
		private FdtTypeManager m_TypeManager;

		private PropertyGrid propertyGrid;
		public Button btnChangeAddress;
		public Button btnChangePDTag;
		private Button btnClose;

		public frmPDProperties()
		{
			propertyGrid = new PropertyGrid();
			propertyGrid.Location = new Point(12, 12);
			propertyGrid.Size = new Size(360, 300);
			// The toolbar is hidden, so only the property list shows.
			propertyGrid.ToolbarVisible = false;

			btnChangeAddress = new Button();
			btnChangeAddress.Text = "Change Address...";
			btnChangeAddress.Location = new Point(12, 322);
			btnChangeAddress.Size = new Size(115, 23);
			btnChangeAddress.Click += new EventHandler(btnChangeAddress_Click);

			btnChangePDTag = new Button();
			btnChangePDTag.Text = "Change PD Tag...";
			btnChangePDTag.Location = new Point(133, 322);
			btnChangePDTag.Size = new Size(115, 23);
			btnChangePDTag.Click += new EventHandler(btnChangePDTag_Click);

			btnClose = new Button();
			btnClose.Text = "Close";
			btnClose.DialogResult = DialogResult.Cancel;
			btnClose.Location = new Point(297, 322);

			Text = "Physical Device Properties";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(384, 357);
			CancelButton = btnClose;
			Controls.AddRange(new Control[] { propertyGrid, btnChangeAddress, btnChangePDTag, btnClose });
		}

		public PhysicalDevice PD
		{
			get { return m_PD; }
			set
			{
				m_PD = value;
				propertyGrid.SelectedObject = value;
			}
		}

		public FdtTypeManager TypeManager
		{
			get { return m_TypeManager; }
			set { m_TypeManager = value; }
		}

		private void btnChangeAddress_Click(object sender, EventArgs e)
		{
			ShowSetAddressTag(false);
		}

		private void btnChangePDTag_Click(object sender, EventArgs e)
		{
			ShowSetAddressTag(true);
		}

		/// <summary>
		/// setTag false opens the dialog for the address, true for the tag.
		/// </summary>
		private void ShowSetAddressTag(bool setTag)
		{
			frmPDSetAddressTag frm = new frmPDSetAddressTag();
			frm.PD = m_PD;
			frm.TypeManager = m_TypeManager;
			// As in the board screen: checked then cleared leaves the dialog in address mode.
			frm.rbtnSetPDTag.Checked = true;
			frm.rbtnSetPDTag.Checked = setTag;
			// The dialog is modal, so the code below runs only after it closes, however it was
			// closed.
			frm.ShowDialog(this);
			frm.Dispose();
			// Re-reads the properties of the same PD.
			propertyGrid.Refresh();
		}
	}
}
