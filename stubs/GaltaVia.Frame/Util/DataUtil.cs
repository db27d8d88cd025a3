// Stand-in for GaltaVia.FrameUtil.DataUtil of the frame shell.
namespace GaltaVia.FrameUtil
{
    /// <summary>Checks on values read from data stores.</summary>
    public static class DataUtil
    {
        public static bool IsEmpty(string value)
        {
            return value == null || value.Trim().Length == 0;
        }
    }
}
