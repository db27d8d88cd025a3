// Stand-in for Fdt.Dtm.CommonComponent.Contract.IDtmLogger of the DTM Common Component: the log of
// an FDT session that a frame shares with the DTM components it initializes.
namespace Fdt.Dtm.CommonComponent.Contract
{
    public interface IDtmLogger
    {
    }
}
