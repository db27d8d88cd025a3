// Stand-in for Fdt.Deployment.TargetPlatform of the FDT 2 standard: the CPU architecture an
// assembly was built for.
using System.Runtime.Serialization;

namespace Fdt.Deployment
{
    [DataContract]
    public enum TargetPlatform
    {
        [EnumMember]
        AnyCpu,
        [EnumMember]
        X86,
        [EnumMember]
        X64,
    }
}
