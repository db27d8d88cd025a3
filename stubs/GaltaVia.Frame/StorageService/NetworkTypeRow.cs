// Stand-in for GaltaVia.FrameStorageService.NetworkTypeRow of the frame shell.
namespace GaltaVia.FrameStorageService
{
    /// <summary>One row of the network type table.</summary>
    public class NetworkTypeRow
    {
        public string RequiredProtocolID { get; set; }
    }
}
