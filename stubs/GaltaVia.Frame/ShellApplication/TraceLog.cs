// Stand-in for GaltaVia.FrameShellApplication.TraceLog of the frame shell.
using System.Diagnostics;
using GaltaVia.FrameUtil;
namespace GaltaVia.FrameShellApplication
{
    /// <summary>A named log of the shell written to the trace listeners.</summary>
    public class TraceLog : ILog
    {
        private readonly string _name;

        public TraceLog(string name)
        {
            _name = name;
        }

        public void Log(LogLevel level, string message)
        {
            Trace.WriteLine(message, _name + " " + level);
        }
    }
}
