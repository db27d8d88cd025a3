// Stand-in for Fdt.Dtm.CommonComponent.Contract.IDtmCustomSettings of the DTM Common Component:
// additional settings a frame hands a DTM component when it initializes it.
namespace Fdt.Dtm.CommonComponent.Contract
{
    public interface IDtmCustomSettings
    {
    }
}
