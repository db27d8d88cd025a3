/*
 * Shows one task in a window filled by a PropertyGrid. The caller sets the public m_Task field
 * before the form loads, and the Load handler then puts the task's id in the title and hands the
 * task to the grid.
 */
using System;
using System.Windows.Forms;

namespace CommonServices.Windows.Forms
{
	/// <summary>
	/// Window showing the properties of one task.
	/// </summary>
	public class frmTaskWatcher : Form
	{
		public Task m_Task;

		private PropertyGrid propGrid_Task;

		public frmTaskWatcher()
		{
			this.propGrid_Task = new PropertyGrid();
			this.SuspendLayout();
			this.propGrid_Task.Dock = DockStyle.Fill;
			this.propGrid_Task.Name = "propGrid_Task";
			this.ClientSize = new System.Drawing.Size(400, 480);
			this.Controls.Add(this.propGrid_Task);
			this.Name = "frmTaskWatcher";
			this.Text = "Task Watcher";
			this.Load += new EventHandler(this.frmTaskWatcher_Load);
			this.ResumeLayout(false);
		}

		private void frmTaskWatcher_Load(object sender, EventArgs e)
		{
			// With no task, the title stays "Task Watcher" and the grid shows nothing.
			if (m_Task != null)
			{
				this.Text = "Task " + m_Task.TaskId;
			}
			propGrid_Task.SelectedObject = m_Task;
		}
	}
}
