// Stand-in for Fdt.ProgressCallback of the FDT 2 standard: reports progress of an asynchronous
// FDT call.
using System;

namespace Fdt
{
    public delegate void ProgressCallback(ProgressInfo progressInfo, Object asyncState);
}
