/*
 * Builds an actuator signature report. The constructor takes tests keyed by name and draws the
 * curves of up to three of them (SIG-S, STD_SIG_BASELINE1, STD_SIG_BASELINE2) on the chart built
 * by the designer code. Initialize later fills the page footer and the output file name from a
 * string dictionary. InitializeComponent must run before any chart work, because it creates
 * chartControl, its chart area, its axes and the legend named defaultLegend that
 * FillPointsToCurves looks up. Each test adds one spline series per step, coloured from a
 * two-colour array.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorsaRel;
using DataProcessModule = DorsaRel.Utils;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using System.Xml.Serialization;
using System.IO;
using GrapeCity.ActiveReports.Chart;

namespace NextGenReportLibrary
{
    /// <summary>
    /// Summary description for rptSignature.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class rptSignature : SectionReport
    {
        /// <summary>
        /// Tests keyed by name; the constructor replaces this empty dictionary with the caller's
        /// own instance.
        /// </summary>
        Dictionary<string, Test> m_TestData = new Dictionary<string, Test>();
        Dictionary<string, string> m_labelDic = new Dictionary<string, string>();
        /// <summary>
        /// Set only by Initialize and read through GetValue, so it is null until Initialize runs.
        /// </summary>
        Dictionary<string, string> m_reportData;

        /// <summary>
        /// Built by Initialize as Tag + "_" + DeviceID.
        /// </summary>
        public string strFileName;
        public string strPath;

        /// <summary>
        /// The order matters: chartControl exists only after InitializeComponent, and
        /// FillDataToTests clears and fills it.
        /// </summary>
        public rptSignature(Dictionary<String, Test> dicTests)
        {
            InitializeComponent();
            PageSettings.Margins = new GrapeCity.ActiveReports.Document.Section.Margins(0.6f, 0.5f, 0.4f, 0.1f); 
            m_TestData = dicTests;
            FillDataToTests();

        }
      
        /// <summary>
        /// Each lookup passes null when the key is absent, which FillPointsToCurves treats as "draw
        /// nothing". A dictionary holding only SIG-S therefore yields only the last-run curves.
        /// </summary>
        private void FillDataToTests()
        {
            // Removes the designer placeholder "Series 1" so only real test data appears.
            chartControl.Series.Clear();   
            Color[] cl1 = new Color[] { Color.Red, Color.Black };
            // The legend text here uses the same translation key as the Tag of the matching column
            // header label.
            FillPointsToCurves(chartControl, m_TestData.ContainsKey("SIG-S") ? m_TestData["SIG-S"] : null, cl1, ReportClass.TranslateString("RPT_SAS_LAST_RUN"));
            Color[] cl2 = new Color[] { Color.Magenta, Color.SaddleBrown };
            FillPointsToCurves(chartControl, m_TestData.ContainsKey("STD_SIG_BASELINE1") ? m_TestData["STD_SIG_BASELINE1"] : null, cl2, ReportClass.TranslateString("RPT_SAS_SAVED"));
            Color[] cl3 = new Color[] { Color.Orange, Color.Blue };
            FillPointsToCurves(chartControl, m_TestData.ContainsKey("STD_SIG_BASELINE2") ? m_TestData["STD_SIG_BASELINE2"] : null, cl3, ReportClass.TranslateString("RPT_SAS_BASE_LINE"));
        }

        /// <summary>
        /// 把Test数据中各步骤的曲线添加到ActiveReport的Chart里 
        /// </summary>
        /// <param name="testChartControl"></param>
        /// <param name="testData"></param>
        /// <param name="arrColor"></param>
        /// <param name="LegendText"></param>
        void FillPointsToCurves(GrapeCity.ActiveReports.SectionReportModel.ChartControl testChartControl, Test testData, Color[] arrColor, string LegendText)
        {
            // A missing test adds no series and leaves the axis titles and legend header as they
            // were.
            if (testData == null) return;

            float fOpenTime = DorsaRel.Utils.Utility.FloatCultureParse(testData.GeneralResults.ResponseTimeOpen);
        
            Series mSeries = new Series();
            int i = 0;
            foreach (Step step in testData.Steps)
            {
                mSeries = new Series();
                // The step index i picks the colour, so arrColor needs at least as many entries as
                // testData.Steps has steps.
                Color oColor = arrColor[i];
                mSeries.Line = new GrapeCity.ActiveReports.Chart.Graphics.Line();
                mSeries.Line.Color = oColor;
                // The first step is labelled with the "up" text and every later step with "down",
                // e.g. "<legend>_<up>" for i = 0 and "<legend>_<down>" for i = 1.
                mSeries.LegendText = LegendText + "_" + (i < 1 ? ReportClass.TranslateString("LABEL_STEP_CONF_UP") : ReportClass.TranslateString("LABEL_STEP_CONF_DOWN"));
                ++i;     
                mSeries.Marker = new Marker(1, MarkerStyle.XCross, new GrapeCity.ActiveReports.Chart.Graphics.Backdrop(), new GrapeCity.ActiveReports.Chart.Graphics.Line(), new LabelInfo(new GrapeCity.ActiveReports.Chart.Graphics.Line(), new GrapeCity.ActiveReports.Chart.Graphics.Backdrop(), new FontInfo(), string.Empty, Alignment.West));
                mSeries.Marker.Line.Color = oColor;
                mSeries.Type = ChartType.SplineXY;
                // Points is a comma-separated list read as alternating X and Y values. For
                // example, "1.5,20,3,40" gives the points (1.5,20) and (3,40). The pair loop reads
                // index + 1, so the value count must be even.
                var t = DorsaRel.Utils.Utility.ConvertCulturefloatArray(step.Points.Trim().Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries));
                for (int index = 0; index < t.Length; index += 2)
                {
                    float fX = t[index];
                    float fY = t[index + 1];
                    mSeries.Points.AddXY(fX, fY);
                }

                // Each series gets its own Line and Marker objects, so colours set on one step do
                // not carry over to the next.
                testChartControl.Series.Add(mSeries);

            }
            // Looks up the legend by the name given in InitializeComponent; a renamed legend would
            // keep its designer header "Legend".
            foreach (object o in testChartControl.Legends)
            {
                Legend lgd = o as Legend;

                if (lgd != null && lgd.Name == "defaultLegend")
                {
                    lgd.Header.Text = ReportClass.TranslateString("RPT_VALUE_LEGEND");
                }
            }
            
            testChartControl.ChartAreas[0].Backdrop.Color = Color.White;
            // Axes[0] is the designer's axisBase1, which series use as their X axis, so pressure
            // runs horizontally. The unit comes from the test's own signature settings, and the
            // title is rewritten by each test drawn.
            testChartControl.ChartAreas[0].Axes[0].Title = ReportClass.TranslateString("LABEL_CHECK_PRESSURE") + "("+testData.SignatureSettings.PresUnit+")";
            // Axes[2] is axisBase3, the Y axis, which gets the position title.
            testChartControl.ChartAreas[0].Axes[2].Title = ReportClass.TranslateString("TR_LD_POSITION");
        }           

        /// <summary>
        /// Can be called after construction without affecting the chart. It overwrites the designer
        /// placeholder texts in the footer with the tag, the current local time as "yyyy-MM-dd
        /// HH:mm", the current Windows user name and the serial number.
        /// </summary>
        public void Initialize(System.Collections.Generic.Dictionary<string, string> reportData, string fileName)
        {
            m_reportData = reportData;
            string strTime = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            string strOper = System.Environment.UserName;
            this.labelTag.Text = GetValue(m_reportData, "Tag");
            this.labelTime.Text = strTime;
            this.labelOper.Text = strOper;
            this.labelSN.Text = GetValue(m_reportData, "Serial Number");
            // A missing key contributes "N/A", e.g. Tag "FV1" with no DeviceID gives "FV1_N/A".
            this.strFileName = GetValue(m_reportData, "Tag") + "_" + GetValue(m_reportData, "DeviceID");
            this.strPath = GetValue(m_reportData, "Local Path");
        }


        /// <summary>
        /// Returns "N/A" instead of throwing when the key is absent, so every footer field and file
        /// name part always gets text.
        /// </summary>
        private string GetValue(Dictionary<string, string> positionerDataList, string key)
        {
            if (positionerDataList.ContainsKey(key))
            {
                return positionerDataList[key];
            }
            return "N/A";
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
       
            #region ActiveReports Designer generated code

       
private GrapeCity.ActiveReports.SectionReportModel.Picture geLogo;
private GrapeCity.ActiveReports.SectionReportModel.Label lblReportTitle;
private GrapeCity.ActiveReports.SectionReportModel.Label label101;
private GrapeCity.ActiveReports.SectionReportModel.ChartControl chartControl;
private GrapeCity.ActiveReports.SectionReportModel.Label label102;
private GrapeCity.ActiveReports.SectionReportModel.Label label103;
private GrapeCity.ActiveReports.SectionReportModel.Label label104;
private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox140;
private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox141;
private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox142;
private GrapeCity.ActiveReports.SectionReportModel.Label label106;
private GrapeCity.ActiveReports.SectionReportModel.Label label107;
private GrapeCity.ActiveReports.SectionReportModel.Label label111;
private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox143;
private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox144;
private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox145;
private GrapeCity.ActiveReports.SectionReportModel.Label label112;
private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox146;
private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox147;
private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox148;
private GrapeCity.ActiveReports.SectionReportModel.Label label113;
private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox149;
private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox150;
private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox151;
private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox153;
private GrapeCity.ActiveReports.SectionReportModel.Label label115;
/// <summary>
/// Placeholder text "SIG-S_SignatureSettings" follows the pattern of the detail text boxes: a test
/// key from FillDataToTests joined to a result name.
/// </summary>
private GrapeCity.ActiveReports.SectionReportModel.TextBox sag1;
private GrapeCity.ActiveReports.SectionReportModel.RichTextBox richTextBox6;
private GrapeCity.ActiveReports.SectionReportModel.Label label120;
public PageHeader pageHeader;
public PageFooter pageFooter;
public Detail detail;

 private GrapeCity.ActiveReports.SectionReportModel.Label label4;
 private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox2;
 private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox3;
 private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox4;
 private GrapeCity.ActiveReports.SectionReportModel.Label label6;
 private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox5;
 private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox6;
 private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox7;
 private GrapeCity.ActiveReports.SectionReportModel.Label label7;
 private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox8;
 private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox9;
 private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox10;
 private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox1;
 private GrapeCity.ActiveReports.SectionReportModel.Label label8;
 private GrapeCity.ActiveReports.SectionReportModel.Label label9;
 private GrapeCity.ActiveReports.SectionReportModel.Label label150;
 private GrapeCity.ActiveReports.SectionReportModel.Label label1;
 /// <summary>
 /// The labelTag, labelTime, labelOper and labelSN footer labels receive their text from
 /// Initialize.
 /// </summary>
 private GrapeCity.ActiveReports.SectionReportModel.Label labelTag;
 private GrapeCity.ActiveReports.SectionReportModel.Label label3;
 private GrapeCity.ActiveReports.SectionReportModel.Label labelTime;
 private GrapeCity.ActiveReports.SectionReportModel.Label label5;
 private GrapeCity.ActiveReports.SectionReportModel.Label labelOper;
 private GrapeCity.ActiveReports.SectionReportModel.Label label2;
 private GrapeCity.ActiveReports.SectionReportModel.Label labelSN;

		
		/// <summary>
		/// Creates the page header, the detail and the page footer, adds them in that order, and
		/// lays out their controls. Label Tag values hold translation keys such as those passed to
		/// ReportClass.TranslateString. The chart gets one area, "defaultArea", holding five axes,
		/// of which only axisBase1 and axisBase3 are visible. The BeginInit and EndInit calls
		/// bracket all property setting.
		/// </summary>
		private void InitializeComponent(){
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptSignature));
			GrapeCity.ActiveReports.Chart.ChartArea chartArea1 = new GrapeCity.ActiveReports.Chart.ChartArea();
			GrapeCity.ActiveReports.Chart.Axis axisBase1 = new GrapeCity.ActiveReports.Chart.Axis();
			GrapeCity.ActiveReports.Chart.Axis axisBase2 = new GrapeCity.ActiveReports.Chart.Axis();
			GrapeCity.ActiveReports.Chart.Axis axisBase3 = new GrapeCity.ActiveReports.Chart.Axis();
			GrapeCity.ActiveReports.Chart.Axis axisBase4 = new GrapeCity.ActiveReports.Chart.Axis();
			GrapeCity.ActiveReports.Chart.Axis axisBase5 = new GrapeCity.ActiveReports.Chart.Axis();
			GrapeCity.ActiveReports.Chart.Legend legend1 = new GrapeCity.ActiveReports.Chart.Legend();
			GrapeCity.ActiveReports.Chart.Title title1 = new GrapeCity.ActiveReports.Chart.Title();
			GrapeCity.ActiveReports.Chart.Title title2 = new GrapeCity.ActiveReports.Chart.Title();
			GrapeCity.ActiveReports.Chart.Series series1 = new GrapeCity.ActiveReports.Chart.Series();
			this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
			this.geLogo = new GrapeCity.ActiveReports.SectionReportModel.Picture();
			this.lblReportTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.label150 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
			this.chartControl = new GrapeCity.ActiveReports.SectionReportModel.ChartControl();
			this.label102 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.label103 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.label104 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.textBox142 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.label111 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.textBox144 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.textBox145 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.label112 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.textBox147 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.textBox148 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.label113 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.textBox151 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.richTextBox6 = new GrapeCity.ActiveReports.SectionReportModel.RichTextBox();
			this.label120 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.label4 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.textBox3 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.textBox4 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.label6 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.textBox6 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.textBox7 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.label7 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.textBox9 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.textBox10 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.label8 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.label9 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.textBox141 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.textBox150 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.textBox1 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.label106 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.textBox140 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.textBox143 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.textBox146 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.textBox5 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.textBox8 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.textBox149 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.textBox2 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.textBox153 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.sag1 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.label115 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.label107 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.label101 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
			this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.labelTag = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.label3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.labelTime = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.label5 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.labelOper = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.labelSN = new GrapeCity.ActiveReports.SectionReportModel.Label();
			((System.ComponentModel.ISupportInitialize)(this.geLogo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label150)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chartControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label102)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label103)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label104)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox142)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label111)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox144)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox145)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label112)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox147)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox148)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label113)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox151)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label120)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox141)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox150)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label106)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox140)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox143)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox146)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox149)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox153)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sag1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label115)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label107)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label101)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelTag)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelOper)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelSN)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// pageHeader
			// 
			this.pageHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
						this.geLogo,
						this.lblReportTitle,
						this.label150});
			this.pageHeader.Height = 0.8440003F;
			this.pageHeader.Name = "pageHeader";
			// 
			// geLogo
			// 
			this.geLogo.Height = 0.6779999F;
			this.geLogo.HyperLink = null;
			this.geLogo.ImageData = ((System.IO.Stream)(resources.GetObject("geLogo.ImageData")));
			this.geLogo.Left = 0.084F;
			this.geLogo.Name = "geLogo";
			this.geLogo.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Zoom;
			this.geLogo.Top = 0F;
			this.geLogo.Width = 1.927F;
			// 
			// lblReportTitle
			// 
			this.lblReportTitle.Height = 0.438F;
			this.lblReportTitle.HyperLink = null;
			this.lblReportTitle.Left = 2.749F;
			this.lblReportTitle.Name = "lblReportTitle";
			this.lblReportTitle.Style = "color: SlateGray; font-family: Cambria; font-size: 26.25pt; font-weight: bold; tex" +
				"t-align: right; ddo-char-set: 0";
			this.lblReportTitle.Tag = "RPT_PH_SVI_NEXT_GEN_REPORT";
			this.lblReportTitle.Text = "DTM Report";
			this.lblReportTitle.Top = 0F;
			this.lblReportTitle.Width = 3.862999F;
			// 
			// label150
			// 
			this.label150.Height = 0.4060003F;
			this.label150.HyperLink = null;
			this.label150.Left = 2.884F;
			this.label150.Name = "label150";
			this.label150.Style = "color: SteelBlue; font-family: Cambria; font-size: 14.25pt; font-style: italic; fo" +
				"nt-weight: bold; text-align: right; ddo-char-set: 0";
			this.label150.Tag = "RPT_PH_SMART_VALVE_INTERFACE_RESULTS";
			this.label150.Text = "Smart Valve Interface Results";
			this.label150.Top = 0.438F;
			this.label150.Width = 3.728F;
			// 
			// detail
			// 
			this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
						this.chartControl,
						this.label102,
						this.label103,
						this.label104,
						this.textBox142,
						this.label111,
						this.textBox144,
						this.textBox145,
						this.label112,
						this.textBox147,
						this.textBox148,
						this.label113,
						this.textBox151,
						this.richTextBox6,
						this.label120,
						this.label4,
						this.textBox3,
						this.textBox4,
						this.label6,
						this.textBox6,
						this.textBox7,
						this.label7,
						this.textBox9,
						this.textBox10,
						this.label8,
						this.label9,
						this.textBox141,
						this.textBox150,
						this.textBox1,
						this.label106,
						this.textBox140,
						this.textBox143,
						this.textBox146,
						this.textBox5,
						this.textBox8,
						this.textBox149,
						this.textBox2,
						this.textBox153,
						this.sag1,
						this.label115,
						this.label107,
						this.label101});
			this.detail.Height = 9F;
			this.detail.Name = "detail";
			// 
			// chartControl
			// 
			this.chartControl.AutoRefresh = true;
			this.chartControl.Backdrop = new GrapeCity.ActiveReports.Chart.BackdropItem(GrapeCity.ActiveReports.Chart.Graphics.BackdropStyle.Solid, System.Drawing.Color.White, System.Drawing.Color.SteelBlue, GrapeCity.ActiveReports.Chart.Graphics.GradientType.DiagonalLeft, System.Drawing.Drawing2D.HatchStyle.DottedGrid, null, GrapeCity.ActiveReports.Chart.Graphics.PicturePutStyle.Clip);
			chartArea1.AntiAliasMode = GrapeCity.ActiveReports.Chart.Graphics.AntiAliasMode.Graphics;
			axisBase1.LabelFont = new GrapeCity.ActiveReports.Chart.FontInfo(System.Drawing.Color.Black, new System.Drawing.Font("Microsoft Sans Serif", 8F));
			axisBase1.MajorTick = new GrapeCity.ActiveReports.Chart.Tick(new GrapeCity.ActiveReports.Chart.Graphics.Line(), new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Black, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.Inside), 1D, 5F, true);
			axisBase1.MinorTick = new GrapeCity.ActiveReports.Chart.Tick(new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.Solid), new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.Solid), 0D, 0F, false);
			axisBase1.Title = "Axis X";
			axisBase1.TitleFont = new GrapeCity.ActiveReports.Chart.FontInfo(System.Drawing.Color.Black, new System.Drawing.Font("Microsoft Sans Serif", 8F));
			axisBase2.LabelFont = new GrapeCity.ActiveReports.Chart.FontInfo(System.Drawing.Color.Black, new System.Drawing.Font("Microsoft Sans Serif", 8F));
			axisBase2.LabelsGap = 0;
			axisBase2.LabelsVisible = false;
			axisBase2.Line = new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.Solid);
			axisBase2.MajorTick = new GrapeCity.ActiveReports.Chart.Tick(new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.Solid), new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.Solid), 0D, 0F, false);
			axisBase2.MinorTick = new GrapeCity.ActiveReports.Chart.Tick(new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.Solid), new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.Solid), 0D, 0F, false);
			axisBase2.Position = 0D;
			axisBase2.TickOffset = 0D;
			axisBase2.TitleFont = new GrapeCity.ActiveReports.Chart.FontInfo(System.Drawing.Color.Black, new System.Drawing.Font("Microsoft Sans Serif", 8F));
			axisBase2.Visible = false;
			axisBase3.LabelFont = new GrapeCity.ActiveReports.Chart.FontInfo(System.Drawing.Color.Black, new System.Drawing.Font("Microsoft Sans Serif", 8F));
			axisBase3.MajorTick = new GrapeCity.ActiveReports.Chart.Tick(new GrapeCity.ActiveReports.Chart.Graphics.Line(), new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Black, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.Inside), 0D, 5F, true);
			axisBase3.MinorTick = new GrapeCity.ActiveReports.Chart.Tick(new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.Solid), new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.Solid), 0D, 0F, false);
			axisBase3.Position = 0D;
			axisBase3.Title = "Axis Y";
			axisBase3.TitleFont = new GrapeCity.ActiveReports.Chart.FontInfo(System.Drawing.Color.Black, new System.Drawing.Font("Microsoft Sans Serif", 8F), -90F);
			axisBase4.LabelFont = new GrapeCity.ActiveReports.Chart.FontInfo(System.Drawing.Color.Black, new System.Drawing.Font("Microsoft Sans Serif", 8F));
			axisBase4.LabelsVisible = false;
			axisBase4.Line = new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.Solid);
			axisBase4.MajorTick = new GrapeCity.ActiveReports.Chart.Tick(new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.Solid), new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.Solid), 0D, 0F, false);
			axisBase4.MinorTick = new GrapeCity.ActiveReports.Chart.Tick(new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.Solid), new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.Solid), 0D, 0F, false);
			axisBase4.TitleFont = new GrapeCity.ActiveReports.Chart.FontInfo(System.Drawing.Color.Black, new System.Drawing.Font("Microsoft Sans Serif", 8F));
			axisBase4.Visible = false;
			axisBase5.LabelFont = new GrapeCity.ActiveReports.Chart.FontInfo(System.Drawing.Color.Black, new System.Drawing.Font("Microsoft Sans Serif", 8F));
			axisBase5.LabelsGap = 0;
			axisBase5.LabelsVisible = false;
			axisBase5.Line = new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.Solid);
			axisBase5.MajorTick = new GrapeCity.ActiveReports.Chart.Tick(new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.Solid), new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.Solid), 0D, 0F, false);
			axisBase5.MinorTick = new GrapeCity.ActiveReports.Chart.Tick(new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.Solid), new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.Solid), 0D, 0F, false);
			axisBase5.Position = 0D;
			axisBase5.TickOffset = 0D;
			axisBase5.TitleFont = new GrapeCity.ActiveReports.Chart.FontInfo(System.Drawing.Color.Black, new System.Drawing.Font("Microsoft Sans Serif", 8F));
			axisBase5.Visible = false;
			chartArea1.Axes.AddRange(new GrapeCity.ActiveReports.Chart.AxisBase[] {
						axisBase1,
						axisBase2,
						axisBase3,
						axisBase4,
						axisBase5});
			chartArea1.Backdrop = new GrapeCity.ActiveReports.Chart.BackdropItem(GrapeCity.ActiveReports.Chart.Graphics.BackdropStyle.Solid, System.Drawing.Color.White, System.Drawing.Color.White, GrapeCity.ActiveReports.Chart.Graphics.GradientType.DiagonalLeft, System.Drawing.Drawing2D.HatchStyle.DottedGrid, null, GrapeCity.ActiveReports.Chart.Graphics.PicturePutStyle.Clip);
			chartArea1.Border = new GrapeCity.ActiveReports.Chart.Border(new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.Solid), 0, System.Drawing.Color.Black);
			chartArea1.Light = new GrapeCity.ActiveReports.Chart.Light(new GrapeCity.ActiveReports.Chart.Graphics.Point3d(10F, 40F, 20F), GrapeCity.ActiveReports.Chart.LightType.Realistic, 0.3F);
			chartArea1.Name = "defaultArea";
			this.chartControl.ChartAreas.AddRange(new GrapeCity.ActiveReports.Chart.ChartArea[] {
						chartArea1});
			this.chartControl.ChartBorder = new GrapeCity.ActiveReports.Chart.Border(new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.Solid), 0, System.Drawing.Color.Black);
			this.chartControl.Height = 3.729F;
			this.chartControl.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Bitmap;
			this.chartControl.Left = 0.062F;
			legend1.Alignment = GrapeCity.ActiveReports.Chart.Alignment.East;
			legend1.Backdrop = new GrapeCity.ActiveReports.Chart.BackdropItem(System.Drawing.Color.White, ((byte)(128)));
			legend1.Border = new GrapeCity.ActiveReports.Chart.Border(new GrapeCity.ActiveReports.Chart.Graphics.Line(), 0, System.Drawing.Color.Black);
			legend1.DockArea = chartArea1;
			title1.Backdrop = new GrapeCity.ActiveReports.Chart.Graphics.Backdrop(GrapeCity.ActiveReports.Chart.Graphics.BackdropStyle.Solid, System.Drawing.Color.White, System.Drawing.Color.White, GrapeCity.ActiveReports.Chart.Graphics.GradientType.DiagonalLeft, System.Drawing.Drawing2D.HatchStyle.DottedGrid, null, GrapeCity.ActiveReports.Chart.Graphics.PicturePutStyle.Clip);
			title1.Border = new GrapeCity.ActiveReports.Chart.Border(new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.Solid), 0, System.Drawing.Color.Black);
			title1.DockArea = null;
			title1.Font = new GrapeCity.ActiveReports.Chart.FontInfo(System.Drawing.Color.Black, new System.Drawing.Font("Microsoft Sans Serif", 8F));
			legend1.Footer = title1;
			legend1.GridLayout = new GrapeCity.ActiveReports.Chart.GridLayout(0, 4);
			title2.Border = new GrapeCity.ActiveReports.Chart.Border(new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.White, 2), 0, System.Drawing.Color.Black);
			title2.DockArea = null;
			title2.Font = new GrapeCity.ActiveReports.Chart.FontInfo(System.Drawing.Color.Black, new System.Drawing.Font("Microsoft Sans Serif", 8F));
			title2.Text = "Legend";
			legend1.Header = title2;
			legend1.LabelsFont = new GrapeCity.ActiveReports.Chart.FontInfo(System.Drawing.Color.Black, new System.Drawing.Font("Microsoft Sans Serif", 8F));
			legend1.Name = "defaultLegend";
			this.chartControl.Legends.AddRange(new GrapeCity.ActiveReports.Chart.Legend[] {
						legend1});
			this.chartControl.Name = "chartControl";
			series1.AxisX = axisBase1;
			series1.AxisY = axisBase3;
			series1.ChartArea = chartArea1;
			series1.Legend = legend1;
			series1.Name = "Series 1";
			series1.Type = GrapeCity.ActiveReports.Chart.ChartType.SplineXY;
			series1.ValueMembersY = null;
			series1.ValueMemberX = null;
			this.chartControl.Series.AddRange(new GrapeCity.ActiveReports.Chart.Series[] {
						series1});
			this.chartControl.Top = 1.132F;
			this.chartControl.UIOptions = GrapeCity.ActiveReports.Chart.UIOptions.HelpButton;
			this.chartControl.Width = 6.9F;
			// 
			// label102
			// 
			this.label102.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label102.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label102.Height = 0.24F;
			this.label102.HyperLink = null;
			this.label102.Left = 0F;
			this.label102.Name = "label102";
			this.label102.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.label102.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
				"eft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
			this.label102.Tag = "";
			this.label102.Text = "";
			this.label102.Top = 4.778F;
			this.label102.Width = 1.9F;
			// 
			// label103
			// 
			this.label103.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label103.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label103.Height = 0.24F;
			this.label103.HyperLink = null;
			this.label103.Left = 3.603F;
			this.label103.Name = "label103";
			this.label103.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.label103.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
				"eft; vertical-align: middle; ddo-char-set: 0";
			this.label103.Tag = "RPT_SAS_SAVED";
			this.label103.Text = "Baseline1";
			this.label103.Top = 4.778F;
			this.label103.Width = 1.7F;
			// 
			// label104
			// 
			this.label104.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label104.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label104.Height = 0.24F;
			this.label104.HyperLink = null;
			this.label104.Left = 1.9F;
			this.label104.Name = "label104";
			this.label104.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.label104.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
				"eft; vertical-align: middle";
			this.label104.Tag = "RPT_SAS_LAST_RUN";
			this.label104.Text = "Last Run";
			this.label104.Top = 4.778001F;
			this.label104.Width = 1.7F;
			// 
			// textBox142
			// 
			this.textBox142.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox142.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox142.Height = 0.24F;
			this.textBox142.Left = 3.603F;
			this.textBox142.Name = "textBox142";
			this.textBox142.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.textBox142.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical" +
				"-align: middle; ddo-char-set: 0";
			this.textBox142.Tag = "";
			this.textBox142.Text = "STD_SIG_BASELINE1_ResponseTimeOpen";
			this.textBox142.Top = 5.018F;
			this.textBox142.Width = 1.7F;
			// 
			// label111
			// 
			this.label111.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label111.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label111.Height = 0.24F;
			this.label111.HyperLink = null;
			this.label111.Left = 0F;
			this.label111.Name = "label111";
			this.label111.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.label111.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
				"eft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
			this.label111.Tag = "RPT_SAS_STROKE_SPEED_CLOSE";
			this.label111.Text = "Stroke Speed Close";
			this.label111.Top = 5.25F;
			this.label111.Width = 1.9F;
			// 
			// textBox144
			// 
			this.textBox144.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox144.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox144.Height = 0.24F;
			this.textBox144.Left = 1.9F;
			this.textBox144.Name = "textBox144";
			this.textBox144.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.textBox144.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical" +
				"-align: middle; ddo-char-set: 0";
			this.textBox144.Tag = "";
			this.textBox144.Text = "SIG-S_ResponseTimeClose";
			this.textBox144.Top = 5.25F;
			this.textBox144.Width = 1.7F;
			// 
			// textBox145
			// 
			this.textBox145.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox145.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox145.Height = 0.24F;
			this.textBox145.Left = 3.603F;
			this.textBox145.Name = "textBox145";
			this.textBox145.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.textBox145.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical" +
				"-align: middle; ddo-char-set: 0";
			this.textBox145.Tag = "";
			this.textBox145.Text = "STD_SIG_BASELINE1_ResponseTimeClose";
			this.textBox145.Top = 5.26F;
			this.textBox145.Width = 1.7F;
			// 
			// label112
			// 
			this.label112.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label112.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label112.Height = 0.24F;
			this.label112.HyperLink = null;
			this.label112.Left = 0F;
			this.label112.Name = "label112";
			this.label112.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.label112.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
				"eft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
			this.label112.Tag = "LABEL_EXT_LOG_HIGH_SPRING_RANGE";
			this.label112.Text = "High Spring Range";
			this.label112.Top = 5.498F;
			this.label112.Width = 1.9F;
			// 
			// textBox147
			// 
			this.textBox147.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox147.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox147.Height = 0.24F;
			this.textBox147.Left = 1.9F;
			this.textBox147.Name = "textBox147";
			this.textBox147.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.textBox147.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical" +
				"-align: middle; ddo-char-set: 0";
			this.textBox147.Tag = "";
			this.textBox147.Text = "SIG-S_HighSpringRange";
			this.textBox147.Top = 5.5F;
			this.textBox147.Width = 1.7F;
			// 
			// textBox148
			// 
			this.textBox148.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox148.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox148.Height = 0.24F;
			this.textBox148.Left = 3.603F;
			this.textBox148.Name = "textBox148";
			this.textBox148.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.textBox148.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical" +
				"-align: middle; ddo-char-set: 0";
			this.textBox148.Tag = "";
			this.textBox148.Text = "STD_SIG_BASELINE1_HighSpringRange";
			this.textBox148.Top = 5.5F;
			this.textBox148.Width = 1.7F;
			// 
			// label113
			// 
			this.label113.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label113.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label113.Height = 0.24F;
			this.label113.HyperLink = null;
			this.label113.Left = 0F;
			this.label113.Name = "label113";
			this.label113.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.label113.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
				"eft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
			this.label113.Tag = "LABEL_EXT_LOG_MIN_FRICTION";
			this.label113.Text = "Min Friction";
			this.label113.Top = 6.224F;
			this.label113.Width = 1.9F;
			// 
			// textBox151
			// 
			this.textBox151.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox151.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox151.Height = 0.24F;
			this.textBox151.Left = 3.603F;
			this.textBox151.Name = "textBox151";
			this.textBox151.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.textBox151.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical" +
				"-align: middle; ddo-char-set: 0";
			this.textBox151.Tag = "";
			this.textBox151.Text = "STD_SIG_BASELINE1_MinFriction";
			this.textBox151.Top = 6.224F;
			this.textBox151.Width = 1.7F;
			// 
			// richTextBox6
			// 
			this.richTextBox6.AutoReplaceFields = true;
			this.richTextBox6.Font = new System.Drawing.Font("Arial", 10F);
			this.richTextBox6.Height = 1.5F;
			this.richTextBox6.Left = 0.774F;
			this.richTextBox6.Name = "richTextBox6";
			this.richTextBox6.RTF = resources.GetString("richTextBox6.RTF");
			this.richTextBox6.Top = 7.094F;
			this.richTextBox6.Width = 6.188F;
			// 
			// label120
			// 
			this.label120.Height = 0.24F;
			this.label120.HyperLink = null;
			this.label120.Left = 0F;
			this.label120.Name = "label120";
			this.label120.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.label120.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
				"eft; vertical-align: top; ddo-char-set: 0; ddo-font-vertical: none";
			this.label120.Tag = "LABEL_STD_SIG_RESULT_COMMENTS";
			this.label120.Text = "Comments:";
			this.label120.Top = 7.062F;
			this.label120.Width = 0.778F;
			// 
			// label4
			// 
			this.label4.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label4.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label4.Height = 0.24F;
			this.label4.HyperLink = null;
			this.label4.Left = 0F;
			this.label4.Name = "label4";
			this.label4.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.label4.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
				"eft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
			this.label4.Tag = "LABEL_EXT_LOG_MEAN_FRICTION";
			this.label4.Text = "Mean Friction";
			this.label4.Top = 6.464F;
			this.label4.Width = 1.9F;
			// 
			// textBox3
			// 
			this.textBox3.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox3.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox3.Height = 0.24F;
			this.textBox3.Left = 1.9F;
			this.textBox3.Name = "textBox3";
			this.textBox3.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.textBox3.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical" +
				"-align: middle; ddo-char-set: 0";
			this.textBox3.Tag = "";
			this.textBox3.Text = "SIG-S_MinFriction";
			this.textBox3.Top = 6.224F;
			this.textBox3.Width = 1.7F;
			// 
			// textBox4
			// 
			this.textBox4.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox4.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox4.Height = 0.24F;
			this.textBox4.Left = 3.599F;
			this.textBox4.Name = "textBox4";
			this.textBox4.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.textBox4.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical" +
				"-align: middle; ddo-char-set: 0";
			this.textBox4.Tag = "";
			this.textBox4.Text = "STD_SIG_BASELINE1_AverageFriction";
			this.textBox4.Top = 6.464F;
			this.textBox4.Width = 1.7F;
			// 
			// label6
			// 
			this.label6.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label6.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label6.Height = 0.24F;
			this.label6.HyperLink = null;
			this.label6.Left = 0F;
			this.label6.Name = "label6";
			this.label6.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.label6.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
				"eft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
			this.label6.Tag = "LABEL_EXT_LOG_LOW_SPRING_RANGE";
			this.label6.Text = "Low Spring Range";
			this.label6.Top = 5.742F;
			this.label6.Width = 1.9F;
			// 
			// textBox6
			// 
			this.textBox6.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox6.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox6.Height = 0.24F;
			this.textBox6.Left = 1.9F;
			this.textBox6.Name = "textBox6";
			this.textBox6.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.textBox6.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical" +
				"-align: middle; ddo-char-set: 0";
			this.textBox6.Tag = "";
			this.textBox6.Text = "SIG-S_LowSpringRange";
			this.textBox6.Top = 5.744F;
			this.textBox6.Width = 1.7F;
			// 
			// textBox7
			// 
			this.textBox7.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox7.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox7.Height = 0.24F;
			this.textBox7.Left = 3.603F;
			this.textBox7.Name = "textBox7";
			this.textBox7.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.textBox7.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical" +
				"-align: middle; ddo-char-set: 0";
			this.textBox7.Tag = "";
			this.textBox7.Text = "STD_SIG_BASELINE1_LowSpringRange";
			this.textBox7.Top = 5.744F;
			this.textBox7.Width = 1.7F;
			// 
			// label7
			// 
			this.label7.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label7.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label7.Height = 0.24F;
			this.label7.HyperLink = null;
			this.label7.Left = 0F;
			this.label7.Name = "label7";
			this.label7.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.label7.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
				"eft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
			this.label7.Tag = "LABEL_EXT_LOG_MAX_FRICTION";
			this.label7.Text = "Max Friction";
			this.label7.Top = 5.984F;
			this.label7.Width = 1.9F;
			// 
			// textBox9
			// 
			this.textBox9.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox9.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox9.Height = 0.24F;
			this.textBox9.Left = 1.9F;
			this.textBox9.Name = "textBox9";
			this.textBox9.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.textBox9.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical" +
				"-align: middle; ddo-char-set: 0";
			this.textBox9.Tag = "";
			this.textBox9.Text = "SIG-S_MaxFriction";
			this.textBox9.Top = 5.984F;
			this.textBox9.Width = 1.7F;
			// 
			// textBox10
			// 
			this.textBox10.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox10.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox10.Height = 0.24F;
			this.textBox10.Left = 3.6F;
			this.textBox10.Name = "textBox10";
			this.textBox10.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.textBox10.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical" +
				"-align: middle; ddo-char-set: 0";
			this.textBox10.Tag = "";
			this.textBox10.Text = "STD_SIG_BASELINE1_MaxFriction";
			this.textBox10.Top = 5.984F;
			this.textBox10.Width = 1.7F;
			// 
			// label8
			// 
			this.label8.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label8.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label8.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label8.Height = 0.24F;
			this.label8.HyperLink = null;
			this.label8.Left = 0F;
			this.label8.Name = "label8";
			this.label8.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.label8.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
				"eft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
			this.label8.Tag = "LABEL_SUPPLY_PRESSURE";
			this.label8.Text = "Supply Pressure";
			this.label8.Top = 6.704F;
			this.label8.Width = 1.9F;
			// 
			// label9
			// 
			this.label9.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label9.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label9.Height = 0.24F;
			this.label9.HyperLink = null;
			this.label9.Left = 0.003F;
			this.label9.Name = "label9";
			this.label9.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.label9.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
				"eft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
			this.label9.Tag = "RPT_SAS_STROKE_SPEED_OPEN";
			this.label9.Text = "Stroke Speed Open";
			this.label9.Top = 5.018F;
			this.label9.Width = 1.9F;
			// 
			// textBox141
			// 
			this.textBox141.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox141.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox141.Height = 0.24F;
			this.textBox141.Left = 1.9F;
			this.textBox141.Name = "textBox141";
			this.textBox141.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.textBox141.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical" +
				"-align: middle; ddo-char-set: 0";
			this.textBox141.Tag = "";
			this.textBox141.Text = "SIG-S_ResponseTimeOpen";
			this.textBox141.Top = 5.022F;
			this.textBox141.Width = 1.7F;
			// 
			// textBox150
			// 
			this.textBox150.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox150.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox150.Height = 0.24F;
			this.textBox150.Left = 1.9F;
			this.textBox150.Name = "textBox150";
			this.textBox150.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.textBox150.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical" +
				"-align: middle; ddo-char-set: 0";
			this.textBox150.Tag = "";
			this.textBox150.Text = "SIG-S_AverageFriction";
			this.textBox150.Top = 6.464F;
			this.textBox150.Width = 1.7F;
			// 
			// textBox1
			// 
			this.textBox1.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox1.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox1.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox1.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox1.Height = 0.24F;
			this.textBox1.Left = 1.9F;
			this.textBox1.Name = "textBox1";
			this.textBox1.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.textBox1.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical" +
				"-align: middle; ddo-char-set: 0";
			this.textBox1.Tag = "";
			this.textBox1.Text = "SIG-S_SupplyPres";
			this.textBox1.Top = 6.704F;
			this.textBox1.Width = 5.099F;
			// 
			// label106
			// 
			this.label106.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label106.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label106.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label106.Height = 0.24F;
			this.label106.HyperLink = null;
			this.label106.Left = 5.299002F;
			this.label106.Name = "label106";
			this.label106.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.label106.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
				"eft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
			this.label106.Tag = "RPT_SAS_BASE_LINE";
			this.label106.Text = "Baseline2";
			this.label106.Top = 4.778001F;
			this.label106.Width = 1.7F;
			// 
			// textBox140
			// 
			this.textBox140.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox140.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox140.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox140.Height = 0.24F;
			this.textBox140.Left = 5.299F;
			this.textBox140.Name = "textBox140";
			this.textBox140.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.textBox140.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical" +
				"-align: middle; ddo-char-set: 0";
			this.textBox140.Tag = "";
			this.textBox140.Text = "STD_SIG_BASELINE2_ResponseTimeOpen";
			this.textBox140.Top = 5.018F;
			this.textBox140.Width = 1.7F;
			// 
			// textBox143
			// 
			this.textBox143.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox143.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox143.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox143.Height = 0.24F;
			this.textBox143.Left = 5.299F;
			this.textBox143.Name = "textBox143";
			this.textBox143.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.textBox143.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical" +
				"-align: middle; ddo-char-set: 0";
			this.textBox143.Tag = "";
			this.textBox143.Text = "STD_SIG_BASELINE2_ResponseTimeClose";
			this.textBox143.Top = 5.257999F;
			this.textBox143.Width = 1.7F;
			// 
			// textBox146
			// 
			this.textBox146.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox146.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox146.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox146.Height = 0.24F;
			this.textBox146.Left = 5.299F;
			this.textBox146.Name = "textBox146";
			this.textBox146.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.textBox146.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical" +
				"-align: middle; ddo-char-set: 0";
			this.textBox146.Tag = "";
			this.textBox146.Text = "STD_SIG_BASELINE2_HighSpringRange";
			this.textBox146.Top = 5.501999F;
			this.textBox146.Width = 1.7F;
			// 
			// textBox5
			// 
			this.textBox5.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox5.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox5.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox5.Height = 0.24F;
			this.textBox5.Left = 5.299F;
			this.textBox5.Name = "textBox5";
			this.textBox5.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.textBox5.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical" +
				"-align: middle; ddo-char-set: 0";
			this.textBox5.Tag = "";
			this.textBox5.Text = "STD_SIG_BASELINE2_LowSpringRange";
			this.textBox5.Top = 5.744F;
			this.textBox5.Width = 1.7F;
			// 
			// textBox8
			// 
			this.textBox8.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox8.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox8.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox8.Height = 0.24F;
			this.textBox8.Left = 5.299F;
			this.textBox8.Name = "textBox8";
			this.textBox8.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.textBox8.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical" +
				"-align: middle; ddo-char-set: 0";
			this.textBox8.Tag = "";
			this.textBox8.Text = "STD_SIG_BASELINE2_MaxFriction";
			this.textBox8.Top = 5.984F;
			this.textBox8.Width = 1.7F;
			// 
			// textBox149
			// 
			this.textBox149.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox149.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox149.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox149.Height = 0.24F;
			this.textBox149.Left = 5.299F;
			this.textBox149.Name = "textBox149";
			this.textBox149.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.textBox149.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical" +
				"-align: middle; ddo-char-set: 0";
			this.textBox149.Tag = "";
			this.textBox149.Text = "STD_SIG_BASELINE2_MinFriction";
			this.textBox149.Top = 6.224F;
			this.textBox149.Width = 1.7F;
			// 
			// textBox2
			// 
			this.textBox2.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox2.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox2.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox2.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox2.Height = 0.24F;
			this.textBox2.Left = 5.299F;
			this.textBox2.Name = "textBox2";
			this.textBox2.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.textBox2.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical" +
				"-align: middle; ddo-char-set: 0";
			this.textBox2.Tag = "";
			this.textBox2.Text = "STD_SIG_BASELINE2_AverageFriction";
			this.textBox2.Top = 6.464F;
			this.textBox2.Width = 1.7F;
			// 
			// textBox153
			// 
			this.textBox153.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox153.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox153.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.textBox153.Height = 0.24F;
			this.textBox153.Left = 1.619F;
			this.textBox153.Name = "textBox153";
			this.textBox153.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.textBox153.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical" +
				"-align: middle; ddo-char-set: 0";
			this.textBox153.Tag = "";
			this.textBox153.Text = "SIG-S_Timestamp";
			this.textBox153.Top = 0.3F;
			this.textBox153.Width = 5.381F;
			// 
			// sag1
			// 
			this.sag1.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.sag1.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.sag1.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.sag1.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.sag1.Height = 0.417F;
			this.sag1.Left = 1.619F;
			this.sag1.Name = "sag1";
			this.sag1.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.sag1.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical" +
				"-align: middle; ddo-char-set: 0";
			this.sag1.Tag = "";
			this.sag1.Text = "SIG-S_SignatureSettings";
			this.sag1.Top = 0.538F;
			this.sag1.Width = 5.381F;
			// 
			// label115
			// 
			this.label115.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label115.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label115.Height = 0.24F;
			this.label115.HyperLink = null;
			this.label115.Left = 0F;
			this.label115.Name = "label115";
			this.label115.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.label115.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
				"eft; vertical-align: middle";
			this.label115.Tag = "RPT_SAS_TEST_EXCUTION_TIME";
			this.label115.Text = "Test Excution Time";
			this.label115.Top = 0.3F;
			this.label115.Width = 1.619F;
			// 
			// label107
			// 
			this.label107.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label107.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label107.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label107.Height = 0.417F;
			this.label107.HyperLink = null;
			this.label107.Left = 0F;
			this.label107.Name = "label107";
			this.label107.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.label107.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
				"eft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
			this.label107.Tag = "RPT_SAS_SIGNATURE_SETTING";
			this.label107.Text = "Signature Setting";
			this.label107.Top = 0.54F;
			this.label107.Width = 1.619F;
			// 
			// label101
			// 
			this.label101.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label101.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label101.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
			this.label101.Height = 0.3F;
			this.label101.HyperLink = null;
			this.label101.Left = 0F;
			this.label101.Name = "label101";
			this.label101.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 3, 2, 0);
			this.label101.Style = "background-color: SteelBlue; color: White; font-family: Times New Roman; font-siz" +
				"e: 12pt; font-weight: bold; text-align: center; ddo-char-set: 0";
			this.label101.Tag = "DLG_C1_STD_HEADER";
			this.label101.Text = "Standard Actuator Signature";
			this.label101.Top = 0F;
			this.label101.Width = 7F;
			// 
			// pageFooter
			// 
			this.pageFooter.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
						this.label1,
						this.labelTag,
						this.label3,
						this.labelTime,
						this.label5,
						this.labelOper,
						this.label2,
						this.labelSN});
			this.pageFooter.Height = 0.515F;
			this.pageFooter.Name = "pageFooter";
			// 
			// label1
			// 
			this.label1.Height = 0.2F;
			this.label1.HyperLink = null;
			this.label1.Left = 0.3837497F;
			this.label1.Name = "label1";
			this.label1.Style = "font-size: 9pt; text-align: right; vertical-align: bottom; ddo-char-set: 0";
			this.label1.Tag = "RPT_PF_DEVICE_TAG";
			this.label1.Text = "Device Tag :";
			this.label1.Top = 0F;
			this.label1.Width = 1.517F;
			// 
			// labelTag
			// 
			this.labelTag.DataField = "Tag";
			this.labelTag.Height = 0.2F;
			this.labelTag.HyperLink = null;
			this.labelTag.Left = 1.90475F;
			this.labelTag.Name = "labelTag";
			this.labelTag.Style = "font-size: 9pt; text-decoration: none; vertical-align: bottom; ddo-char-set: 0";
			this.labelTag.Tag = "Device Tag";
			this.labelTag.Text = "Device Tag";
			this.labelTag.Top = 0F;
			this.labelTag.Width = 1.35F;
			// 
			// label3
			// 
			this.label3.Height = 0.2F;
			this.label3.HyperLink = null;
			this.label3.Left = 0.3837497F;
			this.label3.Name = "label3";
			this.label3.Style = "font-size: 9pt; text-align: right; vertical-align: bottom; ddo-char-set: 0";
			this.label3.Tag = "RPT_PF_TIME";
			this.label3.Text = "Time :";
			this.label3.Top = 0.315F;
			this.label3.Width = 1.517F;
			// 
			// labelTime
			// 
			this.labelTime.Height = 0.2F;
			this.labelTime.HyperLink = null;
			this.labelTime.Left = 1.90475F;
			this.labelTime.Name = "labelTime";
			this.labelTime.Style = "font-size: 9pt; vertical-align: bottom; ddo-char-set: 0";
			this.labelTime.Text = "2018-01-22 12:18";
			this.labelTime.Top = 0.315F;
			this.labelTime.Width = 1.517F;
			// 
			// label5
			// 
			this.label5.Height = 0.2F;
			this.label5.HyperLink = null;
			this.label5.Left = 3.59425F;
			this.label5.Name = "label5";
			this.label5.Style = "font-size: 9pt; text-align: right; vertical-align: bottom; ddo-char-set: 0";
			this.label5.Tag = "RPT_PF_OPERATOR";
			this.label5.Text = "Operator :";
			this.label5.Top = 0.315F;
			this.label5.Width = 1.517F;
			// 
			// labelOper
			// 
			this.labelOper.Height = 0.2F;
			this.labelOper.HyperLink = null;
			this.labelOper.Left = 5.10225F;
			this.labelOper.Name = "labelOper";
			this.labelOper.Style = "font-size: 9pt; vertical-align: bottom; ddo-char-set: 0";
			this.labelOper.Text = "000000000";
			this.labelOper.Top = 0.315F;
			this.labelOper.Width = 1.517F;
			// 
			// label2
			// 
			this.label2.Height = 0.2F;
			this.label2.HyperLink = null;
			this.label2.Left = 3.31275F;
			this.label2.Name = "label2";
			this.label2.Style = "font-size: 9pt; text-align: right; vertical-align: bottom; ddo-char-set: 0";
			this.label2.Tag = "RPT_PF_DEVICE_SN";
			this.label2.Text = "Device S/N:";
			this.label2.Top = 0F;
			this.label2.Width = 1.798499F;
			// 
			// labelSN
			// 
			this.labelSN.Height = 0.2F;
			this.labelSN.HyperLink = null;
			this.labelSN.Left = 5.10225F;
			this.labelSN.Name = "labelSN";
			this.labelSN.Style = "font-size: 9pt; vertical-align: bottom; ddo-char-set: 0";
			this.labelSN.Text = "0000018";
			this.labelSN.Top = 0F;
			this.labelSN.Width = 1.517F;
			// 
			// rptSignature
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 7.003F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size" +
						": 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.geLogo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label150)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chartControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label102)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label103)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label104)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox142)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label111)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox144)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox145)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label112)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox147)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox148)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label113)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox151)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label120)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox141)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox150)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label106)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox140)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox143)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox146)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox149)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox153)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sag1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label115)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label107)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label101)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelTag)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelOper)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelSN)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
        

        #endregion
    }
}
