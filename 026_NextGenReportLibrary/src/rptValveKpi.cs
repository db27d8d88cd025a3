/*
 * Defines an ActiveReports section report for valve KPI data whose header labels are filled from a
 * string-keyed dictionary. The constructor builds the layout and then sets the page margins.
 * Callers then call Initialize with the data dictionary, which stamps the tag, serial number,
 * print time and current Windows user into header labels. Initialize also derives strFileName and
 * strPath for the caller to read afterwards. Every lookup goes through GetValue, so an absent key
 * shows as "N/A" instead of throwing.
 */
namespace NextGenReportLibrary
{
    using System;
    using System.Runtime.InteropServices;
    using GrapeCity.ActiveReports;
    using GrapeCity.ActiveReports.Document.Section;
    using GrapeCity.ActiveReports.SectionReportModel;
    using System.Collections.Generic;

    [ComVisible(false)]
    public partial class rptValveKpi : SectionReport
    {
        /// <summary>
        /// Holds the caller's dictionary by reference, not a copy; it stays null until Initialize
        /// assigns it.
        /// </summary>
        Dictionary<string, string> m_reportData;
        Dictionary<string, string> m_labelDic = new Dictionary<string, string>();

        /// <summary>
        /// Stays null until Initialize runs, then holds the tag and device ID joined by an
        /// underscore, with no extension added.
        /// </summary>
        public string strFileName;
        /// <summary>
        /// Taken from the "Local Path" entry; it becomes "N/A" rather than null or empty when the
        /// key is absent.
        /// </summary>
        public string strPath;

        private Picture geLogo;
        private Label lblReportTitle;
        private Label label53;
        private Label LABEL_UNITCONFIGURATION;
        private Label LABEL_POSITIONERROR;
        private Label label54;
        private TextBox textBox88;
        private Label label55;
        private TextBox textBox89;
        private Label label56;
        private TextBox textBox90;
        private Label label57;
        private TextBox textBox91;
        private Label label58;
        private TextBox textBox92;
        private Label label59;
        private TextBox textBox93;
        private Label label60;
        private TextBox textBox94;
        private Label label61;
        private TextBox textBox95;
        private TextBox textBox96;
        private TextBox textBox97;
        private TextBox textBox98;
        private TextBox textBox99;
        private TextBox textBox100;
        private TextBox textBox101;
        private TextBox textBox102;
        private TextBox textBox103;
        private Label label62;
        private Label label63;
        private Label label64;
        private Label label65;
        private TextBox textBox104;
        private Label label66;
        private TextBox textBox105;
        private Label label67;
        private TextBox textBox106;
        private Label label68;
        private TextBox textBox107;
        private Label label69;
        private TextBox textBox108;
        private Label label70;
        private TextBox textBox109;
        private Label label71;
        private TextBox textBox110;
        private Label label72;
        private TextBox textBox111;
        private TextBox textBox112;
        private TextBox textBox113;
        private TextBox textBox114;
        private TextBox textBox115;
        private TextBox textBox116;
        private TextBox textBox117;
        private TextBox textBox118;
        private TextBox textBox119;
        private Label label73;
        private Label label75;
        private Label LABEL_DEADZONE;
        private Label label76;
        private TextBox textBox120;
        private TextBox textBox121;
        private Label label77;
        private TextBox textBox122;
        private Label label78;
        private TextBox textBox123;
        private Label label79;
        private TextBox textBox124;
        private Label label80;
        private TextBox textBox125;
        private Label label81;
        private Label label82;
        private TextBox textBox126;
        private Label label83;
        private TextBox textBox127;
        private TextBox textBox128;
        private TextBox textBox129;
        private Label label84;
        private TextBox textBox130;
        private Label label85;
        private Label label86;
        private TextBox textBox131;
        private Label label87;
        private TextBox textBox132;
        private Label label88;
        private TextBox textBox133;
        private Label label89;
        private TextBox textBox134;
        private TextBox textBox135;
        private Label label92;
        private Label label93;
        private Label label94;
        private TextBox textBox137;
        private TextBox textBox138;
        private Label label95;
        private Label label96;
        private Label label97;
        private Label label98;
        private Label label99;
        private TextBox textBox139;
        private Label label100;
        private Picture picture3;
        /// <summary>
        /// The detail, header and footer sections are public so code outside the class can reach
        /// them.
        /// </summary>
        public Detail detail;
        public PageHeader pageHeader;
        public PageFooter pageFooter;
        private Label label150;
        private Label label1;
        private Label labelTag;
        private Label label3;
        private Label labelTime;
        private Label label5;
        private Label labelOper;
        private Label label2;
        private Label labelSN;
        private Label label74;

        public rptValveKpi()
        {
            //
            // Windows 窗體設計器支援的必要項
            //
            InitializeComponent();

            // Runs after InitializeComponent, so these margins replace any margins set during
            // layout construction.
            PageSettings.Margins = new Margins(0.6f, 0.5f, 0.4f, 0.1f);
        }

        private void detail_Format(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Call after construction and before the report is run. It writes into the label fields,
        /// so they must already exist.
        /// </summary>
        public void Initialize(Dictionary<string,string>reportData,string fileName)
        {
            m_reportData = reportData;

            // The format gives a 24-hour clock with minutes but no seconds, so 2:05 PM prints as
            // hour 14 and minute 05. It uses local time when Initialize is called, not when the
            // report renders.
            string printTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            // Records the account running the process as the operator, not a value from the data
            // dictionary.
            string printOper = Environment.UserName;

            labelTag.Text=this.GetValue(m_reportData, "Tag");
            labelTime.Text = printTime;
            labelOper.Text = printOper;
            this.labelSN.Text=this.GetValue(m_reportData, "Serial Number");
            // For example, tag "FV-101" with device ID "7" yields "FV-101_7". If both keys are
            // missing, the name becomes "N/A_N/A", so different reports can produce the same name.
            this.strFileName = this.GetValue(m_reportData, "Tag")+"_"+this.GetValue(m_reportData, "DeviceID") ;
            this.strPath = this.GetValue(m_reportData, "Local Path");
        }

        /// <summary>
        /// Gets positioner data according to its agrument.
        /// </summary>
        /// <param name="positionerDataList">Positioner data dictionary.</param>
        /// <param name="key">Parameter's name.</param>
        private string GetValue(Dictionary<string, string> positionerDataList, string key)
        {
            // The lookup uses whatever key comparer the caller's dictionary was built with. A null
            // dictionary or a null key throws here instead of falling back to "N/A".
            if (positionerDataList.ContainsKey(key))
            {
                return positionerDataList[key];
            }
            else
            {
                // A present key whose value is null or empty is returned as is; only an absent key
                // yields this placeholder.
                return "N/A";
            }
        }

        protected override void Dispose(bool disposing)
        {
            // No resources of its own are released here; disposal is left entirely to the base
            // report.
            base.Dispose(disposing);
        }
    }
}
