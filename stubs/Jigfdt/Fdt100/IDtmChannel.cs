// Stand-in for Jigfdt.Fdt100.IDtmChannel of the FDT 1.2 COM interop assembly Jigfdt: the DTM interface handing out its communication channels.
namespace Jigfdt.Fdt100
{
    public interface IDtmChannel
    {
        IFdtChannelCollection GetChannels();
    }
}
