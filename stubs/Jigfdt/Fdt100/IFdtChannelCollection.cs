// Stand-in for Jigfdt.Fdt100.IFdtChannelCollection of the FDT 1.2 COM interop assembly Jigfdt: the collection of a DTM's channels.
namespace Jigfdt.Fdt100
{
    public interface IFdtChannelCollection
    {
        int Count { get; }

        System.Collections.IEnumerator GetEnumerator();

        IFdtChannel get_Item(ref object pvarIndex);
    }
}
