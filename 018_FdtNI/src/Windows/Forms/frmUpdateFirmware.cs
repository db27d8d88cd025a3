/*
 * Downloads domain files into one or more devices and can keep the domain list with a PD. Load
 * takes the caller's domain list or, if that is empty, the PD's own Domains, and lists the
 * caller's ActualDevices with only PD checked. File picks a file for the selected domain, and
 * Download sends every domain that has a file to every checked device, showing each result in the
 * Status column. Save stamps the domains with PD's DeviceID and stores them on PD.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Fdt.NI.BoardUtils;
using NIFBUS;

namespace Fdt.NI.Windows.Forms
{
	/// <summary>
	/// Downloads firmware domain files into a device and the devices of the same type: each
	/// download domain of the device gets a file, Download writes the files into the checked
	/// devices, Save keeps the domain list (with its files) with the board.
	/// </summary>
	[ComVisible(false)]
	public class frmUpdateFirmware : Form
	{
		/// <summary>
		/// Must be set before Load, because its Domains and DeviceID are read there and on Save.
		/// </summary>
		public PhysicalDevice PD;
		public FdtTypeManager FdtTypeManager;
		public List<DownloadDomainInfo> PersistDownDomInfoCollection;
		public List<PhysicalDevice> ActualDevices;
		/// <summary>
		/// Only Save sets this; it stays false when the form closes without saving.
		/// </summary>
		public bool PersistedDomains;

		private ListView lvDomains;
		private ListView lvDevices;
		private Button btnFile;
		private Button btnDownload;
		private Button btnSave;
		private Button btnClose;

		public frmUpdateFirmware()
		{
			lvDomains = new ListView();
			lvDomains.View = View.Details;
			lvDomains.FullRowSelect = true;
			lvDomains.MultiSelect = false;
			lvDomains.Columns.Add("Domain", 120);
			lvDomains.Columns.Add("File", 250);
			lvDomains.Columns.Add("Status", 100);
			lvDomains.Location = new Point(12, 12);
			lvDomains.Size = new Size(490, 140);

			btnFile = new Button();
			btnFile.Text = "File...";
			btnFile.Location = new Point(12, 158);
			btnFile.Click += new EventHandler(btnFile_Click);

			lvDevices = new ListView();
			lvDevices.View = View.Details;
			lvDevices.CheckBoxes = true;
			lvDevices.FullRowSelect = true;
			lvDevices.Columns.Add("Device ID", 250);
			lvDevices.Columns.Add("PD Tag", 220);
			lvDevices.Location = new Point(12, 190);
			lvDevices.Size = new Size(490, 140);

			btnDownload = new Button();
			btnDownload.Text = "Download";
			btnDownload.Location = new Point(265, 340);
			btnDownload.Click += new EventHandler(btnDownload_Click);

			btnSave = new Button();
			btnSave.Text = "Save";
			btnSave.Location = new Point(346, 340);
			btnSave.Click += new EventHandler(btnSave_Click);

			btnClose = new Button();
			btnClose.Text = "Close";
			btnClose.DialogResult = DialogResult.Cancel;
			btnClose.Location = new Point(427, 340);

			Text = "Update Firmware";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(514, 375);
			CancelButton = btnClose;
			Controls.AddRange(new Control[] { lvDomains, btnFile, lvDevices, btnDownload, btnSave, btnClose });

			Load += new EventHandler(frmUpdateFirmware_Load);
		}

		private void frmUpdateFirmware_Load(object sender, EventArgs e)
		{
			if (PersistDownDomInfoCollection == null || PersistDownDomInfoCollection.Count == 0)
				PersistDownDomInfoCollection = PD.Domains != null ? PD.Domains : new List<DownloadDomainInfo>();

			foreach (DownloadDomainInfo domain in PersistDownDomInfoCollection)
			{
				ListViewItem item = new ListViewItem(new string[] { domain.DomainName, domain.FileName, domain.Status });
				// Each row holds the domain object itself, so file and status changes go into the
				// objects of that list.
				item.Tag = domain;
				lvDomains.Items.Add(item);
			}

			if (ActualDevices == null)
				return;
			foreach (PhysicalDevice pd in ActualDevices)
			{
				ListViewItem item = new ListViewItem(new string[] { pd.DeviceID, pd.PDTag });
				item.Tag = pd;
				// Only the device the form was opened for starts checked.
				item.Checked = pd == PD;
				lvDevices.Items.Add(item);
			}
		}

		private void btnFile_Click(object sender, EventArgs e)
		{
			// Does nothing until a domain row is selected.
			if (lvDomains.SelectedItems.Count == 0)
				return;
			ListViewItem item = lvDomains.SelectedItems[0];
			DownloadDomainInfo domain = (DownloadDomainInfo)item.Tag;
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.FileName = domain.FileName;
				if (dlg.ShowDialog(this) != DialogResult.OK)
					return;
				domain.FileName = dlg.FileName;
				// Updates both the domain object and the File column; cancelling the file dialog
				// keeps both as they were.
				item.SubItems[1].Text = dlg.FileName;
			}
		}

		private void btnDownload_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;
			try
			{
				// Devices form the outer loop and domains the inner one; with two checked devices,
				// the Status column shows the second device's result, because one
				// DownloadDomainInfo holds one status.
				foreach (ListViewItem deviceItem in lvDevices.CheckedItems)
				{
					PhysicalDevice pd = (PhysicalDevice)deviceItem.Tag;
					foreach (ListViewItem domainItem in lvDomains.Items)
					{
						DownloadDomainInfo domain = (DownloadDomainInfo)domainItem.Tag;
						// Domains without a file are skipped and keep their old status.
						if (domain.FileName == null || domain.FileName.Length == 0)
							continue;
						domain.Status = Download(pd, domain);
						domainItem.SubItems[2].Text = domain.Status;
					}
				}
			}
			finally
			{
				// Restores the cursor even if a download throws.
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Opens the device and its first function VFD (the one not named like the device, which is
		/// the management VFD), downloads the domain's file into it and closes both again.
		/// </summary>
		private string Download(PhysicalDevice pd, DownloadDomainInfo domain)
		{
			InterfaceDevice boardInterface = (InterfaceDevice)pd.Parent;
			NIBoardServices boardManager = boardInterface.NIBoardManager;
			// Zero marks a descriptor that was not opened; the finally block closes only non-zero
			// ones.
			uint pdDesc = 0;
			uint vfdDesc = 0;
			try
			{
				// Opens the device on the interface's link by its DeviceID; a non-zero code is
				// returned as the status text.
				int nifError = boardManager.nifOpenPhysicalDevice(boardInterface.CommunicationLinkId, 1, pd.DeviceID, out pdDesc);
				if (nifError != 0)
					return string.Format("Open device error {0}", nifError);

				foreach (VFDevice vfd in pd.VFDevices)
				{
					// Opens the first VFD whose tag differs from the PD tag, and the loop stops
					// there whether or not that open succeeded.
					if (vfd.vfdTag != pd.PDTag)
					{
						nifError = boardManager.nifOpenVfd(pdDesc, vfd.vfdTag, out vfdDesc);
						break;
					}
				}
				// vfdDesc stays zero when the open failed or no such VFD exists; in the second
				// case nifError is still 0, so the status reads "Open VFD error 0".
				if (vfdDesc == 0)
					return string.Format("Open VFD error {0}", nifError);

				// DomainIndex is narrowed to ushort for the call.
				nifError = boardManager.nifDownloadDomain(vfdDesc, (ushort)domain.DomainIndex, domain.FileName);
				return nifError == 0 ? "Downloaded" : string.Format("Download error {0}", nifError);
			}
			catch (Exception ex)
			{
				// An exception becomes the status text instead of stopping the other downloads.
				return ex.Message;
			}
			finally
			{
				// The VFD is closed before the device it was opened on.
				if (vfdDesc != 0)
					boardManager.nifClose(vfdDesc);
				if (pdDesc != 0)
					boardManager.nifClose(pdDesc);
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// Every domain is stamped with PD's DeviceID before the list is stored on PD.
			foreach (DownloadDomainInfo domain in PersistDownDomInfoCollection)
				domain.PhysDevID = PD.DeviceID;
			PD.Domains = PersistDownDomInfoCollection;
			PersistedDomains = true;
		}
	}
}
