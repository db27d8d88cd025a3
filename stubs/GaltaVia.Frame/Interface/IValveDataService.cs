// Stand-in for GaltaVia.FrameInterface.IValveDataService of the frame shell.
namespace GaltaVia.FrameInterface
{
    /// <summary>The valve data of the program's database.</summary>
    public interface IValveDataService
    {
        void UpdatePositionerValveAssocFromDTMIdToDeviceId(string dtmId, string deviceId);
    }
}
