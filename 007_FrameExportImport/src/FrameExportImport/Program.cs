/*
 * Starts the tool either as an unattended exporter or as a Windows Forms application. With at
 * least one command-line argument, whatever its value, it exports the whole topology to a fixed
 * file in a subfolder of the temp directory. Otherwise it shows Form1.
 */
using System;
using System.Windows.Forms;
using OEMFDTContainer.Runtime;
using System.IO;

namespace FrameExportImport
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] arg)
        {            
            if (arg.Length > 0) // there are arguments at export
            {
               
                string path = Path.Combine(Path.GetTempPath(), "ValVue3ProjectXml");
                if (!Directory.Exists(path))
                    Directory.CreateDirectory(path);

              
                ExportImportTool ei = new ExportImportTool();
                 

                // An existing file at this path is replaced, because the save uses File.Create.
                ITopologyExportProgress b_exportHandler = new TopologyExportAllProgress(Path.Combine(path, "ValVue3ProjectXml_3_60_3.xml"), ei);
                
                // The handler's ExportEnd calls Environment.Exit, so the process ends inside this
                // call once the export has been handled.
                ei.m_topologyService.Export(b_exportHandler, "", false);
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Form1());
            }
        }
    }
}
