/*
 * Writes timestamped log text to a file and, for Write and WriteLine, also hands each string to an
 * optional callback. Instances come from the two CreateLogManager factories, which open a
 * StreamWriter, or from the public constructor, which leaves no file open. Output through the
 * interface methods happens only when the matching trace, error or warning flag is set and a file
 * is open; all three flags start false. Most writes flush at once, and Dispose or Close flushes
 * and closes the writer, after which IsOpen is false and the gated calls do nothing.
 */
namespace CommonServices
{
	using System;
	using System.IO;
	using System.Text;


	public class LogManager : IDisposable,IFunctionLog, IObjectLog, IExceptionLog ,IWarningLog
	{
		/// <summary>
		/// Used only by the factories; the instance takes over the opened writer and closes it on
		/// Dispose.
		/// </summary>
		private LogManager(string v_FilePath,StreamWriter v_StreamWriter)
		{
			m_FullPath = v_FilePath;
			m_LogFile = v_StreamWriter;
		}

		/*Public methodes*/
		public LogManager()
		{
		}

		public LogMessageCallback MessageCallback
		{
			get
			{
				return m_LogMessageCallback;
			}
			set
			{
				m_LogMessageCallback = value;
			}
		}

		public bool IsOpen
		{
			get
			{
				if(m_LogFile != null)
				{
					return true;
				}
				return false;
			}
		}

		public bool TraceEnabled
		{
			get
			{
				// Non-short-circuit AND of the flag and IsOpen; either being false disables every
				// IFunctionLog and IObjectLog call.
				return (m_TraceEnabled & (IsOpen));
			}
			set
			{
				m_TraceEnabled = value;	
			}
		}

		public bool ErrorEnabled
		{
			get
			{
				return (m_ErrorEnabled & (IsOpen));
			}
			set
			{
				m_ErrorEnabled = value;
			}
		}

		public bool WarningEnabled
		{
			get
			{
				return (m_WarningEnabled & (IsOpen));
			}
			set
			{
				m_WarningEnabled = value;	
			}
		}

		/// <summary>
		/// Appends .log when missing, so "app" and "app.log" both open app.log; the writer creates
		/// or overwrites the file unless append is true.
		/// </summary>
		public static LogManager CreateLogManager(string FilePath,bool append)
		{
			if(!FilePath.EndsWith(".log"))
			{
				FilePath+=".log";
			}
			StreamWriter sw = new StreamWriter(FilePath,append);
			LogManager fw = new LogManager(FilePath,sw);
			return fw;
		}

		public static LogManager CreateLogManager(string v_RootPath,string v_LogName,bool v_WithDate,bool v_Append)
		{
			string strPath=v_RootPath;
			if(!strPath.EndsWith("\\"))
			{
				strPath+="\\";
			}
			if(v_LogName==null||v_LogName.Length==0)
			{
				v_LogName=string.Empty;
			}
			// Replace removes every ".log" in the name, not only the trailing one, and the other
			// overload puts the extension back.
			if(v_LogName.EndsWith(".log"))
			{
				v_LogName=v_LogName.Replace(".log","");
			}
			strPath+=v_LogName;
			if(v_WithDate)
			{
				string strDate;
				// Adds a suffix of year, two-digit month and two-digit day, so root C:\logs and
				// name app.log give C:\logs\app-<date>.log.
				strDate=(DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00"));
				strPath=strPath+"-"+strDate;
			}

		
			return CreateLogManager(strPath, v_Append);
		}

		public void Close()
		{
			Dispose();
		}

		public void Write(bool withtime, string StringFormat, params object[] args)
		{
			Write(withtime, string.Format(StringFormat, args));

		}

		public void Write(bool withtime, string LogString)
		{

			// Gated on the raw warning flag rather than WarningEnabled, so with no file open the
			// text still reaches the callback.
			if (!m_WarningEnabled)
				return;

			if (withtime)
				LogString = this.GetDateTime() + " " + LogString;

			if (this.IsOpen)
			{
				m_LogFile.Write(LogString);
				m_LogFile.Flush();
			}

			if (m_LogMessageCallback != null)
				m_LogMessageCallback(LogString);
		}
	
		public void WriteLine(string StringFormat, params object[] args)
		{
			 WriteLine(string.Format(StringFormat, args));
		}

		public void WriteLine(bool withtime, string StringFormat, params object[] args)
		{
			WriteLine(withtime, string.Format(StringFormat, args));
		}

		public void WriteLine(string LogString)
		{
			WriteLine(true, LogString);

		}


		public void WriteLine(bool withtime, string LogString)
		{

			if (!m_WarningEnabled)
				return;

			if (withtime)
				LogString = this.GetDateTime() + " " + LogString;

			if (IsOpen)
			{
				m_LogFile.WriteLine(LogString);
				m_LogFile.Flush();
			}

			// The callback gets the newline that WriteLine adds to the file, so both see the same
			// line ending.
			if (m_LogMessageCallback != null)
				m_LogMessageCallback(LogString+"\n");


		}
	

		private StringBuilder GetDateTime()
		{
			// Joins the short date, the time of day and the millisecond count into the prefix used
			// by timestamped entries.
			return new StringBuilder(
				 DateTime.Now.ToShortDateString() + " "
				 + DateTime.Now.TimeOfDay.ToString() + "." + DateTime.Now.Millisecond.ToString());
		}


		/*Interface implementations */

		public void Dispose()
		{
			lock (this)
			{
				this.Dispose(true);
				GC.SuppressFinalize(this);
			}
		}

		/// <summary>
		/// The body runs once thanks to m_bDisposed; the writer is touched only when disposing is
		/// true, because from the finalizer it may already have been finalized.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!this.m_bDisposed)
			{
				if (disposing)
				{
					if (this.m_LogFile != null)
					{
						this.m_LogFile.Flush();
						this.m_LogFile.Close();
					}
					m_LogFile = null;
				}
				this.m_bDisposed = true;
			}
		}

		~LogManager()
		{
			Dispose(false);
		}

		//IFunctionLog impl
		void IFunctionLog.FunctionBegins(string v_FunctionName)
		{
			if(!TraceEnabled)
			{
				return;
			}
			m_LogFile.WriteLine(m_FunctionSeparator);
			m_LogFile.WriteLine(GetDateTime() + " Function: " + v_FunctionName + " Started ...");
			m_LogFile.Flush();
		}

		void IFunctionLog.FunctionBegins(string v_FunctionName, string v_ParameterFormat, params object[] args)
		{
			if(!TraceEnabled)
			{
				return;
			}
			((IFunctionLog) this).FunctionBegins(v_FunctionName);
			m_LogFile.WriteLine("	Parameters:------------");
			m_LogFile.WriteLine("	" + v_ParameterFormat, args);
			m_LogFile.WriteLine("	-----------------------");
			m_LogFile.Flush();
		}

		void IFunctionLog.FunctionParameter(string v_FunctionName, string v_ParameterName, string v_ParameterValue)
		{
			if(!TraceEnabled)
			{
				return;
			}
			m_LogFile.WriteLine("	 Function: " + v_FunctionName);
			m_LogFile.WriteLine("		Parameter: " + v_ParameterName + " Value = " + v_ParameterValue);
			m_LogFile.Flush();
		}

		void IFunctionLog.FunctionVariable(string v_FunctionName, string v_VariableName, string v_VariableValue)
		{
			if(!TraceEnabled)
			{
				return;
			}
			m_LogFile.WriteLine("	 Function: " + v_FunctionName);
			m_LogFile.WriteLine("		Variable: " + v_VariableName + " Value = " + v_VariableValue);
			m_LogFile.Flush();
		}

		void IFunctionLog.FunctionEnd(string v_FunctionName)
		{
			if(!TraceEnabled)
			{
				return;
			}
			m_LogFile.WriteLine("	" + GetDateTime() + " Function: " + v_FunctionName + " Exit");
			m_LogFile.WriteLine(m_FunctionSeparator);
			m_LogFile.Flush();
		}

		void IFunctionLog.FunctionEnd(string v_FunctionName, string v_ParameterFormat, params object[] args)
		{
			if(!TraceEnabled)
			{
				return;
			}
			// Parameter text goes before the exit line and separator written by the plain
			// overload.
			m_LogFile.WriteLine("	" + v_ParameterFormat, args);
			((IFunctionLog) this).FunctionEnd(v_FunctionName);
		}

		//IObjectLog Implementation
		void IObjectLog.ObjectCreated(object v_Object, string v_ObjectId)
		{
			if(!TraceEnabled)
			{
				return;
			}
			m_LogFile.WriteLine(GetDateTime() + " Object: " + v_Object.GetType().Name + " Created with ObjectId = " + v_ObjectId);
			m_LogFile.Flush();
		}

		void IObjectLog.ObjectReleased(string v_ObjectId)
		{
			if(!TraceEnabled)
			{
				return;
			}
			m_LogFile.WriteLine(GetDateTime() + " Object: " + v_ObjectId + " have been destroyed!");
			m_LogFile.Flush();
		}

		void IObjectLog.ObjectState(string v_ObjectId, string v_ObjectState)
		{
			if(!TraceEnabled)
			{
				return;
			}
			m_LogFile.WriteLine("	 Object: " + v_ObjectId + " Current State = " + v_ObjectState);
			m_LogFile.Flush();
		}

		//IExceptionLog Implementation

		void IExceptionLog.ExceptionRaised(Exception v_Exception)
		{
			if(!ErrorEnabled)
			{
				return;
			}
			m_LogFile.WriteLine("		" + GetDateTime() + " Catched Exception: " + v_Exception.Message);
			// The inner exception is concatenated through its ToString, so its type, message and
			// stack appear here.
			if( v_Exception.InnerException != null)
			{
				m_LogFile.WriteLine("			InnerException " + v_Exception.InnerException);
			}
			m_LogFile.WriteLine("			ExceptionStact: " + v_Exception.StackTrace);
			m_LogFile.Flush();
		}

		void IExceptionLog.ExceptionThrowing(Exception v_Exception)
		{
			if(!ErrorEnabled)
			{
				return;
			}
			m_LogFile.WriteLine("		" + GetDateTime() + " Throwing Exception: " + v_Exception.Message);
            if (v_Exception.InnerException != null)
			{
				m_LogFile.WriteLine("			InnerException " + v_Exception.InnerException);
			}
			m_LogFile.WriteLine("			ExceptionStact: " + v_Exception.StackTrace);
			m_LogFile.Flush();
		}

		#region Warning Log
		public void Warning(string StringFormat, params object[] args)
		{
			if(!WarningEnabled)
			{
				return;
			}
			// The prefix is joined to StringFormat before args are applied, so the whole line is
			// one composite format; unlike the other methods, no Flush follows.
			m_LogFile.WriteLine("		" + GetDateTime() + " Warning: " + StringFormat, args);
		}
		#endregion

		#region Data Members

		/*Private data members*/
		private bool m_bDisposed;
		private string m_FullPath;
		private string m_FunctionSeparator = "-------------------------------------------------------------";
		private StreamWriter m_LogFile;

		// For Enabling and Disabling
		private bool m_TraceEnabled;
		private bool m_ErrorEnabled;
		private bool m_WarningEnabled;

		/// <summary>
		/// Receives each string passed to Write or WriteLine after any timestamp is added.
		/// </summary>
		public delegate void LogMessageCallback(string message);
		private LogMessageCallback m_LogMessageCallback;
		#endregion
	}
}
