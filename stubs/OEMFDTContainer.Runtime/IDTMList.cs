// Stand-in for OEMFDTContainer.Runtime.IDTMList of the outside OEM FDT container runtime.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Fdt.Frame.ImportExport;
namespace OEMFDTContainer.Runtime
{
    /// <summary>The DTM instances of a project.</summary>
    public interface IDTMList : IEnumerable<IDTMListItem>
    {
        IDTMListItem this[string dtmId] { get; }

        DTMListEvents Events { get; }

        bool IsMemoryOptimizationEnabled { get; set; }

        int Count();

        IDTMListItem AddDtm(TypeInfoProvider dtmTypeInfo);

        IDTMListItem ImportDTM(DtmNode dtmNode);

        void RemoveDTM(string dtmId, bool forced);

        void DisposeDTM(string dtmId, bool forced, bool callPrepareToRelease);

        void DisposeAllDTMs(bool forced);

        ReadOnlyCollection<IDTMListItem> GetRunningItems();
    }
}
