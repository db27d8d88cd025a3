// Stand-in for Fdt.Dtm.OnlineTransfer of the FDT 2 standard.
using System;
namespace Fdt.Dtm
{
    /// <summary>Which parameter transfers to and from the device a DTM supports.</summary>
    [Flags]
    public enum OnlineTransfer
    {
        None = 0,
        Upload = 1,
        Download = 2
    }
}
