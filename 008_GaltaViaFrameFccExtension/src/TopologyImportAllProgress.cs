/*
 * Accepts every step of a topology import: each query method returns true and ImportEnd does
 * nothing. OpenAllDTMsWorker passes an instance to TopologyService.Import when restoring a project
 * from stored XML.
 */
using OEMFDTContainer.Runtime;
using OEMFDTContainer.Runtime.Exceptions;
using Fdt.Frame.ImportExport;
using GaltaVia.FrameWidgets;

namespace GaltaVia.FrameFccExtension
{
    public class TopologyImportAllProgress : OEMFDTContainer.Runtime.ITopologyImportProgress
    {
        public TopologyImportAllProgress()
        {

        }


        #region ITopologyImportProgress 成员

        public bool ImportStart(int numberOfNodesToImport)
        {
            return true;
        }

        public void ImportEnd()
        {
        }


        public bool ImportedNode(DtmNode importData, ITopologyNode importedNode, IDTMListItem dtmListItem)
        {
            return true;
        }

        public bool ImportNodeError(DtmNode importData, string dtmTag, TypeInfoProvider dtmInfo,
            RuntimeFrameException occurredException)
        {
            return true;
        }

        #endregion
    }
}
