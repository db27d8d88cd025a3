// Stand-in for GaltaVia.FrameShellApplication.LogManager of the frame shell.
using GaltaVia.FrameUtil;
namespace GaltaVia.FrameShellApplication
{
    /// <summary>Gives the shell's named logs.</summary>
    public class LogManager : ILogManager
    {
        public ILog GetLog(string name)
        {
            return new TraceLog(name);
        }
    }
}
