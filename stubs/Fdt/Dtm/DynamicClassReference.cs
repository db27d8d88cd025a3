// Stand-in for Fdt.Dtm.DynamicClassReference of the FDT 2 standard: names the assembly and class
// of a DTM object so a frame can create it by reflection.
using System;
using System.Runtime.Serialization;
using Fdt.Deployment;

namespace Fdt.Dtm
{
    [DataContract]
    public class DynamicClassReference
    {
        [DataMember(IsRequired = true)]
        public AssemblyInfo Assembly { get; set; }

        [DataMember(IsRequired = true)]
        public String ClassName { get; set; }
    }
}
