// Stand-in for Fdt.Dtm.IDtmInfoBuilder of the FDT 2 standard: the object a DTM setup exposes to
// describe the device types it supports; nothing of it is called by the code.
namespace Fdt.Dtm
{
    public interface IDtmInfoBuilder
    {
    }
}
