// Stand-in for Fdt.Dtm.CommonComponent.Contract.Configuration.TypeConfiguration of the DTM Common
// Component: the configuration of one type a DTM supports, named by its identity.
using System.Collections.Generic;

namespace Fdt.Dtm.CommonComponent.Contract.Configuration
{
    public abstract class TypeConfiguration : ITypeConfiguration
    {
        protected TypeConfiguration(IdentityInfo identity)
        {
            this.Identity = identity;
        }

        public IdentityInfo Identity { get; private set; }

        public virtual IEnumerable<BusCategory> BusCategories
        {
            get { return new BusCategory[0]; }
        }
    }
}
