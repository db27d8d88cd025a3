// Stand-in for Jigfdt.Fdt100.IDtmOnlineParameter of the FDT 1.2 COM interop assembly Jigfdt: the online parameter interface an FDT 1.2 DTM may offer.
namespace Jigfdt.Fdt100
{
    /// <summary>Offered by an FDT 1.2 DTM that can transfer parameters to and from its device.</summary>
    public interface IDtmOnlineParameter
    {
    }
}
