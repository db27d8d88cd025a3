// Stand-in for GaltaVia.FrameUtil.LogLevel of the frame shell.
namespace GaltaVia.FrameUtil
{
    public enum LogLevel
    {
        Debug,
        Info,
        Warn,
        Error
    }
}
