// Stand-in for GaltaVia.FrameUtil.ILogManager of the frame shell.
namespace GaltaVia.FrameUtil
{
    /// <summary>Gives the shell's named logs.</summary>
    public interface ILogManager
    {
        ILog GetLog(string name);
    }
}
