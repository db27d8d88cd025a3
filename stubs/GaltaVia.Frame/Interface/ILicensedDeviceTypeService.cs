// Stand-in for GaltaVia.FrameInterface.ILicensedDeviceTypeService of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>Keeps the device types that run under a licence.</summary>
    public interface ILicensedDeviceTypeService
    {
        void AddDeviceType(string deviceTypeName);
    }
}
