// Stand-in for SydaRio.DtmManager.Gui.ViewModel.DataSource of the outside DTM framework: where a user interface takes the values
// it shows from: the frame's project data, the device, or the online device.

namespace SydaRio.DtmManager.Gui.ViewModel
{
    public enum DataSource
    {
        FdtProject,
        Device,
        Online
    }
}
