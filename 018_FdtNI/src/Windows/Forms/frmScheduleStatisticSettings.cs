/*
 * Fills in and applies the settings of one PDRequestStatistic for a channel. The caller sets
 * m_GUIOwner, m_Channel and, to edit an existing statistic, requestStatistic. Load copies the
 * statistic into the controls and lists the channel's actual devices, each checked if it is
 * already counted. OK writes the name, start, duration and device choice back, creating the
 * statistic when none was given, and the caller reads requestStatistic afterwards.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Fdt.NI.BoardUtils;
using Fdt.NI.Communication;

namespace Fdt.NI.Windows.Forms
{
	/// <summary>
	/// Schedules a request statistic on a channel: its name, when it starts, how long it runs and
	/// the devices whose requests it counts. Without a statistic, OK creates one.
	/// </summary>
	[ComVisible(false)]
	public class frmScheduleStatisticSettings : Form
	{
		public CommunicationBoard m_GUIOwner;
		public NIChannel m_Channel;
		/// <summary>
		/// Null means a new statistic is created on OK; the caller reads the result here.
		/// </summary>
		public PDRequestStatistic requestStatistic;

		/// <summary>
		/// Lists the channel's devices; each row's Tag holds its PhysicalDevice, and a check mark
		/// means that device's requests are counted.
		/// </summary>
		public ListView listViewGrid_ActualDevices;
		private Label lbName;
		private TextBox txName;
		private Label lbStart;
		private DateTimePicker dtpStart;
		private Label lbDuration;
		private NumericUpDown nUDDuration;
		private Button btnOK;
		private Button btnCancel;

		public frmScheduleStatisticSettings()
		{
			lbName = new Label();
			lbName.Text = "Name:";
			lbName.Location = new Point(12, 15);
			lbName.Size = new Size(110, 18);

			txName = new TextBox();
			txName.Location = new Point(126, 12);
			txName.Size = new Size(246, 20);

			lbStart = new Label();
			lbStart.Text = "Start:";
			lbStart.Location = new Point(12, 43);
			lbStart.Size = new Size(110, 18);

			dtpStart = new DateTimePicker();
			dtpStart.Format = DateTimePickerFormat.Custom;
			dtpStart.CustomFormat = "yyyy-MM-dd HH:mm:ss";
			dtpStart.Location = new Point(126, 40);
			dtpStart.Size = new Size(246, 20);

			lbDuration = new Label();
			lbDuration.Text = "Duration (minutes):";
			lbDuration.Location = new Point(12, 71);
			lbDuration.Size = new Size(110, 18);

			nUDDuration = new NumericUpDown();
			// Durations run from 1 to 100000 minutes, with 60 as the default.
			nUDDuration.Minimum = 1;
			nUDDuration.Maximum = 100000;
			nUDDuration.Value = 60;
			nUDDuration.Location = new Point(126, 68);
			nUDDuration.Size = new Size(100, 20);

			listViewGrid_ActualDevices = new ListView();
			listViewGrid_ActualDevices.View = View.Details;
			listViewGrid_ActualDevices.CheckBoxes = true;
			listViewGrid_ActualDevices.FullRowSelect = true;
			listViewGrid_ActualDevices.Columns.Add("Device ID", 220);
			listViewGrid_ActualDevices.Columns.Add("PD Tag", 130);
			listViewGrid_ActualDevices.Location = new Point(12, 98);
			listViewGrid_ActualDevices.Size = new Size(360, 180);

			btnOK = new Button();
			btnOK.Text = "OK";
			btnOK.Location = new Point(216, 288);
			btnOK.Click += new EventHandler(btnOK_Click);

			btnCancel = new Button();
			btnCancel.Text = "Cancel";
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new Point(297, 288);

			Text = "Schedule Statistic";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ClientSize = new Size(384, 323);
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Controls.AddRange(new Control[] { lbName, txName, lbStart, dtpStart, lbDuration, nUDDuration, listViewGrid_ActualDevices, btnOK, btnCancel });

			Load += new EventHandler(frmScheduleStatisticSettings_Load);
		}

		private void frmScheduleStatisticSettings_Load(object sender, EventArgs e)
		{
			if (requestStatistic != null)
			{
				txName.Text = requestStatistic.Name;
				// A start before the picker's MinDate, such as an unset DateTime.MinValue, is
				// replaced by now, because the picker rejects a value below MinDate.
				dtpStart.Value = requestStatistic.NextRunDateTime < dtpStart.MinDate ? DateTime.Now : requestStatistic.NextRunDateTime;
				// Clamps the duration into the spinner range: 0 minutes shows as 1, 200000 as
				// 100000, and 90 stays 90.
				nUDDuration.Value = Math.Max(nUDDuration.Minimum, Math.Min(nUDDuration.Maximum, (decimal)requestStatistic.Duration.TotalMinutes));
			}
			else
			{
				dtpStart.Value = DateTime.Now;
			}

			// Without a channel or its interface the device list stays empty, and OK then leaves
			// the statistic's device list alone.
			if (m_Channel == null || m_Channel.BoardInterface == null)
				return;

			foreach (PhysicalDevice pd in m_Channel.ActualDevices)
			{
				ListViewItem item = new ListViewItem(new string[] { pd.DeviceID, pd.PDTag });
				item.Tag = pd;
				// Devices are matched by DeviceID, so a row starts checked when its ID is already
				// in PDList.
				item.Checked = requestStatistic != null && requestStatistic.PDList.Contains(pd.DeviceID);
				listViewGrid_ActualDevices.Items.Add(item);
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The name is the only required field; without it the message shows and the form stays
			// open.
			if (txName.Text.Length == 0)
			{
				MessageBox.Show(this, "Enter a name for the statistic.", Text);
				return;
			}

			if (requestStatistic == null)
				requestStatistic = new PDRequestStatistic();

			requestStatistic.Name = txName.Text;
			requestStatistic.NextRunDateTime = dtpStart.Value;
			// The spinner value is in minutes, so 90 gives a duration of 1 hour 30 minutes.
			requestStatistic.Duration = TimeSpan.FromMinutes((double)nUDDuration.Value);

			foreach (ListViewItem item in listViewGrid_ActualDevices.Items)
			{
				PhysicalDevice pd = (PhysicalDevice)item.Tag;
				// Only changed rows are applied: a checked device not yet counted is added, an
				// unchecked counted one is removed, and devices not listed here keep their state.
				bool counted = requestStatistic.PDList.Contains(pd.DeviceID);
				if (item.Checked && !counted)
					requestStatistic.AddPD(pd);
				else if (!item.Checked && counted)
					requestStatistic.RemovePD(pd);
			}

			DialogResult = DialogResult.OK;
		}
	}
}
