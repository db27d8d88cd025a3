// Stand-in for GaltaVia.FrameInterface.ISettingService of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>The program's stored settings.</summary>
    public interface ISettingService
    {
    }
}
