/*
 * Builds a section report whose header labels and output name come from a string dictionary of
 * device data. The caller constructs it, which lays out the controls and then sets the page
 * margins, and then calls Initialize with the data. Initialize keeps the dictionary, stamps the
 * current time and the user name, copies the tag and serial number into header labels, and works
 * out a file name and path that the caller reads back from public fields. Each lookup goes through
 * GetValue, which turns a missing key into "N/A". rptMain_ReportStart sets the thread culture
 * through a shared helper, and the other event handlers are empty.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using GrapeCity.ActiveReports;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;

namespace NextGenReportLibrary
{
    /// <summary>
    /// Summary description for rptMain.
    /// </summary>
    [ComVisible(false)]
    public partial class rptMain : SectionReport
    {
        /// <summary>
        /// Sets the margins after InitializeComponent on purpose. Layout code that runs first may
        /// assign its own margins, and assigning them afterwards means these values are the ones in
        /// force. Moving the assignment above InitializeComponent would let the layout values win
        /// again.
        /// </summary>
        public rptMain()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The Margins constructor takes left, right, top and bottom in that order, in inches.
            // This gives 0.6 left, 0.5 right, 0.4 top and 0.1 bottom, which leaves almost no space
            // below the footer.
            this.PageSettings.Margins = new GrapeCity.ActiveReports.Document.Section.Margins(0.6F, 0.5F, .4F, .1F);
        }

        Dictionary<string, string> m_labelDic = new Dictionary<string, string>();
        /// <summary>
        /// Holds the same dictionary object the caller passed to Initialize, not a copy, so later
        /// changes the caller makes to it can be seen here. It stays null until Initialize runs.
        /// </summary>
        Dictionary<string, string> m_reportData;
        /// <summary>
        /// Public so the caller can read the output name after Initialize. It is built from the
        /// "Tag" and "DeviceID" entries joined by an underscore, and it stays null if Initialize is
        /// never called.
        /// </summary>
        public string strFileName;
        /// <summary>
        /// Takes the "Report Path" entry from Initialize, or "N/A" when the dictionary has no such
        /// key. Callers that build a file location from it should check for that placeholder.
        /// </summary>
        public string strPath;
        #region ActiveReports Designer generated code
        /// <summary>
        /// Sections and controls of the layout. Within this class only labelTag, labelTime,
        /// labelOper and labelSN receive text from code. Every other control shows whatever the
        /// layout gives it.
        /// </summary>
        public GrapeCity.ActiveReports.SectionReportModel.PageHeader pageHeader;
        public GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_POSITIONERHARDWAREINFORMATION;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_MODULENAME;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_SERIALNUMBER;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_FIRMWAREVERSION;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_HARDWAREREVISION;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox2;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox3;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox4;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_PNEUMATICSMODULE;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox1;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox5;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox6;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_OPTIONMODULE;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox7;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox8;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox9;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_LCDMODULE;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_CONFIGURATIONINFORMATION;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_P_ENABLED;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_ERRORBAND;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox10;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox11;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_LCDLANGUAGE;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox22;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_INPUTSIGNALRANGE;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_LOWER;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_HIGHER;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox21;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox23;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_P_LOWER;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_P_HIGHER;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox24;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox25;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox26;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_BUTTONLOCKLEVEL;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox28;
        private GrapeCity.ActiveReports.SectionReportModel.Label label7;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox29;
        private GrapeCity.ActiveReports.SectionReportModel.Label label8;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox30;
        private GrapeCity.ActiveReports.SectionReportModel.Label label9;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox32;
        private GrapeCity.ActiveReports.SectionReportModel.Label label10;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_DOSWITCH1;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_FUNCTION;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_VALUE;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox12;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox13;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_NORMALLY;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox14;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_DOSWITCH2;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_D2_FUNCTION;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_D2_VALUE;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox15;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox16;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_D2_NORMALLY;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox17;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_POSITIONLIMITS;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_NEARCLOSED;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_UPPERLIMIT;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_LOWERLIMIT;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_MASKEDFAULTS;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox18;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox19;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox20;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox27;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_ALLOWDIAGNOSTICSTUNETOOVERRIDELIMITSENABLED;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox31;
        private GrapeCity.ActiveReports.SectionReportModel.Picture picture1;
        private GrapeCity.ActiveReports.SectionReportModel.Label label11;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox33;
        private GrapeCity.ActiveReports.SectionReportModel.Label label12;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox36;
        private GrapeCity.ActiveReports.SectionReportModel.Label label23;
        private GrapeCity.ActiveReports.SectionReportModel.Label label24;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_OPERATINGDATA;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_BOARDTEMP;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_SUPPLYPRESSURE;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_ACTPRES1;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_ACTPRES2;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_IPOUTPUT;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox47;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox49;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox50;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox51;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox52;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_IPCURRENT;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox53;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox54;
        private GrapeCity.ActiveReports.SectionReportModel.Label label27;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox55;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox56;
        private GrapeCity.ActiveReports.SectionReportModel.Label label29;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox58;
        private GrapeCity.ActiveReports.SectionReportModel.Label label30;
        private GrapeCity.ActiveReports.SectionReportModel.Label label31;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox59;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox60;
        private GrapeCity.ActiveReports.SectionReportModel.Label label32;
        private GrapeCity.ActiveReports.SectionReportModel.Label label34;
        private GrapeCity.ActiveReports.SectionReportModel.Label label35;
        private GrapeCity.ActiveReports.SectionReportModel.Label label36;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox61;
        private GrapeCity.ActiveReports.SectionReportModel.Label label37;
        private GrapeCity.ActiveReports.SectionReportModel.Label label38;
        private GrapeCity.ActiveReports.SectionReportModel.Label label39;
        private GrapeCity.ActiveReports.SectionReportModel.Label label40;
        private GrapeCity.ActiveReports.SectionReportModel.Label label41;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox62;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox63;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox64;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox65;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox66;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox67;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox68;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_ACTIVEFAULTS;
        private GrapeCity.ActiveReports.SectionReportModel.Label label42;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox69;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox70;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox72;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_HISTORICALFAULTS;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_PADJ;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox77;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_BETA;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox79;
        private GrapeCity.ActiveReports.SectionReportModel.Label label48;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox82;
        private GrapeCity.ActiveReports.SectionReportModel.Label label49;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox83;
        private GrapeCity.ActiveReports.SectionReportModel.Label label51;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox85;
        private GrapeCity.ActiveReports.SectionReportModel.Label label52;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox86;
        private GrapeCity.ActiveReports.SectionReportModel.Label label46;
        private GrapeCity.ActiveReports.SectionReportModel.Label label151;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_O;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_BOOST;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox80;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox81;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_DOSW2STATE;
        private GrapeCity.ActiveReports.SectionReportModel.Label label44;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox73;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_DOSW1STATE;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox74;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox75;
        private GrapeCity.ActiveReports.SectionReportModel.Label label45;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox199;
        private GrapeCity.ActiveReports.SectionReportModel.PageBreak pageBreak2;
        private GrapeCity.ActiveReports.SectionReportModel.Picture picture2;
        /// <summary>
        /// Public like the page header and footer, so code outside the class can reach the detail
        /// section directly.
        /// </summary>
        public GrapeCity.ActiveReports.SectionReportModel.Detail detail;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_DEVICETAG;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_DEVICEMODEL;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_DEVICESN;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox TEXTBOX_DEVICETAG;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_LONGTAG;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_DTMVERSION;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_MESSAGE;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_ARTREV;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_DEVTYPEREV;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_MFGDATE;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_DESCRIPTOR;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox TEXTBOX_DEVICEID;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox TEXTBOX_DEVICEMODEL;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox TEXTBOX_DTMVERSION;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox TEXTBOX_MESSAGE;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox TEXTBOX_ARTREV;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox TEXTBOX_DEVTYPEREV;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox TEXTBOX_MFGDATE;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox TEXTBOX_DESCRIPTOR;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_GENERALINFORMATION;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_DEVICEID;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox TEXTBOX_DEVICESN;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_I;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox78;
        private GrapeCity.ActiveReports.SectionReportModel.Label label50;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox84;
        private GrapeCity.ActiveReports.SectionReportModel.Label label4;
        private GrapeCity.ActiveReports.SectionReportModel.Label label6;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_ASSEMBLY;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_POLLINGADDR;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox TEXTBOX_LONGTAG;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox TEXTBOX_ASSEMBLY;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox TEXTBOX_POLLINGADDR;
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;
        /// <summary>
        /// Receives the "Tag" entry from Initialize, or "N/A" when that key is absent.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTag;
        private GrapeCity.ActiveReports.SectionReportModel.Label label3;
        /// <summary>
        /// Receives the local date and time at the moment Initialize runs, to the minute.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTime;
        private GrapeCity.ActiveReports.SectionReportModel.Label label5;
        /// <summary>
        /// Receives Environment.UserName, the name of the account the current thread runs under.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelOper;
        private GrapeCity.ActiveReports.SectionReportModel.Label label2;
        /// <summary>
        /// Receives the "Serial Number" entry, looked up with that exact spelling and spacing, or
        /// "N/A" when it is absent.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelSN;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblReportTitle;
        private GrapeCity.ActiveReports.SectionReportModel.Label label150;
        private GrapeCity.ActiveReports.SectionReportModel.Label PARA_DESCRIPTOR;
        private GrapeCity.ActiveReports.SectionReportModel.Label label157;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox189;
        private GrapeCity.ActiveReports.SectionReportModel.Label label159;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox192;
        private GrapeCity.ActiveReports.SectionReportModel.Label label161;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox195;
        private GrapeCity.ActiveReports.SectionReportModel.Label label163;
        private GrapeCity.ActiveReports.SectionReportModel.Label label165;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox186;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox198;
        private GrapeCity.ActiveReports.SectionReportModel.Label label26;
        private GrapeCity.ActiveReports.SectionReportModel.Label label28;
        private GrapeCity.ActiveReports.SectionReportModel.Label label43;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox37;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox45;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox34;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox35;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox38;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox39;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox40;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox41;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox42;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox43;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox44;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox57;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox71;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox76;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox87;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox88;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox89;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox90;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox91;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox92;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox93;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox94;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox95;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox96;
        private GrapeCity.ActiveReports.SectionReportModel.Picture geLogo;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox98;
        private GrapeCity.ActiveReports.SectionReportModel.Label label14;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox99;
        private GrapeCity.ActiveReports.SectionReportModel.Label label15;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox100;
        private GrapeCity.ActiveReports.SectionReportModel.Line line1;
        private GrapeCity.ActiveReports.SectionReportModel.Line line2;
        private GrapeCity.ActiveReports.SectionReportModel.Label label13;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox97;
        private GrapeCity.ActiveReports.SectionReportModel.Label label16;
        private GrapeCity.ActiveReports.SectionReportModel.Label label17;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox101;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox102;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox46;
        private GrapeCity.ActiveReports.SectionReportModel.Label LABEL_INPUTSIGNAL;
        private GrapeCity.ActiveReports.SectionReportModel.Label label18;
        #endregion

        /// <summary>
        /// Has no body, so formatting the detail section leaves every control as the layout built
        /// it.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Public and empty. The culture setup for report start happens in rptMain_ReportStart
        /// instead.
        /// </summary>
        public void ActiveReport_ReportStart(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empty. No fields are added or bound here, so the report's values come only from what
        /// Initialize writes into the labels.
        /// </summary>
        private void OnDataInitialize(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Empty. Nothing is read or set on eArgs here, so the detail content does not change from
        /// one fetch to the next.
        /// </summary>
        private void OnFetchData(object sender, GrapeCity.ActiveReports.SectionReport.FetchEventArgs eArgs)
        {
        }

        /// <summary>
        /// Runs the shared culture setup at report start. Culture-dependent formatting done during
        /// rendering after this point uses whatever culture the helper sets on the current thread.
        /// </summary>
        private void rptMain_ReportStart(object sender, EventArgs e)
        {
            // Affects only the thread that runs this handler. Text formatted before this call,
            // such as the time Initialize writes if it runs earlier, uses the culture the thread
            // had at that time.
            CommonHelper.SetCurrentThreadCultureInfo();
        }

        /// <summary>
        /// Must be called with a non-null dictionary before the report is rendered. GetValue calls
        /// ContainsKey on it, so passing null throws on the first lookup. Keys are matched with the
        /// dictionary's own comparer. A dictionary built with the default comparer needs the exact
        /// case: "Tag", "Serial Number", "DeviceID" and "Report Path". Calling it again overwrites
        /// every label, the stored dictionary and both public fields with the new values.
        /// </summary>
        public void Initialize(Dictionary<string, string> reportData, bool bSupportFaultMask)
        {
            // Stores the reference for later use, although each lookup below passes the dictionary
            // to GetValue explicitly.
            m_reportData = reportData;
            // Tag SN
            string time = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            // Read each time Initialize runs, so a report built under another account shows that
            // account's name.
            string oper = Environment.UserName;
            // GetValue is called again for "Tag" when strFileName is built. Both reads return the
            // same text unless the dictionary changes in between.
            labelTag.Text = GetValue(m_reportData, "Tag");
            // The ':' in the format string is the culture's time separator, not a fixed colon. A
            // clock at five past two in the afternoon gives "14:05" under a culture that uses a
            // colon. HH gives a 24-hour clock, and the year is taken from the current culture's
            // calendar.
            labelTime.Text = time;
            labelOper.Text = oper;
            // A missing key produces the literal text "N/A". An entry that is present but empty
            // produces an empty label rather than the placeholder.
            labelSN.Text = GetValue(m_reportData, "Serial Number");
            // Example: Tag "FV-101" and DeviceID "12345" give "FV-101_12345". If both keys are
            // missing the result is "N/A_N/A", and if only DeviceID is missing it is "FV-101_N/A".
            // The characters are used as they are, with no removal of characters that file names
            // do not allow.
            strFileName = GetValue(m_reportData, "Tag") + "_" + GetValue(m_reportData, "DeviceID");
            // Stored without any check that the path exists or is well formed.
            strPath = GetValue(m_reportData, "Report Path");
        }

        /// <summary>
        /// Returns the stored value for the key, or "N/A" when the key is absent. It checks with
        /// ContainsKey and then reads with the indexer, so each hit costs two lookups. An entry
        /// that exists with a null value is returned as null, not as "N/A". A null dictionary
        /// throws, and a null key throws as well, inside ContainsKey.
        /// </summary>
        private string GetValue(Dictionary<string, string> positionerDataList, string key)
        {
            // The check comes before the indexer because the indexer throws KeyNotFoundException
            // for a missing key. Removing the check would make every absent entry fail Initialize
            // instead of showing a placeholder.
            if (positionerDataList.ContainsKey(key))
            {
                return positionerDataList[key];
            }
            else
            {
                // The one fallback text for every missing key. Anything that tests for absence,
                // such as a check on strPath, has to compare against this exact string.
                return "N/A";
            }
        }

        /// <summary>
        /// Empty, so the page header shows the label text set in Initialize without per-page
        /// changes.
        /// </summary>
        private void pageHeader_Format(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Empty, so the page footer prints as laid out on every page.
        /// </summary>
        private void pageFooter_Format(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Adds no cleanup of its own and only passes the call on to the base report.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Passing disposing through unchanged lets SectionReport tell a Dispose call from
            // finalization and release its own resources accordingly.
            base.Dispose(disposing);
        }
    }
}
