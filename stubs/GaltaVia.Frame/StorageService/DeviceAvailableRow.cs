// Stand-in for GaltaVia.FrameStorageService.DeviceAvailableRow of the frame shell.
namespace GaltaVia.FrameStorageService
{
    /// <summary>One row of the table of device types available on a station's catalogue.</summary>
    public class DeviceAvailableRow
    {
        public int CatalogID { get; set; }

        public int DeviceTypeID { get; set; }
    }
}
