using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using DorsaRel;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

namespace NextGenReportLibrary
{
    /// <summary>
    /// Shared frame of the test pages: the usual page header and tag/time/operator/serial-number footer, the public
    /// sections the preview localises, Initialize filling the footer and export name like the other pages, and the
    /// curve drawing of a test's steps.
    /// </summary>
    [ComVisible(false)]
    public abstract class ReportPage : SectionReport
    {
        protected Dictionary<string, string> m_reportData;
        public string strFileName;
        public string strPath;

        public PageHeader pageHeader = new PageHeader();
        public Detail detail = new Detail();
        public PageFooter pageFooter = new PageFooter();
        protected readonly Label labelTag = new Label();
        protected readonly Label labelTime = new Label();
        protected readonly Label labelOper = new Label();
        protected readonly Label labelSN = new Label();

        protected ReportPage()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportPage));
            ReportPageParts.FillHeader(pageHeader, (System.IO.Stream)resources.GetObject("geLogo.ImageData"));
            ReportPageParts.FillFooter(pageFooter, labelTag, labelTime, labelOper, labelSN);
            detail.Name = "detail";
            PageSettings.PaperHeight = 11F;
            PageSettings.PaperWidth = 8.5F;
            PrintWidth = 7.059F;
            Sections.Add(pageHeader);
            Sections.Add(detail);
            Sections.Add(pageFooter);
            PageSettings.Margins = new GrapeCity.ActiveReports.Document.Section.Margins(0.6F, 0.5F, 0.4F, 0.1F);
        }

        /// <summary>Fills the footer and the export name; a missing key shows "N/A".</summary>
        public void Initialize(Dictionary<string, string> reportData, string fileName)
        {
            m_reportData = reportData;
            labelTag.Text = GetValue(m_reportData, "Tag");
            labelTime.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            labelOper.Text = Environment.UserName;
            labelSN.Text = GetValue(m_reportData, "Serial Number");
            strFileName = GetValue(m_reportData, "Tag") + "_" + GetValue(m_reportData, "DeviceID");
            strPath = GetValue(m_reportData, "Local Path");
        }

        private static string GetValue(Dictionary<string, string> positionerDataList, string key)
        {
            return positionerDataList.ContainsKey(key) ? positionerDataList[key] : "N/A";
        }

        /// <summary>
        /// Adds one series per step of the test, each from the step's Points ("x1,y1,x2,y2,..."), coloured in turn
        /// from colors and named legendText plus the step number.
        /// </summary>
        protected static void AddCurves(ChartControl chart, Test test, Color[] colors, string legendText)
        {
            if (test == null) return;
            int i = 0;
            foreach (var step in test.Steps)
            {
                if (string.IsNullOrEmpty(step.Points)) continue;
                var series = new GrapeCity.ActiveReports.Chart.Series();
                series.Line = new GrapeCity.ActiveReports.Chart.Graphics.Line(colors[i % colors.Length], 1);
                series.Type = GrapeCity.ActiveReports.Chart.ChartType.LineXY;
                series.LegendText = legendText + "_" + (i + 1);
                var values = DorsaRel.Utils.Utility.ConvertCulturefloatArray(step.Points.Trim().Split(new[] { "," }, StringSplitOptions.RemoveEmptyEntries));
                for (int index = 0; index + 1 < values.Length; index += 2)
                    series.Points.AddXY(values[index], values[index + 1]);
                chart.Series.Add(series);
                i++;
            }
        }

        /// <summary>The "Comments:" caption and the comment box, whose text is the report-data key of the test's comment.</summary>
        protected void AddComments(float top, string commentKey)
        {
            var caption = ReportPageParts.NewLabel("labelComments", "LABEL_STD_SIG_RESULT_COMMENTS", "Comments:", 0F, top, 0.778F, 0.24F,
                "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: top; ddo-char-set: 0");
            var comments = new RichTextBox { Name = "richTextBoxComments", Left = 0.784F, Top = top, Width = 6.213F, Height = 1.375F, Font = new Font("Arial", 10F) };
            comments.Text = commentKey;
            detail.Controls.AddRange(new ARControl[] { caption, comments });
            detail.Height = Math.Max(detail.Height, top + comments.Height);
        }
    }
}
