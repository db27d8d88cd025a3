// Stand-in for GaltaVia.FrameShellApplication.ValveDataService of the frame shell.
using GaltaVia.FrameInterface;
namespace GaltaVia.FrameShellApplication
{
    /// <summary>The valve data: which valve each positioner is mounted on. The shell's valve database
    /// is not in the tree, so no positioner has a valve to move to its device id.</summary>
    public class ValveDataService : IValveDataService
    {
        public void UpdatePositionerValveAssocFromDTMIdToDeviceId(string dtmId, string deviceId)
        {
        }
    }
}
