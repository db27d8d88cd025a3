// Stand-in for GaltaVia.FrameInterface.LogEventHandler of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>Carries one line for the shell's log view.</summary>
    public delegate void LogEventHandler(string message);
}
