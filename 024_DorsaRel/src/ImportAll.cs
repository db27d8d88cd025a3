/*
 * Runs a three-stage import wizard inside one form. Each stage's dialog is embedded as a
 * borderless child of the panel, and its Disposed event sets the shared step counter to the next
 * stage and calls ImportStep again. Step 0 shows ImportConfigDialogForm, 1
 * ImportDiagnosticDialogForm and 2 ImportValveKpiDialogForm. Any later step shows a success
 * message and disposes the wizard. A dialog that disposes itself while being constructed is
 * skipped by recursing straight into the next step, and Load starts the chain.
 */
using System;
using System.Windows.Forms;

namespace DorsaRel
{
    public partial class ImportAll : Form
    {
        private ImportConfigDialogForm dlgCfg;
        private ImportDiagnosticDialogForm dlgDiag;
        private ImportValveKpiDialogForm dlgKpi;
        private readonly IDataManageEvent g_CtrlEvent;
        private readonly string g_currentFile;
        private readonly string g_importFile;
        /// <summary>
        /// Stage index shared with the Disposed handlers; it starts at 0, so the first ImportStep
        /// call builds the first stage.
        /// </summary>
        private int step;

        public ImportAll(string importFile, string currentFile, IDataManageEvent CtrlEvent)
        {
            InitializeComponent();
            g_importFile = importFile;
            g_currentFile = currentFile;
            g_CtrlEvent = CtrlEvent;
        }

        /// <summary>
        /// Runs whenever the embedded dialog is disposed, by whatever route, and moves the wizard
        /// on to the next stage.
        /// </summary>
        private void ConfigDisposed(object sender, EventArgs e)
        {
            step = 1;
            ImportStep();
        }

        private void DiagDisposed(object sender, EventArgs e)
        {
            step = 2;
            ImportStep();
        }

        private void KpiDisposed(object sender, EventArgs e)
        {
            step = 3;
            ImportStep();
        }

        public void ImportStep()
        {
            // Disposing the wizard also disposes its child controls, which raises a child's
            // Disposed handler; without this guard that handler would build a new stage during
            // teardown.
            if (Disposing || IsDisposed)
                return;
            if (step == 0)
            {
                plImport.Controls.Clear();
                dlgCfg = new ImportConfigDialogForm(g_importFile, g_currentFile, g_CtrlEvent);
                if (dlgCfg.IsDisposed)
                {
                    // The file could not be loaded and the form disposed itself, so this step is
                    // skipped like the ones below.
                    step = 1;
                    ImportStep();
                    return;
                }
                // A Form must stop being top-level before it can be given a parent control,
                // otherwise setting Parent throws.
                dlgCfg.TopLevel = false;
                // This subscription is the only link from this stage to the next one.
                dlgCfg.Disposed += ConfigDisposed;
                dlgCfg.Dock = DockStyle.Fill;
                dlgCfg.FormBorderStyle = FormBorderStyle.None;
                dlgCfg.Parent = plImport;
                plImport.Controls.Add(dlgCfg);
                dlgCfg.Visible = true;
            }
            else if (step == 1)
            {
                lbImportStep.Text = "Step2:Import Diagnostic results";
                plImport.Controls.Clear();
                // The diagnostic data is read from the import file here. The dialog disposes
                // itself when that data holds no tests, and the else branch detects this and skips
                // the stage.
                dlgDiag = new ImportDiagnosticDialogForm(new Xml.XmlDataManageHART().LoadDiagFromDevData(g_importFile),
                                                         g_importFile, g_currentFile, g_CtrlEvent);
                if (dlgDiag != null && !dlgDiag.IsDisposed)
                {
                    dlgDiag.Disposed += DiagDisposed;
                    dlgDiag.Dock = DockStyle.Fill;
                    dlgDiag.TopLevel = false;
                    dlgDiag.FormBorderStyle = FormBorderStyle.None;
                    dlgDiag.Parent = plImport;
                    plImport.Controls.Add(dlgDiag);
                    dlgDiag.Show();
                }
                else
                {
                    step = 2;
                    ImportStep();
                }
            }
            else if (step == 2)
            {
                lbImportStep.Text = "Step3:Import Valve Kpis";
                plImport.Controls.Clear();
                dlgKpi = new ImportValveKpiDialogForm(g_importFile, g_currentFile, g_CtrlEvent);
                if (dlgKpi != null && !dlgKpi.IsDisposed)
                {
                    dlgKpi.Disposed += KpiDisposed;
                    dlgKpi.Dock = DockStyle.Fill;
                    dlgKpi.TopLevel = false;
                    dlgKpi.FormBorderStyle = FormBorderStyle.None;
                    dlgKpi.Parent = plImport;
                    plImport.Controls.Add(dlgKpi);
                    dlgKpi.Show();
                }
                else
                {
                    step = 3;
                    ImportStep();
                }
            }
            else
            {
                // Reached at step 3. If every dialog disposes itself at construction, one call
                // from Load recurses 0→1→2→3 and lands here directly.
                MessageBox.Show(
                    DataManageConfig.TranslateString("LABEL_DATAMNG_IMPORT_ALL_SUCCESS"));
                // Disposing ends the wizard; the guard at the top stops any re-entry from children
                // disposed with it.
                Dispose();
            }
        }

        private void ImportAll_Load(object sender, EventArgs e)
        {
            ImportStep();
        }
    }
}
