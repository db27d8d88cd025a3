// Stand-in for Fdt.Deployment.AssemblyInfo of the FDT 2 standard: identifies an assembly of a
// DTM or extension by its display name (resolved by the CLR's normal probing).
using System;
using System.Runtime.Serialization;

namespace Fdt.Deployment
{
    [DataContract]
    public class AssemblyInfo
    {
        [DataMember(IsRequired = true)]
        public String AssemblyName { get; set; }
    }
}
