/*
 * Lets the user name a channel and pick its interface board from the boards the board DTM's
 * controller reports. Load lists the boards and, for an existing channel, selects its board and
 * locks its tag. OK maps the selected index back to a board, creates the channel when none was
 * given, assigns the board inside an edit session and closes with OK. dtm must be set before the
 * form loads.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Fdt.NI.BoardUtils;
using Fdt.NI.Communication;
using Fdt.Xml.DTMInformationSchema;
using FDTDataTypesSchema = Fdt.Xml.FDTDataTypesSchema;

namespace Fdt.NI.Windows.Forms
{
	/// <summary>
	/// Edits a channel's tag and the interface board (port) it runs on. Without a channel, OK
	/// creates a new one on the board DTM's task pool and bus categories.
	/// </summary>
	[ComVisible(false)]
	public class frmChannelProperties : Form
	{
		/// <summary>
		/// Must be set before showing; both the board list and a new channel's settings come from
		/// it.
		/// </summary>
		public CommunicationBoard dtm;
		private NIChannel m_Channel;

		private Label lbTag;
		private TextBox txChannelTag;
		private Label lbInterface;
		private ComboBox cbInterfaces;
		private Button btnOK;
		private Button btnCancel;

		public frmChannelProperties()
		{
			lbTag = new Label();
			lbTag.Text = "Channel tag:";
			lbTag.Location = new Point(12, 15);
			lbTag.Size = new Size(90, 18);

			txChannelTag = new TextBox();
			txChannelTag.Location = new Point(106, 12);
			txChannelTag.Size = new Size(220, 20);

			lbInterface = new Label();
			lbInterface.Text = "Interface:";
			lbInterface.Location = new Point(12, 43);
			lbInterface.Size = new Size(90, 18);

			cbInterfaces = new ComboBox();
			cbInterfaces.DropDownStyle = ComboBoxStyle.DropDownList;
			cbInterfaces.Location = new Point(106, 40);
			cbInterfaces.Size = new Size(220, 21);

			btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.Location = new Point(170, 75);
			btnOK.Click += new EventHandler(btnOK_Click);

			btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(251, 75);

			Text = "Channel Properties";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(338, 110);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { lbTag, txChannelTag, lbInterface, cbInterfaces, btnOK, btnCancel });

			Load += new EventHandler(frmChannelProperties_Load);
		}

		/// <summary>
		/// Null means OK creates a channel; after OK the caller reads the new or edited channel
		/// here.
		/// </summary>
		public NIChannel Channel
		{
			get { return m_Channel; }
			set { m_Channel = value; }
		}

		private NIBoardController BoardController
		{
			// Casts the communication manager's client side, so this only works when that side is
			// an NIBoardController.
			get { return (NIBoardController)dtm.CommunicationManager.ClientSide; }
		}

		private void frmChannelProperties_Load(object sender, EventArgs e)
		{
			foreach (InterfaceDevice boardInterface in BoardController.BoardChannels)
			{
				// Items are added in BoardChannels order, which btnOK_Click relies on to map the
				// index back.
				cbInterfaces.Items.Add(boardInterface.interfaceName);
				if (m_Channel != null && m_Channel.BoardInterface == boardInterface)
					cbInterfaces.SelectedIndex = cbInterfaces.Items.Count - 1;
			}

			if (m_Channel != null)
			{
				txChannelTag.Text = m_Channel.Name;
				// An existing channel's name cannot be changed here, only its interface.
				txChannelTag.ReadOnly = true;
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Both an interface and a non-empty tag are required; otherwise the message shows and
			// the form stays open.
			if (cbInterfaces.SelectedIndex < 0 || txChannelTag.Text.Length == 0)
			{
				MessageBox.Show(this, "Enter a channel tag and select an interface.", Text);
				return;
			}

			// Uses the same position as in Load: index 2 in the combo box is the third entry of
			// BoardChannels.
			InterfaceDevice boardInterface = (InterfaceDevice)((System.Collections.IList)BoardController.BoardChannels)[cbInterfaces.SelectedIndex];

			if (m_Channel == null)
			{
				// Takes the bus categories for the new channel from the first device type of the
				// first DtmDeviceTypes entry.
				DtmDeviceTypes deviceTypes = (DtmDeviceTypes)dtm.DtmInfo.DtmInfo.DtmDeviceTypes[0];
				FDTDataTypesSchema.DtmDeviceType deviceType = (FDTDataTypesSchema.DtmDeviceType)deviceTypes.DtmDeviceType[0];
				m_Channel = new NIChannel(txChannelTag.Text, deviceType.BusCategories, dtm.TaskPool);
			}

			// Opens an edit session only when none is running, and then closes it; if the caller
			// already called BeginEdit, EndEdit is left to the caller.
			bool editing = m_Channel.IsEditing;
			if (!editing)
				m_Channel.BeginEdit();
			m_Channel.BoardInterface = boardInterface;
			if (!editing)
				m_Channel.EndEdit();

			DialogResult = DialogResult.OK;
		}
	}
}
