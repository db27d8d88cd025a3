// Stand-in for Fdt.Dtm.CommonComponent.Contract.Configuration.DtmConfigurationAttribute of the DTM
// Common Component: marks the class a frame creates to read a DTM's configuration, with the DTM's
// vendor and name.
using System;

namespace Fdt.Dtm.CommonComponent.Contract.Configuration
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class DtmConfigurationAttribute : Attribute
    {
        public DtmConfigurationAttribute(String vendor, String name)
        {
            this.Vendor = vendor;
            this.Name = name;
        }

        public String Vendor { get; private set; }

        public String Name { get; private set; }
    }
}
