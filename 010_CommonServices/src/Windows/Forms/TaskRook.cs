using System;
using CommonServices.Enterprise.Data;

namespace CommonServices.Windows.Forms
{
	/// <summary>
	/// List entry of the task monitor: shows a task's values and reports a change each time the
	/// task starts or finishes.
	/// </summary>
	public class TaskRook : DataComponent
	{
		private class Entity : ICloneable
		{
			public object Clone()
			{
				return new Entity();
			}
		}

		private readonly Task m_Task;

		public TaskRook(Task task)
			: base(new Entity())
		{
			m_Task = task;
			m_Task.TaskStarting += new TaskEventHandler(Task_Changed);
			m_Task.TaskFinished += new TaskEventHandler(Task_Changed);
		}

		public Task Task
		{
			get { return m_Task; }
		}

		public string TaskId
		{
			get { return m_Task.TaskId; }
		}

		public TaskWorkStateEnum State
		{
			get { return m_Task.State; }
		}

		public TaskResponseStateEnum ResponseState
		{
			get { return m_Task.ResponseState; }
		}

		public Exception UnhandledException
		{
			get { return m_Task.UnhandledException; }
		}

		public Exception ResponseException
		{
			get { return m_Task.ResponseException; }
		}

		public int TaskTimeOut
		{
			get { return m_Task.TaskTimeOut; }
		}

		public int ResponseTimeOut
		{
			get { return m_Task.ResponseTimeOut; }
		}

		/// <summary>
		/// True once the task signalled that it finished.
		/// </summary>
		public bool IsFinished
		{
			get { return m_Task.WaitTaskFinishedEvent.WaitOne(0, false); }
		}

		private void Task_Changed(ITask task)
		{
			OnDataChanged();
		}
	}
}
