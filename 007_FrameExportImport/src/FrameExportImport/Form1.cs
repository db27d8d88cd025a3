using System;
using System.Windows.Forms;
using Fdt.Frame.ImportExport;
using GaltaVia.FrameFccExtension;
using GaltaVia.FrameShellApplication.Util;
using OEMFDTContainer.Runtime;

namespace FrameExportImport
{
    /// <summary>
    /// Exports the open project's topology to a file and imports a topology file into it, through
    /// the workspace services that ExportImportTool resolves.
    /// </summary>
    public partial class Form1 : Form
    {
        private ExportImportTool m_ei;

        public Form1()
        {
            InitializeComponent();
            m_ei = new ExportImportTool();
        }

        /// <summary>
        /// As on the command line: the progress handler saves the file and then ends the program.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
                return;
            m_ei.m_topologyService.Export(new TopologyExportAllProgress(saveFileDialog.FileName, m_ei), "", false);
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) != DialogResult.OK)
                return;
            try
            {
                TopologyImportExport importData = ImportExportSerializer.LoadImportData(openFileDialog.FileName);
                if (importData == null)
                    throw new Exception("Invalid topology XML file.");
                m_ei.m_topologyService.Import(new TopologyImportAllProgress(), importData, null, null, false, new ImportBehavior());
                m_ei.m_fdtService.SaveFDTProject();
                MessageBox.Show(this, "The topology is imported.", Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
