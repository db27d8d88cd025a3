using System;
using System.Diagnostics;

namespace CommonServices.Diagnostics
{
	/// <summary>
	/// Traces entry to and exit from a function, and its parameters, when the switch is verbose.
	/// </summary>
	public sealed class TraceUtils
	{
		private TraceUtils()
		{
		}

		public static void FunctionBegins(TraceSwitch traceSwitch, string function)
		{
			Trace.WriteLineIf(traceSwitch.TraceVerbose, "-> " + function);
		}

		/// <summary>
		/// The parameters are written with format, e.g. "invokeId = {0}".
		/// </summary>
		public static void FunctionBegins(TraceSwitch traceSwitch, string function, string format, params object[] args)
		{
			if (traceSwitch.TraceVerbose)
			{
				Trace.WriteLine("-> " + function + " (" + string.Format(format, args) + ")");
			}
		}

		public static void FunctionEnd(TraceSwitch traceSwitch, string function)
		{
			Trace.WriteLineIf(traceSwitch.TraceVerbose, "<- " + function);
		}

		public static void FunctionParameter(TraceSwitch traceSwitch, string name, string value)
		{
			Trace.WriteLineIf(traceSwitch.TraceVerbose, "   " + name + " = " + value);
		}
	}
}
