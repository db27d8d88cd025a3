// Stand-in for OEMFDTContainer.Runtime.Callbacks.IDTMTable2 of the outside OEM FDT container
// runtime: the DTM records of one stored project.
using System.Collections.Generic;

namespace OEMFDTContainer.Runtime.Callbacks
{
    public interface IDTMTable2 : IEnumerable<IDTMRecord2>
    {
        IDTMRecord2 this[int index] { get; }

        IDTMRecord2 this[string dtmId] { get; }

        IDTMRecord2 Add(string dtmId);

        void Remove(string dtmId);
    }
}
