using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using DorsaRel;
using DorsaRel.Xml;

namespace NextGenReportLibrary
{
    /// <summary>
    /// The report server the host calls through COM: it takes the host's text map and data, builds the report data
    /// for the preview and shows the combined report. It also holds the translation helpers the pages use.
    /// </summary>
    [ComVisible(true)]
    [Guid("1D4F6FC4-5732-41C0-9FBE-5C8D3BAB916E")]
    [ClassInterface(ClassInterfaceType.None)]
    [ProgId("NextGenReportLibrary.ReportClass")]
    public class ReportClass : IReport
    {
        private IQueryReportData m_dtm;
        private XmlDataManageHART m_xmlDM;
        private Dictionary<string, string> m_positionerDatas = new Dictionary<string, string>();
        private Dictionary<string, Test> m_testDatas = new Dictionary<string, Test>();
        private List<string> m_detailLines = new List<string>();
        private bool m_isStandard;
        private ProgressbarForm m_progressForm;
        private ReportPreviewForm m_previewForm;

        /// <summary>The text of key in the host's text map; the key itself when the map has no text for it.</summary>
        public static string TranslateString(string key)
        {
            string text;
            if (key != null && SytaNix.ViewDiagResult.m_TextMap != null &&
                SytaNix.ViewDiagResult.m_TextMap.TryGetValue(key, out text) && !string.IsNullOrEmpty(text))
            {
                return text;
            }
            return key;
        }

        /// <summary>A device value in the host's language: a known choice text goes through its label key, any other value is kept.</summary>
        public static string TranslateValueString(string value)
        {
            return TranslateString(MapTextLabel.GetLabelMap(value));
        }

        public void Initialize(IQueryReportData dtm)
        {
            m_dtm = dtm;
        }

        /// <summary>Takes the host's compressed text map, as the diagnostics control does.</summary>
        public void UpdateCtrlTexts(string texts)
        {
            SytaNix.ViewDiagResult.m_TextMap = SytaNix.ToolUtility.DecompressionString(texts);
        }

        /// <summary>Shows the "generating report" progress window while the data is gathered.</summary>
        public void PreReport()
        {
            m_progressForm = new ProgressbarForm();
            m_progressForm.Show();
        }

        /// <summary>
        /// Builds the report data from the host's ExInfo document (strRtn), merged into the device's data store: the device, system and configuration values
        /// in their report form, the host's current values of the report tags, the newest test of each type with its
        /// results ("type_result") and the detail lines of the extended signature. isStandard selects the standard
        /// layout, which leaves out the KPI page.
        /// </summary>
        public void DoReport(string strRtn, bool isStandard)
        {
            m_isStandard = isStandard;
            m_xmlDM = new XmlDataManageHART();
            // Synchronize merges the document into the device's data store; it answers "" when the document cannot be read.
            if (string.IsNullOrEmpty(m_xmlDM.Synchronize(strRtn)))
            {
                return;
            }
            var deviceData = m_xmlDM.GetCache();
            if (deviceData == null)
            {
                return;
            }
            m_xmlDM.GetDataManageConfigInfo(deviceData);

            m_positionerDatas = new Dictionary<string, string>();
            foreach (var variable in deviceData.DtmDataSet.DeviceDatas.Concat(deviceData.DtmDataSet.SysVaris).Concat(deviceData.Configuration.Varis))
            {
                m_positionerDatas[variable.Name] = m_xmlDM.Config != null
                    ? m_xmlDM.Config.GetReportChoiceWithoutTranslate(variable.Name, variable.Value ?? "")
                    : variable.Value;
            }
            if (m_dtm != null)
            {
                foreach (var tag in DeviceConstants.TagList)
                {
                    var value = m_dtm.GetReportData(tag);
                    if (value != null)
                    {
                        m_positionerDatas[tag] = value;
                    }
                }
            }

            // The store lists tests newest first; taken oldest first, later runs of a type replace earlier ones, so each type keeps its newest run.
            m_testDatas = new Dictionary<string, Test>();
            foreach (var test in deviceData.Tests.Where(t => !string.IsNullOrEmpty(t.Type)).OrderBy(t => t.Header.Time_t, StringComparer.Ordinal))
            {
                m_testDatas[test.Type] = test;
            }
            foreach (var baseline in m_xmlDM.g_StdSigCache)
            {
                m_testDatas[baseline.Key] = baseline.Value;
            }
            foreach (var test in m_testDatas)
            {
                foreach (var property in typeof(GeneralResults).GetProperties())
                {
                    var value = property.GetValue(test.Value.GeneralResults, null) as string;
                    if (value != null)
                    {
                        m_positionerDatas[test.Key + "_" + property.Name] = value;
                    }
                }
                // The signature and step pages read these under their own names; time and settings as the import dialog shows them.
                var results = test.Value.GeneralResults;
                long time;
                var pageValues = new Dictionary<string, string>
                {
                    { "AverageFriction", results.AveFric }, { "MinFriction", results.MinFric }, { "MaxFriction", results.MaxFric },
                    { "HighSpringRange", results.HiSpringRange }, { "SupplyPres", test.Value.SignatureSettings.SupplyPres },
                    { "Timestamp", long.TryParse(test.Value.Header.Time_t, out time) ? DataAnalysisModule.ConversionUtil.ConvertFromTime(time).ToString() : null },
                    { "SignatureSettings", test.Value.SignatureSettings.GetCondition(test.Value) }
                };
                foreach (var pageValue in pageValues.Where(v => v.Value != null))
                {
                    m_positionerDatas[test.Key + "_" + pageValue.Key] = pageValue.Value;
                }
            }

            // The newest recorded comment fills the comments page.
            var newestComment = deviceData.Comments.LastOrDefault();
            if (newestComment != null)
            {
                m_positionerDatas["DATAMANAGE_COMMENTS"] = newestComment.Notes;
            }

            Test extended;
            m_detailLines = m_testDatas.TryGetValue("SIG-EXT", out extended)
                ? extended.GetSteps().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList()
                : new List<string>();
        }

        /// <summary>Closes the progress window and shows the preview of the report DoReport prepared.</summary>
        public void ShowReport()
        {
            if (m_progressForm != null)
            {
                m_progressForm.Close();
                m_progressForm = null;
            }
            if (m_xmlDM == null || m_xmlDM.Config == null)
            {
                return;
            }
            m_previewForm = new ReportPreviewForm(m_positionerDatas, m_testDatas, m_detailLines, m_xmlDM, m_isStandard);
            m_previewForm.Show();
        }

        public bool IsOpen()
        {
            return m_previewForm != null && !m_previewForm.IsDisposed && m_previewForm.Visible;
        }

        /// <summary>Saves the device data the report was built from, tests and their curves included, to devPath.</summary>
        public bool SaveTestGraph(string devPath)
        {
            if (m_xmlDM == null || string.IsNullOrEmpty(devPath))
            {
                return false;
            }
            m_xmlDM.SaveCacheToFile(devPath);
            return File.Exists(devPath);
        }
    }
}
