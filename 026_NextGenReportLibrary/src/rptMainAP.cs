/*
 * Fills a GrapeCity ActiveReports section report whose labels, text boxes, pictures and sections
 * are held in the fields below. The caller constructs the report and then calls Initialize with a
 * string-keyed dictionary. Initialize stamps the page header with tag, serial number, print time
 * and operator, works out the export file name and path, and shows or hides the masked-faults
 * controls. Keys missing from the dictionary come back as "N/A" from GetValue. When the report
 * starts, the thread culture is set through CommonHelper; several other handlers here have empty
 * bodies.
 */
using System;
using System.Collections.Generic;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;

namespace NextGenReportLibrary
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class rptMainAP : GrapeCity.ActiveReports.SectionReport
    {
        /// <summary>
        /// Holds the dictionary passed to Initialize and stays null until then. Only the reference
        /// is stored, so later changes the caller makes to that dictionary are visible here.
        /// </summary>
        Dictionary<string, string> m_reportData;
        /// <summary>
        /// Stays null until Initialize sets it to the "Tag" value, an underscore, then the
        /// "DeviceID" value. If both keys are absent the result is "N/A_N/A".
        /// </summary>
        public string strFileName;
        /// <summary>
        /// Set by Initialize from the "Report Path" entry, or "N/A" when that key is absent. It is
        /// public, so the caller reads it directly.
        /// </summary>
        public string strPath;
        /// <summary>
        /// The page header and footer sections are public fields, so code outside the class can
        /// reach them. Their Format handlers below are empty.
        /// </summary>
        public PageHeader pageHeader;
        public PageFooter pageFooter;
        private Picture geLogo;
        private Label lblReportTitle;
        private Label LABEL_CONFIGURATIONINFORMATION;
        private Label LABEL_P_ENABLED;
        private Label LABEL_ERRORBAND;
        private TextBox textBox10;
        private TextBox textBox11;
        private Label LABEL_LCDLANGUAGE;
        private TextBox textBox22;
        private Label LABEL_INPUTSIGNALRANGE;
        private Label LABEL_LOWER;
        private Label LABEL_HIGHER;
        private TextBox textBox21;
        private TextBox textBox23;
        private Label LABEL_P_LOWER;
        private Label LABEL_P_HIGHER;
        private TextBox textBox24;
        private TextBox textBox25;
        private TextBox textBox26;
        private Label LABEL_BUTTONLOCKLEVEL;
        private TextBox textBox28;
        private Label label7;
        private TextBox textBox29;
        private Label label8;
        private TextBox textBox30;
        private Label label9;
        private TextBox textBox32;
        private Label label10;
        private Label LABEL_DOSWITCH1;
        private Label LABEL_FUNCTION;
        private Label LABEL_VALUE;
        private TextBox textBox12;
        private TextBox textBox13;
        private Label LABEL_NORMALLY;
        private TextBox textBox14;
        private Label LABEL_DOSWITCH2;
        private Label LABEL_D2_FUNCTION;
        private Label LABEL_D2_VALUE;
        private TextBox textBox15;
        private TextBox textBox16;
        private Label LABEL_D2_NORMALLY;
        private TextBox textBox17;
        private Label LABEL_POSITIONLIMITS;
        private Label LABEL_NEARCLOSED;
        private Label LABEL_UPPERLIMIT;
        private Label LABEL_LOWERLIMIT;
        private Label LABEL_MASKEDFAULTS;
        private TextBox textBox18;
        private TextBox textBox19;
        private TextBox textBox20;
        private TextBox textBox27;
        private Label LABEL_ALLOWDIAGNOSTICSTUNETOOVERRIDELIMITSENABLED;
        private TextBox textBox31;
        private Picture picture1;
        private Label label11;
        private TextBox textBox33;
        private Label label12;
        private TextBox textBox36;
        private Label label23;
        private Label label24;
        private Label LABEL_OPERATINGDATA;
        private Label LABEL_VALVEPOSITION;
        private Label LABEL_BOARDTEMP;
        private Label LABEL_MANUALSP;
        private TextBox textBox46;
        private Label LABEL_INPUTSIGNAL;
        private Label LABEL_SUPPLYPRESSURE;
        private Label LABEL_ACTPRES1;
        private Label LABEL_ACTPRES2;
        private Label LABEL_IPOUTPUT;
        private TextBox textBox47;
        private TextBox textBox48;
        private TextBox textBox49;
        private TextBox textBox50;
        private TextBox textBox51;
        private TextBox textBox52;
        private Label LABEL_IPCURRENT;
        private TextBox textBox53;
        private TextBox textBox54;
        private Label label26;
        private Label label27;
        private TextBox textBox55;
        private TextBox textBox56;
        private Label label28;
        private Label label29;
        private TextBox textBox58;
        private Label label30;
        private Label label31;
        private TextBox textBox59;
        private TextBox textBox60;
        private Label label32;
        private Label label34;
        private Label label35;
        private Label label36;
        private TextBox textBox61;
        private Label label37;
        private Label label38;
        private Label label39;
        private Label label40;
        private Label label41;
        private TextBox textBox62;
        private TextBox textBox63;
        private TextBox textBox64;
        private TextBox textBox65;
        private TextBox textBox66;
        private TextBox textBox67;
        private TextBox textBox68;
        private Label LABEL_ACTIVEFAULTS;
        private Label label42;
        private TextBox textBox69;
        private TextBox textBox70;
        private TextBox textBox72;
        private Label LABEL_HISTORICALFAULTS;
        private Label LABEL_PADJ;
        private TextBox textBox77;
        private Label LABEL_BETA;
        private TextBox textBox79;
        private Label label48;
        private TextBox textBox82;
        private Label label49;
        private TextBox textBox83;
        private Label label51;
        private TextBox textBox85;
        private Label label52;
        private TextBox textBox86;
        private Label label46;
        private Label label151;
        private TextBox textBox186;
        private Label label157;
        private TextBox textBox189;
        private Label label159;
        private TextBox textBox192;
        private Label label161;
        private TextBox textBox195;
        private Label label163;
        private TextBox textBox198;
        private Label label165;
        private Label LABEL_O;
        private Label LABEL_BOOST;
        private TextBox textBox80;
        private TextBox textBox81;
        private Label label43;
        private Label LABEL_DOSW2STATE;
        private Label label44;
        private TextBox textBox73;
        private Label LABEL_DOSW1STATE;
        private TextBox textBox74;
        private TextBox textBox75;
        private Label label45;
        private TextBox textBox199;
        private PageBreak pageBreak2;
        private Picture picture2;
        public Detail detail;
        private Label LABEL_DEVICETAG;
        private Label LABEL_DEVICEMODEL;
        private Label LABEL_DEVICESN;
        private TextBox TEXTBOX_DEVICETAG;
        private Label LABEL_LONGTAG;
        private Label LABEL_DTMVERSION;
        private Label LABEL_MESSAGE;
        private Label LABEL_ARTREV;
        private Label LABEL_DEVTYPEREV;
        private Label LABEL_ASSEMBLY;
        private Label LABEL_MFGDATE;
        private Label LABEL_DESCRIPTOR;
        private Label LABEL_POLLINGADDR;
        private TextBox TEXTBOX_DEVICEID;
        private TextBox TEXTBOX_DEVICEMODEL;
        private TextBox TEXTBOX_LONGTAG;
        private TextBox TEXTBOX_DTMVERSION;
        private TextBox TEXTBOX_MESSAGE;
        private TextBox TEXTBOX_ARTREV;
        private TextBox TEXTBOX_DEVTYPEREV;
        private TextBox TEXTBOX_ASSEMBLY;
        private TextBox TEXTBOX_MFGDATE;
        private TextBox TEXTBOX_DESCRIPTOR;
        private TextBox TEXTBOX_POLLINGADDR;
        private Label LABEL_GENERALINFORMATION;
        private Label LABEL_DEVICEID;
        private TextBox TEXTBOX_DEVICESN;
        private Label LABEL_I;
        private TextBox textBox78;
        private Label label50;
        private TextBox textBox84;
        private Label label4;
        private Label label6;
        private Label label53;
        private Label label54;
        private Label label55;
        private TextBox textBox1;
        private Label label150;
        private Label label1;
        private Label labelTag;
        private Label label3;
        private Label labelTime;
        private Label label5;
        private Label labelOper;
        private Label label2;
        private Label labelSN;
        private Label PARA_DESCRIPTOR;
        private TextBox textBox34;
        private TextBox textBox35;
        private TextBox textBox38;
        private TextBox textBox39;
        private TextBox textBox40;
        private TextBox textBox41;
        private TextBox textBox42;
        private TextBox textBox43;
        private TextBox textBox44;
        private TextBox textBox57;
        private TextBox textBox71;
        private TextBox textBox76;
        private TextBox textBox87;
        private TextBox textBox88;
        private TextBox textBox89;
        private TextBox textBox90;
        private TextBox textBox91;
        private TextBox textBox92;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox textBox6;
        private Label label13;
        private TextBox textBox7;

        /// <summary>
        /// Starts as an empty dictionary when the report is constructed.
        /// </summary>
        private Dictionary<string, string> m_labelDic = new Dictionary<string, string>();

        /// <summary>
        /// Builds the report layout and then overrides the page margins.
        /// </summary>
        public rptMainAP()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so these margin values replace any margins set
            // during layout setup.
            this.PageSettings.Margins = new GrapeCity.ActiveReports.Document.Section.Margins(0.6F, 0.5F, 0.4F, 0.1F);
        }

        /// <summary>
        /// Empty Format handler for the detail section, so the detail band is rendered with no
        /// changes from code.
        /// </summary>
        private void detail_Format(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Public and empty, unlike rptMainAP_ReportStart below, which does the start-up work.
        /// </summary>
        public void ActiveReport_ReportStart(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The data-initialize and fetch-data handlers do nothing. Field values therefore come only
        /// from whatever the layout binds, not from code here.
        /// </summary>
        private void OnDataInitialize(object sender, EventArgs eArgs)
        {
        }
        private void OnFetchData(object sender, FetchEventArgs eArgs)
        {
        }

        /// <summary>
        /// Runs when report processing begins. CommonHelper sets the current thread's culture at
        /// this point, so formatting done afterwards on this thread uses that culture.
        /// </summary>
        private void rptMainAP_ReportStart(object sender, EventArgs e)
        {
            CommonHelper.SetCurrentThreadCultureInfo();
        }

        /// <summary>
        /// Call this after construction and before the report is run. Otherwise the header labels
        /// keep their layout text, and strFileName and strPath stay null. A null reportData fails
        /// at the first GetValue call with a NullReferenceException, because ContainsKey is called
        /// on it.
        /// </summary>
        public void Initialize(Dictionary<string, string> reportData, bool bSupportFaultMask)
        {
            m_reportData = reportData;
            // Captures local time once, to the minute, in a fixed year-month-day hour:minute
            // pattern with a 24-hour clock. The header shows when Initialize ran, not when each
            // page was rendered.
            string timeStr = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            // Records the user name of the account the process runs under, not a value from the
            // dictionary.
            string operStr = System.Environment.UserName;
            // "Tag" is looked up twice: once for the header label and again for the file name
            // below. Both therefore get the same text, including "N/A" when the key is missing.
            labelTag.Text = GetValue(m_reportData, "Tag");
            labelTime.Text = timeStr;
            labelOper.Text = operStr;
            labelSN.Text = GetValue(m_reportData, "Serial Number");
            // Example: "Tag" = "FV101" and "DeviceID" = "42" give "FV101_42". No characters are
            // stripped, so the file name contains whatever the tag holds.
            strFileName = GetValue(m_reportData, "Tag") + "_" + GetValue(m_reportData, "DeviceID");
            strPath = GetValue(m_reportData, "Report Path");

            // Only this text box and its label are toggled. Passing false hides the masked-faults
            // line, and true makes both visible.
            this.textBox18.Visible = bSupportFaultMask;
            this.LABEL_MASKEDFAULTS.Visible = bSupportFaultMask;
        }

        /// <summary>
        /// Returns the stored value for key, or the literal "N/A" when the key is absent. A key
        /// that is present with a null value returns null, not "N/A". A null key throws
        /// ArgumentNullException from ContainsKey. Key matching follows whatever comparer the
        /// caller's dictionary was built with.
        /// </summary>
        private string GetValue(Dictionary<string, string> positionerDataList, string key)
        {
            if (positionerDataList.ContainsKey(key))
            {
                return positionerDataList[key];
            }
            return "N/A";
        }

        /// <summary>
        /// Header and footer Format handlers are empty. Header text is set once in Initialize, not
        /// per page.
        /// </summary>
        private void pageHeader_Format(object sender, System.EventArgs e)
        {
        }

        private void pageFooter_Format(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Adds no cleanup of its own; it passes the disposing flag straight to the base report.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
