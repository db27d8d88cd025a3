/*
 * Shows trace entries as rows in a WinForms ListView and can also copy them to a rolling log file
 * through a second listener. The constructor registers the listener with Trace.Listeners and adds
 * five columns if the view has none. Write(object) and WriteLine(object) record each TraceEntry
 * category in RequestedCategories, then filter by Level and AllowedCategories before DisplayEntry
 * moves to the UI thread, trims old rows and appends. The string and category overloads ignore
 * their input. WireCategory and UnWireCategory keep the allowed categories of both listeners in
 * step.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;


namespace CommonServices.Diagnostics
{
	public class ListViewTraceEntryListener : TextWriterTraceEntryListener
	{
		
		private delegate void DisplayEntryHandler(TraceEntry entry);
		
		private TextWriterTraceEntryListener m_LogFileListener;

		/// <summary>
		/// Values below 1 turn off trimming.
		/// </summary>
		public int MaxEntries;

		private ListView m_ListView;

		public ListViewTraceEntryListener(ListView listview) 
		{
			m_ListView = listview;

			// Output can arrive as soon as the listener is registered, but WriteLine drops entries
			// until the ListView handle exists.
			Trace.Listeners.Add(this);

			PrepareListView();

		}

		protected override void Dispose(bool disposing)
		{
			if(m_LogFileListener != null)
			{
				Trace.Listeners.Remove(m_LogFileListener);
				m_LogFileListener.Close();
			}

			base.Dispose (disposing);
		}
	
		private void ShrinkMessages()
		{
			// while they're more messages than we keep, remove the oldest one
			if(this.MaxEntries >= 1)
				while (m_ListView.Items.Count > MaxEntries)
					m_ListView.Items.RemoveAt(0);
		}

		private void PrepareListView()
		{
			// Columns are only created when the view has none, so columns the caller set up are
			// kept.
			if (m_ListView.Columns.Count == 0)
			{
				m_ListView.Columns.AddRange(new ColumnHeader[]{new ColumnHeader() ,new ColumnHeader() ,
																  new ColumnHeader() , new ColumnHeader() , new ColumnHeader()});
			
				m_ListView.Columns[0].Text = "Time";
				m_ListView.Columns[0].Width = 150;
				m_ListView.Columns[1].Text = "Level";
				m_ListView.Columns[1].Width = 100;
				m_ListView.Columns[2].Text = "Category";
				m_ListView.Columns[2].Width = 100;
				m_ListView.Columns[3].Text = "Type/Method";
				m_ListView.Columns[3].Width = 100;
				m_ListView.Columns[4].Text = "Message";
				m_ListView.Columns[4].Width = 400;
			}
		}

		private void DisplayEntry(TraceEntry entry)
		{
			if(m_ListView.InvokeRequired)
			{
				// BeginInvoke posts the call and returns at once, and DisplayEntry then runs again
				// on the UI thread, where InvokeRequired is false.
				m_ListView.BeginInvoke(new DisplayEntryHandler(DisplayEntry), new object[] {entry});
				return;
			}

			ShrinkMessages();

			ListViewItem item = new ListViewItem(new string[] {entry.DateTimeString , entry.Level.ToString() ,
								entry.Category , entry.CallerType + "." + entry.CallerMethod , entry.Message});
			// The full entry stays on the row so the other fields can be recovered from a selected
			// item.
			item.Tag = entry;
			m_ListView.Items.Add(item);			
		}

		public override void WriteLine(object o)
		{
			if(!m_ListView.IsHandleCreated)
				return;

			if(Level == TraceLevel.Off)
				return;

			if(o is TraceEntry)
			{
				TraceEntry entry = (TraceEntry)o;
				// Categories are recorded before filtering, so RequestedCategories lists every
				// category seen, including those not shown.
				if(!RequestedCategories.Contains(entry.Category))
					RequestedCategories.Add(entry.Category);

				// TraceLevel runs Off 0, Error 1, Warning 2, Info 3, Verbose 4, so a Warning
				// listener shows Error and Warning entries and hides Info.
				if(entry.Level <= Level)
					if(AllowedCategories.Contains(entry.Category))
						DisplayEntry(entry);
			}
			
		}

		/// <summary>
		/// Only TraceEntry objects passed without a category are displayed.
		/// </summary>
		public override void WriteLine(object o, string category)
		{
		}

		public override void WriteLine(string message)
		{
		}

		public override void WriteLine(string message, string category)
		{
			
		}

		public override void Write(object o)
		{
			if(!m_ListView.IsHandleCreated)
				return;

			if(Level == TraceLevel.Off)
				return;

			if(o is TraceEntry)
			{
				TraceEntry entry = (TraceEntry)o;
				if(!RequestedCategories.Contains(entry.Category))
					RequestedCategories.Add(entry.Category);

				if(entry.Level <= Level)
					if(AllowedCategories.Contains(entry.Category))
						DisplayEntry(entry);
			}

		}

		public override void Write(object o, string category)
		{
		}

		public override void Write(string message)
		{
		}

		public override void Write(string message, string category)
		{
			
		}


		public void LogToFile(string filename)
		{

			
			FileStreamWithBackup filestream = new FileStreamWithBackup(filename , 20000 , 10 , FileMode.Append);
			filestream.CanSplitData = false;
			m_LogFileListener = new TextWriterTraceEntryListener(filestream);
			// Level is copied once here, so later changes to this listener's Level do not reach
			// the file listener, while category changes are forwarded by WireCategory.
			m_LogFileListener.Level = this.Level;
			m_LogFileListener.IsShortMessage = true;

			foreach(string category in this.AllowedCategories)
				m_LogFileListener.AllowedCategories.Add(category);

			// The file listener is registered with Trace itself, so it gets entries without
			// depending on the ListView handle.
			Trace.Listeners.Add(m_LogFileListener);
		}

		public void StopLogToFile()
		{
			if(m_LogFileListener == null)
				return;

			Trace.Listeners.Remove(m_LogFileListener);
			m_LogFileListener.Close();
			// Clearing the field stops WireCategory from forwarding and makes Dispose skip the
			// file listener.
			m_LogFileListener = null;
		}

		public void WireCategory(string category)
		{
			this.AllowedCategories.Add(category);

			if(m_LogFileListener == null)
				return;

			m_LogFileListener.AllowedCategories.Add(category);
		}
		public void UnWireCategory(string category)
		{
			this.AllowedCategories.Remove(category);

			if(m_LogFileListener == null)
				return;

			m_LogFileListener.AllowedCategories.Remove(category);
		}
	}
}
