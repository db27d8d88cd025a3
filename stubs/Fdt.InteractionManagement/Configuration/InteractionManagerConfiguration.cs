// Stand-in for Fdt.InteractionManagement.Configuration.InteractionManagerConfiguration of the DTM
// Common Component: the settings an interaction manager is created with; the code sets none.
using System.Runtime.Serialization;

namespace Fdt.InteractionManagement.Configuration
{
    [DataContract]
    public class InteractionManagerConfiguration
    {
    }
}
