// Stand-in for Fdt.Dtm.CommonComponent.Contract.Configuration.ITypeConfiguration of the DTM Common
// Component: a supported type as the running DTM reads it: its identity and bus categories.
using System.Collections.Generic;

namespace Fdt.Dtm.CommonComponent.Contract.Configuration
{
    public interface ITypeConfiguration
    {
        IdentityInfo Identity { get; }

        IEnumerable<BusCategory> BusCategories { get; }
    }
}
