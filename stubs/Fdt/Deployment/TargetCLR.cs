// Stand-in for Fdt.Deployment.TargetCLR of the FDT 2 standard: a CLR version an assembly was built
// for.
using System;
using System.Runtime.Serialization;

namespace Fdt.Deployment
{
    [DataContract]
    public class TargetCLR
    {
        [DataMember(IsRequired = true)]
        public Version CLRVersionNumber { get; set; }
    }
}
