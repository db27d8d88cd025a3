namespace CommonServices.Diagnostics
{
	using System;
	using System.IO;
	using System.Text;
	using System.Diagnostics;

	/// <summary>
	/// Summary description for TextWriterTraceListenerWithTime.
	/// </summary>
	public class TextWriterTraceListenerWithTime : TextWriterTraceListener
	{
		public TextWriterTraceListenerWithTime()
		{
		}
		
		public TextWriterTraceListenerWithTime(Stream stream)
			: base (stream)
		{
		}

		public TextWriterTraceListenerWithTime(string path)
			: base (path)
		{
		}

		public TextWriterTraceListenerWithTime(TextWriter writer)
			: base (writer)
		{
		}

		public TextWriterTraceListenerWithTime(Stream stream, string name)
			: base (stream, name)
		{
		}

		public TextWriterTraceListenerWithTime(string path, string name)
			: base (path, name)
		{
		}

		public TextWriterTraceListenerWithTime(TextWriter writer, string name)
			: base (writer, name)
		{
		}

		/// <summary>
		/// The exception text is sent through WriteLine(string), so it gets the timestamp too.
		/// </summary>
		public override void WriteLine(object o)
		{
			// Reimplementation of Exception stuff because .NET 1 DOES NOT DO IT PROPERLY
			if (o is Exception)
			{	
				Exception ex = (Exception)o;
				
				string message = "EXCEPTION: " + ex.Message + "\n" + 
					ex.StackTrace;
				
				WriteLine(message);
			}
			else
				// Let original WriteLine do the job if it can
				base.WriteLine (o);
		}

		/// <summary>
		/// Adds the inner exception's message and stack trace, one level deep only.
		/// </summary>
		public override void WriteLine(object o, string category)
		{
			// Reimplementation of Exception stuff because .NET 1 DOES NOT DO IT PROPERLY
			if (o is Exception)
			{	
				Exception ex = (Exception)o;
				string innerex = string.Empty;

				if (ex.InnerException != null)
				{
					innerex = "INNER EXCEPTION: " + ex.InnerException.Message + "\n" + 
						ex.InnerException.StackTrace;
				}

				string message = "EXCEPTION: " + ex.Message + "\n" + 
					ex.StackTrace + "\n" + innerex;
				
				WriteLine(message, category);
			}
			else
				// Let original WriteLine do the job if it can
				base.WriteLine (o, category);
		}

		/// <summary>
		/// Uses the default DateTime format, unlike the category overload, which adds milliseconds.
		/// </summary>
		public override void WriteLine(string message)
		{
			base.WriteLine(DateTime.Now.ToString() + " " + message);
		}

		public override void WriteLine(string message, string category)
		{
			base.WriteLine(GetDateTime() + " " + message, category);
		}


		/// <summary>
		/// Write overloads add no timestamp; only the WriteLine string overloads do.
		/// </summary>
		public override void Write(object o)
		{
			// Reimplementation of Exception stuff because .NET 1 DOES NOT DO IT PROPERLY
			if (o is Exception)
			{	
				Exception ex = (Exception)o;
				string innerex = string.Empty;

				if (ex.InnerException != null)
				{
					innerex = "INNER EXCEPTION: " + ex.InnerException.Message + "\n" + 
						ex.InnerException.StackTrace;
				}

				string message = "EXCEPTION: " + ex.Message + "\n" + 
					ex.StackTrace + "\n" + innerex;
				
				Write(message);
			}
			else
				// Let original Write do the job if it can
				base.Write (o);
		}

		/// <summary>
		/// Unlike the other Write overload, this one leaves out the inner exception.
		/// </summary>
		public override void Write(object o, string category)
		{
			// Reimplementation of Exception stuff because .NET 1 DOES NOT DO IT PROPERLY
			if (o is Exception)
			{	
				Exception ex = (Exception)o;
				
				string message = "EXCEPTION: " + ex.Message + "\n" + 
					ex.StackTrace;
				
				Write(message, category);
			}
			else
				// Let original Write do the job if it can
				base.Write (o, category);

		}

		public override void Write(string message)
		{
			base.Write(message);
		}

		public override void Write(string message, string category)
		{
			base.Write(message, category);
		}

		/// <summary>
		/// Example: short date, then time of day, then "." and the millisecond value with no zero
		/// padding, so 5 ms shows as ".5".
		/// </summary>
		private StringBuilder GetDateTime()
		{
			return new StringBuilder(DateTime.Now.ToShortDateString() + " " + DateTime.Now.TimeOfDay.ToString() + "." + DateTime.Now.Millisecond.ToString());
		}
	}
}
