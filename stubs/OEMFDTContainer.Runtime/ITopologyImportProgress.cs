// Stand-in for OEMFDTContainer.Runtime.ITopologyImportProgress of the outside OEM FDT container runtime.
using Fdt.Frame.ImportExport;
using OEMFDTContainer.Runtime.Exceptions;
namespace OEMFDTContainer.Runtime
{
    /// <summary>Receives the progress of a topology import; false from a call stops the import.</summary>
    public interface ITopologyImportProgress
    {
        bool ImportStart(int numberOfNodesToImport);

        void ImportEnd();

        bool ImportedNode(DtmNode importData, ITopologyNode importedNode, IDTMListItem dtmListItem);

        bool ImportNodeError(DtmNode importData, string dtmTag, TypeInfoProvider dtmInfo, RuntimeFrameException occurredException);
    }
}
