// Stand-in for Fdt.Dtm.IDtm of the FDT 2 standard: the business object of a device type manager.
// Holds only what the code and its tests call: the system tag the frame gives the instance.
using System;

namespace Fdt.Dtm
{
    public interface IDtm
    {
        Guid SystemTag { get; set; }
    }
}
