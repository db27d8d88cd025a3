// Stand-in for Fdt.Dtm.OnlineStateChangedEventHandler of the FDT 2 standard: raised when a DTM's
// online state changes.
using System;

namespace Fdt.Dtm
{
    public delegate void OnlineStateChangedEventHandler(Object sender, OnlineState onlineState);
}
