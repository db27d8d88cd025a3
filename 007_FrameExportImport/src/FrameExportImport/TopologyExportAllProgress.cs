using Fdt.Frame.ImportExport;
using GaltaVia.FrameShellApplication.Util;
using OEMFDTContainer.Runtime;
using OEMFDTContainer.Runtime.Exceptions;
using System;

namespace FrameExportImport
{
    /// <summary>
    /// Receives the topology export progress and saves the exported data to a file when the export ends.
    /// </summary>
    public class TopologyExportAllProgress : ITopologyExportProgress
    {
        private string m_exportFileName;
        private ExportImportTool m_ei;
        public TopologyImportExport ExportData;
        #region Methods

        #region Public Methods
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="exportFileName"></param>
        /// <param name="ei"></param>
        public TopologyExportAllProgress(string exportFileName, ExportImportTool ei)
        {
            m_exportFileName = exportFileName;
            m_ei = ei;
        }

        /// <summary>
        /// See description in base interface.
        /// </summary>
        /// <param name="numberOfNodesToExport"></param>
        /// <returns></returns>
        public bool ExportStart(int numberOfNodesToExport)
        {
           return true; //continues with export
        }

        /// <summary>
        /// See description in base interface.
        /// </summary>
        /// <param name="exportData"></param>
        public void ExportEnd(TopologyImportExport exportData)
        {
            int exitCode = 0;
            try
            {
                // Kept even if saving fails, so callers can still reach the data.
                ExportData = exportData;
                ImportExportSerializer.SaveExportedData(exportData, m_exportFileName);
            }
            catch (InvalidDTMStateException)
            {
                exitCode = 1;
            }
            catch (Exception)
            {
                exitCode = 1;
            }
            finally
            {
                m_ei.isDone = true;
                // Ends the whole process with a non-zero code when saving failed;
                // nothing after Export in Main runs.
                System.Environment.Exit(exitCode);
            }

            
        }

        /// <summary>
        /// See description in base interface.
        /// </summary>
        /// <param name="topologyNode"></param>
        /// <param name="dtmListItem"></param>
        /// <param name="dtmExportData"></param>
        /// <returns></returns>
        public bool ExportedNode(ITopologyNode topologyNode, IDTMListItem dtmListItem, DtmNode dtmExportData)
        {
            return true; //continues with export
        }

        /// <summary>
        /// See description in base interface.
        /// </summary>
        /// <param name="topologyNode"></param>
        /// <param name="dtmListItem"></param>
        /// <param name="occurredException"></param>
        /// <returns></returns>
        public bool ExportNodeError(ITopologyNode topologyNode, IDTMListItem dtmListItem, RuntimeFrameException occurredException)
        {
            return true; //continues with export
        }

      

        #endregion Public Methods

        #endregion Methods
    }
}
