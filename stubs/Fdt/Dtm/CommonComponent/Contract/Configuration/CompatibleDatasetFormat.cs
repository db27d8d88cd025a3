// Stand-in for Fdt.Dtm.CommonComponent.Contract.Configuration.CompatibleDatasetFormat of the DTM
// Common Component: a data set format another DTM can read. The project's files only pass the
// type along, so it has no members here.
namespace Fdt.Dtm.CommonComponent.Contract.Configuration
{
    public class CompatibleDatasetFormat
    {
    }
}
