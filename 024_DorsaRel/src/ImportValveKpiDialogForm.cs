/*
 * Reads the current file and the imported file as DTMDeviceData, and lists in a check-box grid
 * only the imported KPIs whose key is not already taken. On Apply it passes the current KPIs plus
 * the ticked ones to ImportKpis, raises an audit-trail callback and closes. All loading runs from
 * the constructor, so when nothing is offered the caller gets back a form that is already
 * disposed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DorsaRel.Xml;

namespace DorsaRel
{
    /// <summary>
    /// Lets the user tick the valve KPIs of an imported file to add to the current record. KPIs
    /// the current record already holds (same time stamp and data source) are not offered.
    /// </summary>
    public class ImportValveKpiDialogForm : Form
    {
        private readonly XmlDataManageHART xmlMofi = new XmlDataManageHART();
        private readonly ListView kpiGrid = new ListView();
        private readonly Button btnImport = new Button();
        private readonly Button btnCancel = new Button();
        private readonly string g_ImportFile;
        private readonly string g_FullFilePath;
        private readonly IDataManageEvent g_CtrlEvent;
        /// <summary>
        /// Filled in Page_Load with every KPI of the current file, in file order; the Apply handler
        /// starts from this list, so existing KPIs are written back ahead of the new ones.
        /// </summary>
        private readonly List<ValveKpi> currentKpis = new List<ValveKpi>();

        /// <summary>
        /// Like the diagnostic import, the form disposes itself when the file holds no KPIs to
        /// offer.
        /// </summary>
        public ImportValveKpiDialogForm(string importFile, string currentFile, IDataManageEvent ctrlEvent)
        {
            g_ImportFile = importFile;
            g_FullFilePath = currentFile;
            g_CtrlEvent = ctrlEvent;
            InitializeControls();
            Page_Load();
        }

        private void InitializeControls()
        {
            Text = DataManageConfig.TranslateString("LABEL_MDM_IMPORT_VALVE_KPI");
            ClientSize = new Size(777, 321);
            kpiGrid.View = View.Details;
            kpiGrid.CheckBoxes = true;
            kpiGrid.FullRowSelect = true;
            kpiGrid.SetBounds(0, 0, 777, 280);
            kpiGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            foreach (string column in new[] { "TimeStamp", "DataSource", "VHI", "Friction", "Pressure Units" })
            {
                kpiGrid.Columns.Add(DataManageConfig.TranslateString(column), 150);
            }
            btnImport.Text = DataManageConfig.TranslateString("LABEL_CTRL_CHAR_BTN_APPLY");
            btnImport.SetBounds(600, 290, 80, 24);
            // The buttons are anchored bottom right, and the grid to all four edges, so on resize
            // the grid stretches and the buttons stay below it.
            btnImport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnImport.Click += btnImport_Click;
            btnCancel.Text = DataManageConfig.TranslateString("CTL_STD_SIG_CONFIG_CANCEL");
            btnCancel.SetBounds(690, 290, 80, 24);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.Click += delegate { Dispose(); };
            Controls.Add(kpiGrid);
            Controls.Add(btnImport);
            Controls.Add(btnCancel);
        }

        /// <summary>
        /// Two KPIs count as the same when both time stamp and data source match; "T1" and "Device"
        /// give the key "T1_Device".
        /// </summary>
        private static string Key(ValveKpi kpi)
        {
            return kpi.TimeStamp1 + "_" + kpi.DataSource;
        }

        private void Page_Load()
        {
            // The as cast yields null when the read result is null or is not a DTMDeviceData, and
            // a null file is then treated as having no KPIs.
            DTMDeviceData fileData = XmlUtil.XmlToFromFile(g_ImportFile, typeof(DTMDeviceData)) as DTMDeviceData;
            DTMDeviceData currentData = XmlUtil.XmlToFromFile(g_FullFilePath, typeof(DTMDeviceData)) as DTMDeviceData;
            HashSet<string> currentKeys = new HashSet<string>();
            if (currentData != null)
            {
                foreach (ValveKpi kpi in currentData.ValveKpis)
                {
                    currentKpis.Add(kpi);
                    currentKeys.Add(Key(kpi));
                }
            }
            if (fileData != null)
            {
                foreach (ValveKpi kpi in fileData.ValveKpis)
                {
                    // HashSet.Add returns false for a key already present. That skips KPIs the
                    // current file holds and also repeats of a key within the imported file, so
                    // only the first KPI with a given key is listed.
                    if (currentKeys.Add(Key(kpi)))
                    {
                        // The cell order matches the five columns added in InitializeControls, and
                        // Tag keeps the KPI object itself for the Apply handler.
                        ListViewItem item = new ListViewItem(new[] { kpi.TimeStamp1, kpi.DataSource, kpi.VHI, kpi.Friction, kpi.PressureUnits });
                        item.Tag = kpi;
                        kpiGrid.Items.Add(item);
                    }
                }
            }
            // Also reached when neither file could be read.
            if (kpiGrid.Items.Count == 0)
            {
                MessageBox.Show(DataManageConfig.TranslateString("LABEL_DATAMNG_PLEASE_LOAD_A_FILE_WHAT_INCLUDES_VALVE_KPI"));
                Dispose();
            }
        }

        /// <summary>
        /// Adds the ticked KPIs to the current ones and writes them to the current file.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            if (kpiGrid.CheckedItems.Count == 0)
            {
                MessageBox.Show(DataManageConfig.TranslateString("LABEL_DATAMNG_PLEASE_SELECT_AT_LEAST_ONE_VALVE_KPI_TO_IMPORT_TO_DTM"));
                return;
            }
            // Copying leaves currentKpis unchanged; the ticked KPIs follow the current ones in the
            // grid's checked order.
            List<ValveKpi> kpis = new List<ValveKpi>(currentKpis);
            foreach (ListViewItem item in kpiGrid.CheckedItems)
            {
                kpis.Add((ValveKpi)item.Tag);
            }
            xmlMofi.ImportKpis(g_ImportFile, g_FullFilePath, kpis);
            g_CtrlEvent.OnCallBackDtm(CallBackDtmType.AuditTrail, "LABEL_MDM_IMPORT_VALVE_KPI");
            Dispose();
        }
    }
}
