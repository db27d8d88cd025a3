// Stand-in for Fdt.Dtm.FdtBitmapInfo of the FDT 2 standard: names a bitmap a DTM provides. The
// project's files only pass the type along, so it has no members here.
using System.Runtime.Serialization;

namespace Fdt.Dtm
{
    [DataContract]
    public class FdtBitmapInfo
    {
    }
}
