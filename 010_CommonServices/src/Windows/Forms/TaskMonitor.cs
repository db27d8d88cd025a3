using System;
using System.Collections;
using CommonServices.Enterprise.Data;

namespace CommonServices.Windows.Forms
{
	/// <summary>
	/// Collects a TaskRook for every task created after the monitor, for the task monitor list.
	/// </summary>
	public class TaskMonitor
	{
		private readonly DataComponentContainer m_Tasks = new DataComponentContainer(typeof(TaskRook));

		public TaskMonitor()
		{
			Task.TaskBorn += new Task.TaskLifeEventHandler(Task_TaskBorn);
		}

		public DataComponentContainer Tasks
		{
			get { return m_Tasks; }
		}

		private void Task_TaskBorn(Task.TaskLifeEventArgs e)
		{
			((IList)m_Tasks).Add(new TaskRook(e.Task));
		}
	}
}
