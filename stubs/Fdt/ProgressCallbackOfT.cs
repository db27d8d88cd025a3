// Stand-in for Fdt.ProgressCallback<T> of the FDT 2 standard: reports progress of an asynchronous
// FDT call with a typed partial result.
using System;

namespace Fdt
{
    public delegate void ProgressCallback<T>(ProgressInfo<T> progressInfo, Object asyncState);
}
