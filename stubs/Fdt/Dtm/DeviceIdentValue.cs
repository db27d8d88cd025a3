// Stand-in for Fdt.Dtm.DeviceIdentValue<T> of the FDT 2 standard: one identification value of a
// device and the name it is published under.
using System;
using System.Runtime.Serialization;

namespace Fdt.Dtm
{
    [DataContract]
    public class DeviceIdentValue<T>
    {
        public DeviceIdentValue(T value)
        {
            this.Value = value;
        }

        public DeviceIdentValue(String name, T value)
        {
            this.Name = name;
            this.Value = value;
        }

        [DataMember]
        public String Name { get; set; }

        [DataMember]
        public T Value { get; set; }
    }
}
