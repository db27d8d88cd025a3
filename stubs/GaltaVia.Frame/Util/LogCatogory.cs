// Stand-in for GaltaVia.FrameUtil.LogCatogory of the frame shell.
namespace GaltaVia.FrameUtil
{
    public enum LogCatogory
    {
        LOG_APPLICATION,
        LOG_PROTOCAL
    }
}
