/*
 * Declares units of background work: a task with its procedures, timeouts, work and response
 * states, thread and finish event; a bulk task that is also a task container with a stop-on-error
 * flag; and a container that queues tasks and reserves them.
 */
namespace CommonServices
{
	using System;
	using System.Threading;
	using System.Collections;
	using System.Reflection;
	using System.Windows.Forms;
	using System.Xml.Serialization;
	using System.ComponentModel;

	public interface ITask : IEditableObject
	{
		string				TaskId {get;}
		object				TaskInfo {get;}
		TaskProcedure		TaskProcedure {get;}
		MethodInfo			TaskMethod {get;}
		TaskProcedure		ResponseProcedure {get;}
		TaskTimedOutProcedure TimedOutProcedure {get;}

		int					TaskTimeOut {get;set;} 
		int					ResponseTimeOut {get;set;}
		int					TimeOutProcedureTimeOut {get;set;}

		object				Client {get; }

		TaskWorkStateEnum	State {get; set;}
		TaskResponseStateEnum ResponseState
		{
			get;
			set;
		}

		bool CanTerminate
		{
			get;
		}

		Exception UnhandledException
		{
			get; set;
		}

		Exception ResponseException
		{
			get; set;
		}

		event TaskEventHandler TaskFinished;
		event TaskEventHandler TaskStarting;


		void OnTaskFinished();
		void OnTaskStarting();
		Thread TaskThread
		{
			get; set;
		}
		ReaderWriterLock	SynchRoot {get;}

		object Initiator
		{
			get; set;
		}

		/// <summary>
		/// Manual-reset event that callers can wait on until the task finishes.
		/// </summary>
		ManualResetEvent	WaitTaskFinishedEvent {get;}
	}

	public interface IBulkTask : ITask, IEditableObject, ITaskContainer
	{
		bool	StopOnError {get; set;}
	}

	public interface ITaskContainer
	{
		void	Enqueue(ITask task);
		/// <summary>
		/// ReserveNext hands out a waiting task; WaitingCount and HasWaiting report how many
		/// remain, while Count covers all tasks held.
		/// </summary>
		ITask	ReserveNext();
		void	Remove(string TaskId);
		void	RemoveAt(int index);
		IEnumerator	GetEnumerator();

		int			Count {get;}
		int			WaitingCount {get;}
		bool		HasWaiting {get;}

		ITask		this[int index] {get;}
		ITask		this[string name] { get; }
		ReaderWriterLock		SynchRoot {get;}
	}
}
