// Stand-in for Fdt.Dtm.Functions.UiFunction of the FDT 2 standard: the description of a user
// interface function a DTM offers.
using System.Runtime.Serialization;

namespace Fdt.Dtm.Functions
{
    [DataContract]
    public class UiFunction : ExecutableFunction
    {
    }
}
