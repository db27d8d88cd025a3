// Stand-in for Fdt.Dtm.ProcessImage.ProcessImageInfo of the FDT 2 standard: the process image of a
// master; the project's DTM never fills one, so it carries no data here.
using System.Runtime.Serialization;

namespace Fdt.Dtm.ProcessImage
{
    [DataContract]
    public class ProcessImageInfo
    {
    }
}
