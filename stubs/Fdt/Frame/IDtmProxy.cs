// Stand-in for Fdt.Frame.IDtmProxy of the FDT 2 standard: the frame's handle on another DTM
// instance (e.g. a child), through which its network data and label are reached.
using System;
using Fdt.Dtm.Network;

namespace Fdt.Frame
{
    public interface IDtmProxy
    {
        Guid DtmSystemTag { get; }

        string DtmSystemGuiLabel { get; }

        INetworkData NetworkData { get; }
    }
}
