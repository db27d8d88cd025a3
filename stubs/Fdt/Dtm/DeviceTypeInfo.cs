// Stand-in for Fdt.Dtm.DeviceTypeInfo of the FDT 2 standard.
using System.Runtime.Serialization;
namespace Fdt.Dtm
{
    /// <summary>Carries the type information of a device type in a topology export.</summary>
    [DataContract]
    public class DeviceTypeInfo
    {
    }
}
