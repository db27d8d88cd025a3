/*
 * Declares sessions that take task requests in asynchronous or transactional mode, and a
 * controller that keeps sessions by id and holds the task pool, together with state enums and
 * delegates for tasks.
 */
namespace CommonServices
{
	using System;
	using System.Threading;
	using System.Collections;
	using System.Xml.Serialization;

	/// <summary>
	/// Lifecycle of a session, moved by Open, Suspend, Resume and Close.
	/// </summary>
	public enum SessionStatesEnum
	{
		New,
		Opened,
		Closed,
		Suspended
	}

	public enum SessionModeEnum
	{
		Asynchronous,
		Transactional
	}

	/// <summary>
	/// Receives the session that was added to or removed from a controller.
	/// </summary>
	public delegate void SessionEventHandler(ISession session);

	public interface ISession
	{
		string						SessionId {get;}

		ISessionController			Controller {get;}

		SessionStatesEnum			State {get;}
		SessionModeEnum				Mode {get;}

		bool						TransactionBegin();
		bool						TransactionEnd();
		bool						TransactionStart();

		int							Count {get;}

		object						Tag {get; set;}
		bool						PushRequest(ITask	requestDescriptor);
		void						Open();
		void						Suspend();
		void						Resume();
		bool						Close(bool Forced);

		object						Recipient {get;}

		ReaderWriterLock			SynchRoot { get; }
		event TaskEventHandler TaskFinished;
		event TaskEventHandler TaskStarting;
	}

	/// <summary>
	/// Keeps sessions indexed by SessionId; CloseAllSessions can force closing and can remove the
	/// sessions afterwards.
	/// </summary>
	public interface ISessionController
	{
		int Count {get;}

		ISession this[string sessionId]
		{
			get;
		}
		void AddSession(ISession session);
		bool RemoveSession(string sessionId);
		bool CloseAllSessions(bool Forced, bool autoremove);
		ArrayList Sessions {get; }
		TaskPool RequestPool {get; set;}
		ReaderWriterLock SynchRoot { get; }

		event SessionEventHandler SessionAdded;
		event SessionEventHandler SessionRemoved;
		event EventHandler RequestPoolChanged;
	}

	public enum UserGroupType
	{
		AllUsers,
		CurrentUser
	}

	/// <summary>
	/// Tracks a task's own execution; TaskResponseStateEnum tracks its response and has no
	/// Initializing or Starting value.
	/// </summary>
	public enum TaskWorkStateEnum
	{
		Initializing,
		Pending,
		Aborted,
		Starting,
		Started,
		Succeed,
		Failed,
		TimedOut
	}

	public enum TaskResponseStateEnum
	{
		Pending,
		Aborted,
		Started,
		Succeed,
		Failed,
		TimedOut
	}

	/// <summary>
	/// Places where application data can be stored.
	/// </summary>
	public enum AppStorageType
	{
		IsolatedStorage,
		Registry,
		File
	};

	public delegate void GlobalObjectStoreEvenHandler(String key, Object globalobject);

	public delegate void TaskEventHandler(ITask task);
	/// <summary>
	/// Receives the task's TaskInfo object, matching ITask.TaskInfo; TaskTimedOutProcedure receives
	/// the whole task.
	/// </summary>
	public delegate void TaskProcedure(object TaskInfo);
	public delegate void TaskTimedOutProcedure(ITask task);
}
