// Stand-in for Fdt.Dtm.Ui.ServiceModeActiveChangedHandler of the FDT 2 standard: raised when a
// service mode of the device is entered or left.
using System;

namespace Fdt.Dtm.Ui
{
    public delegate void ServiceModeActiveChangedHandler(Object sender, Boolean serviceModeIsActive);
}
