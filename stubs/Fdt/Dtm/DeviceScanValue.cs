// Stand-in for Fdt.Dtm.DeviceScanValue of the FDT 2 standard: one value a bus scan read from a
// device, as text, and the name it is published under.
using System;
using System.Runtime.Serialization;

namespace Fdt.Dtm
{
    [DataContract]
    public class DeviceScanValue
    {
        public DeviceScanValue(String name, String value)
        {
            this.Name = name;
            this.Value = value;
        }

        [DataMember(IsRequired = true)]
        public String Name { get; set; }

        [DataMember]
        public String Value { get; set; }
    }
}
