// Stand-in for Fdt.Dtm.Ui.ModifiedInDeviceChangedEventHandler of the FDT 2 standard: raised when
// the modification state of the device changes.
using System;

namespace Fdt.Dtm.Ui
{
    public delegate void ModifiedInDeviceChangedEventHandler(Object sender, ModificationInDevice? modifiedInDevice);
}
