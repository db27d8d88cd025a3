// Stand-in for GaltaVia.FrameUtil.ILog of the frame shell.
namespace GaltaVia.FrameUtil
{
    /// <summary>One named log of the shell.</summary>
    public interface ILog
    {
        void Log(LogLevel level, string message);
    }
}
