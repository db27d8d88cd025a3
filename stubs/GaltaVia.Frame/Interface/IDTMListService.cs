// Stand-in for GaltaVia.FrameInterface.IDTMListService of the frame shell.
using System.Collections.Generic;
namespace GaltaVia.FrameInterface
{
    /// <summary>The DTMs of the open project.</summary>
    public interface IDTMListService
    {
        IDTMItem this[int index] { get; }

        IDTMItem this[string dtmId] { get; }

        IList<IDTMItem> AllDeviceDTMs { get; }

        bool Exists(string dtmId);

        int Count();

        IFrameObjectDescriptor GetDescriptor(string dtmId);

        void RemoveDTMFromList(IDTMItem dtmItem, bool forced);

        int DisposeAllDTMs(bool forced);
    }
}
