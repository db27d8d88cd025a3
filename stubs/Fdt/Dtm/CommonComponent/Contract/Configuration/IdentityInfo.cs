// Stand-in for Fdt.Dtm.CommonComponent.Contract.Configuration.IdentityInfo of the DTM Common
// Component: the identity of a DTM or device type; the id text is read as a Guid.
using System;

namespace Fdt.Dtm.CommonComponent.Contract.Configuration
{
    public class IdentityInfo
    {
        public IdentityInfo(String id, String name, String vendor, String version)
        {
            this.Id = new Guid(id);
            this.Name = name;
            this.Vendor = vendor;
            this.Version = version;
        }

        public Guid Id { get; private set; }

        public String Name { get; private set; }

        public String Vendor { get; private set; }

        public String Version { get; private set; }
    }
}
