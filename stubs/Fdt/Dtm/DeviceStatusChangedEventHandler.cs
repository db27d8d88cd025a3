// Stand-in for Fdt.Dtm.DeviceStatusChangedEventHandler of the FDT 2 standard: raised when the
// device status known to a DTM changes.
using System;

namespace Fdt.Dtm
{
    public delegate void DeviceStatusChangedEventHandler(Object sender, DeviceStatus deviceStatus);
}
