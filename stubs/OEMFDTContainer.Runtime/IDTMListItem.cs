// Stand-in for OEMFDTContainer.Runtime.IDTMListItem of the outside OEM FDT container runtime.
using System.Drawing;
namespace OEMFDTContainer.Runtime
{
    /// <summary>One DTM instance in a project's DTM list.</summary>
    public interface IDTMListItem
    {
        string DTMID { get; }

        string TAG { get; }

        DTMStateEnum DTMState { get; }

        Icon DeviceIcon { get; }

        TypeInfoProvider DTMTypeInfo { get; }

        ICustomAttributes CustomAttributes { get; }

        IDTMProxy OpenDTM();
    }
}
