/*
 * Builds a printable step-test report page from the test stored under the key "STEP": a table with
 * one row per step result, built from cloned labels, and a chart of measured position against
 * setpoint. The constructor does all of this. It first builds the designer layout. Then
 * RebuildTestStep and FillPointsToCurves each serialize the same test to XML and rebuild a
 * SignatureResultEntry from its last Test node. Initialize is a separate, later call that fills
 * the footer and derives strFileName and strPath from a report data dictionary. Any missing key
 * becomes "N/A". Table columns are matched to result properties by reflection on label field
 * names.
 */
using DorsaRel.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using DorsaRel;
using System.Xml;
using DataAnalysisModule;

namespace NextGenReportLibrary
{
    [ComVisible(false)]
    public class rptStep : GrapeCity.ActiveReports.SectionReport
    {
        /// <summary>
        /// Tests keyed by name. Only the "STEP" entry is read, both for the table and for the
        /// chart.
        /// </summary>
        private Dictionary<string, DorsaRel.Test> m_TestData = new Dictionary<string, DorsaRel.Test>();

        private Dictionary<string, string> m_labelDic = new Dictionary<string, string>();
        /// <summary>
        /// Report metadata passed to Initialize. Its values are read through GetValue, so missing
        /// keys give "N/A".
        /// </summary>
        Dictionary<string, string> m_reportData;

        /// <summary>
        /// Stays null until Initialize runs. Initialize then sets it to Tag + "_" + DeviceID, for
        /// example "N/A_N/A" when both keys are absent.
        /// </summary>
        public string strFileName;
        public string strPath;
        /// <summary>
        /// Table rows and chart series are built here, before Initialize. Footer values therefore
        /// do not depend on the test data.
        /// </summary>
        public rptStep(Dictionary<string, DorsaRel.Test> dicTests)
        {
            InitializeComponent();
            // Page margins in report units (inches). They are set after InitializeComponent so the
            // designer layout already exists.
            PageSettings.Margins = new GrapeCity.ActiveReports.Document.Section.Margins(0.6F, 0.5F, 0.4F, 0.1F);

            m_TestData = dicTests;
            FillDataToTests();
        }
        private void FillDataToTests()
        {
            // Without a "STEP" entry the designed header row stays alone. FillPointsToCurves then
            // receives null and leaves the chart as designed.
            if (m_TestData.ContainsKey("STEP"))
            {
                RebuildTestStep(m_TestData["STEP"]);
            }
            FillPointsToCurves(chartControl2, m_TestData.ContainsKey("STEP") ? m_TestData["STEP"]:null, "");
        }

      

        private void FillPointsToCurves(GrapeCity.ActiveReports.SectionReportModel.ChartControl testChartControl,  DorsaRel.Test testData, string LegendText)
        {
            if (testData == null)
            {
                return;
            }
            // Removes the designer's placeholder "Series 1", so only the series built below are
            // drawn.
            testChartControl.Series.Clear();

            #region Update points
            GrapeCity.ActiveReports.Chart.Series pointsSeries = new GrapeCity.ActiveReports.Chart.Series();
            Color lineColor = Color.Red;
            pointsSeries.Line = new GrapeCity.ActiveReports.Chart.Graphics.Line();
            pointsSeries.Line.Color = lineColor;
            pointsSeries.LegendText = LegendText + ReportClass.TranslateString("LABEL_POSITION");
            pointsSeries.Marker = new GrapeCity.ActiveReports.Chart.Marker(1, GrapeCity.ActiveReports.Chart.MarkerStyle.Circle, new GrapeCity.ActiveReports.Chart.Graphics.Backdrop(), new GrapeCity.ActiveReports.Chart.Graphics.Line(), new GrapeCity.ActiveReports.Chart.LabelInfo(new GrapeCity.ActiveReports.Chart.Graphics.Line(), new GrapeCity.ActiveReports.Chart.Graphics.Backdrop(), new GrapeCity.ActiveReports.Chart.FontInfo(), "", GrapeCity.ActiveReports.Chart.Alignment.Bottom));
            pointsSeries.Marker.Line.Color = lineColor;
            pointsSeries.Type = GrapeCity.ActiveReports.Chart.ChartType.Scatter;

            SignatureResultEntry testCurve = null;

            // The test object is round-tripped through XML because SignatureFromXML takes an
            // XmlNode. If several Test nodes exist, only the last one's entry survives the loop.
            string xmlstring = XmlUtil.ToXmlString(testData);

            System.Xml.XmlDocument xmlDoc = new XmlDocument { XmlResolver = null };
            xmlDoc.LoadXml(xmlstring);
            XmlNodeList testData_xmlnodelist = xmlDoc.SelectNodes("//Test");

            if (testData_xmlnodelist != null && testData_xmlnodelist.Count > 0)
            {
                foreach (var item in testData_xmlnodelist)
                {
                    testCurve = new SignatureResultEntry(SignatureInformationExtractUtil.SignatureFromXML(item as XmlNode), 0);
                }
            }

            // Every point of every curve goes into the single red series, giving one scatter of
            // measured positions.
            foreach (var curve in testCurve.Lines)
            {

                foreach (var point in curve)
                {
                    float tempX = point.X;
                    float tempY = point.Y;
                    pointsSeries.Points.AddXY(tempX, tempY);
                }
                testChartControl.Series.Add(pointsSeries);
            }
            #endregion

            #region Update Steps
            var stepsSeries = new GrapeCity.ActiveReports.Chart.Series();
            Color stepColor = Color.Black;
            stepsSeries.Line = new GrapeCity.ActiveReports.Chart.Graphics.Line();
            stepsSeries.Line.Color = stepColor;
            stepsSeries.LegendText = LegendText + ReportClass.TranslateString("LABEL_OB_POSITION_SETPOINT");
            stepsSeries.Marker = new GrapeCity.ActiveReports.Chart.Marker(1, GrapeCity.ActiveReports.Chart.MarkerStyle.Circle, new GrapeCity.ActiveReports.Chart.Graphics.Backdrop(), new GrapeCity.ActiveReports.Chart.Graphics.Line(), new GrapeCity.ActiveReports.Chart.LabelInfo(new GrapeCity.ActiveReports.Chart.Graphics.Line(), new GrapeCity.ActiveReports.Chart.Graphics.Backdrop(), new GrapeCity.ActiveReports.Chart.FontInfo(), "", GrapeCity.ActiveReports.Chart.Alignment.Bottom));
            stepsSeries.Marker.Line.Color = stepColor;
            stepsSeries.Type = GrapeCity.ActiveReports.Chart.ChartType.Scatter;

            
            foreach (DorsaRel.Step step in testData.Steps)
            {
                // StepPoints is a comma-separated list read as alternating x,y values. For
                // example, "0,10,5,20" yields the points (0,10) and (5,20). Empty entries from
                // doubled commas are dropped before pairing.
                float[] temp = Utility.ConvertCulturefloatArray(step.StepPoints.Trim().Split(new string[] { "," }, options:StringSplitOptions.RemoveEmptyEntries));
                for (int i = 0; i < temp.Length; i += 2)
                {                 
                    float tempX = temp[i];
                    float tempY = temp[i + 1];
                    stepsSeries.Points.AddXY(tempX, tempY);
                }
                testChartControl.Series.Add(stepsSeries);
            }
            #endregion

            // Axes[0] and Axes[2] are the designer's axis1 and axis3, the X and Y axes bound to
            // the chart's series. The other axes are hidden.
            testChartControl.ChartAreas[0].Axes[0].Position = -5;
            testChartControl.ChartAreas[0].Axes[0].Title = ReportClass.TranslateString("DLG_C1_STEP_AXISX");

            testChartControl.ChartAreas[0].Axes[2].Title = ReportClass.TranslateString("TR_LD_POSITION");

        }




        /// <summary>
        /// Must be called after construction and before strFileName or strPath are used. The time
        /// is taken at the moment of this call, formatted like "2024-05-01 14:30", and the operator
        /// is the current Windows user name.
        /// </summary>
        public void Initialize(Dictionary<string, string> reportData, string fileName)
        {
            m_reportData = reportData;

            string timeStamp = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            string operatorName = Environment.UserName;
            labelTag.Text = GetValue(m_reportData, "Tag");
            labelTime.Text = timeStamp;
            labelOper.Text = operatorName;
            labelSN.Text = GetValue(m_reportData, "Serial Number");

            strFileName = GetValue(m_reportData, "Tag") + "_" + GetValue(m_reportData, "DeviceID");
            strPath = GetValue(m_reportData, "Local Path");
        }



        /// <summary>
        /// Turns each StepTestStepResult into a table row. A row has a numbered copy of labelStep
        /// plus one copy of each header label whose field name is "label" followed by a result
        /// property name. Headers sit at Top 5.25 with Height 0.24, so row index 0 lands at 5.49
        /// and row index 1 at 5.73.
        /// </summary>
        private void RebuildTestStep(DorsaRel.Test stepTest)
        {
            List<ARControl> clones = new List<ARControl>();
            List<DorsaRel.Step> steps = stepTest.Steps;

            SignatureResultEntry testCurve = null;


            string xmlstring = XmlUtil.ToXmlString(stepTest);

            System.Xml.XmlDocument xmlDoc = new XmlDocument { XmlResolver = null };
            xmlDoc.LoadXml(xmlstring);
            XmlNodeList testData_xmlnodelist = xmlDoc.SelectNodes("//Test");

            if (testData_xmlnodelist != null && testData_xmlnodelist.Count > 0)
            {
                foreach (var item in testData_xmlnodelist)
                {
                    testCurve = new SignatureResultEntry(SignatureInformationExtractUtil.SignatureFromXML(item as XmlNode), 0);
                }
            }

            // The entry's Results must be a StepTestResult. The loop below reads its StepResults.
            var testStepTest = testCurve.Results as StepTestResult;

            // Cloned cells use the header font family and size but regular style, which sets their
            // text apart from the bold headers.
            Font newFont = new Font(labelStep.Font.FontFamily, labelStep.Font.Size, FontStyle.Regular);
            int dstTop = 0;
            Label currentLabel = new Label();
            foreach (DataAnalysisModule.StepTestStepResult step in testStepTest.StepResults)
            {
                currentLabel = new Label();
                currentLabel = (Label)CloneObject(labelStep);

                // Numbered cells get a 1-based suffix, such as labelStep1. Value cells further
                // down use the 0-based index, so the two prefixes keep all names distinct.
                currentLabel.Name = currentLabel.Name + (dstTop + 1).ToString();
                currentLabel.Top = currentLabel.Top + currentLabel.Height * (dstTop + 1);
                currentLabel.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
                currentLabel.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
                currentLabel.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
                currentLabel.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
                currentLabel.Text =( dstTop+1).ToString();
                currentLabel.Tag = null;
                currentLabel.Font = newFont;

                clones.Add(currentLabel);

                foreach (System.Reflection.PropertyInfo prop in step.GetType().GetProperties())
                {
                    // A property becomes a column only if DicAliasNames contains its name and a
                    // private instance field "label"+name exists, ignoring case. Renaming a header
                    // field removes its column without any error.
                    if (DataManageConfig.DicAliasNames.ContainsKey(prop.Name))
                    {

                        if (this.GetType().GetField("label" + prop.Name, System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic) == null)
                        {
                            continue;
                        }

                       
                        currentLabel = new Label();
                        Label srcLabel = (Label)this.GetType().GetField("label" + prop.Name, System.Reflection.BindingFlags.IgnoreCase | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(this);

                        if (srcLabel == null)
                        {
                            continue;
                        }

                        // Cloning copies the header's position, width and style, so each value
                        // lines up under its header. Text starts as the header text until it is
                        // replaced below.
                        currentLabel = (Label)CloneObject(srcLabel);
                        currentLabel.Tag = null;
                        currentLabel.Name = currentLabel.Name + dstTop;
                        currentLabel.Top = currentLabel.Top + currentLabel.Height * (dstTop + 1);

                        currentLabel.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
                        currentLabel.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
                        currentLabel.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
                        currentLabel.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;

                   
                        // A null Td shows "0.00" and a null T63 or T86 shows "N/A". Any other null
                        // property keeps the copied header text. A value whose string form is
                        // empty shows "N/A".
                        if (prop.GetValue(step, null) == null)
                        {
                            if (prop.Name == "Td")
                            {
                                currentLabel.Text = "0.00";
                            }
                            else if (prop.Name == "T63" || prop.Name == "T86")
                            {
                                currentLabel.Text = "N/A";
                            }
                        }
                        else
                        {
                            currentLabel.Text = prop.GetValue(step, null).ToString() != "" ? prop.GetValue(step, null).ToString() : "N/A";

                        }
                        currentLabel.Font = newFont;

                        clones.Add(currentLabel);

                    }
                }


                // Counts rows. This count drives the vertical offset and name suffix of the next
                // row.
                dstTop++;
            }

            // The comment label and rich text box are moved two row heights below the last cell.
            // With 10 steps the last row top is 5.25 + 0.24 × 10 = 7.65, so the comments start at
            // 8.13. Their bottom edge is then 8.13 + 1.375 ≈ 9.5, which is past the 9-inch detail
            // height, so the section grows.
            if (dstTop > 0)
            {
                

                label133.Top = currentLabel.Top + currentLabel.Height * 2;
                richTextBox3.Top = currentLabel.Top + currentLabel.Height * 2;
                if (richTextBox3.Top + richTextBox3.Height > detail.Height)
                {
                    detail.Height = (richTextBox3.Top + richTextBox3.Height) / 9 * 9;
                }
            }

            // Clones are gathered first and added in one call at the end, so the detail's control
            // collection is not changed while rows are being built.
            this.detail.Controls.AddRange(clones.ToArray());

        }

        /// <summary>
        /// Makes a new instance through the type's parameterless constructor, then assigns every
        /// writable public property from the source via its getter and setter. Read-only properties
        /// keep the defaults of the new instance.
        /// </summary>
        private object CloneObject(object o)
        {
            var dstType = o.GetType();
            System.Reflection.PropertyInfo[] propertyInfos = dstType.GetProperties();
            // Get an instance of destination object
            object clone = dstType.InvokeMember("", System.Reflection.BindingFlags.CreateInstance, null, o, null);
            // Loop through the properties
            foreach (System.Reflection.PropertyInfo propertyInfo in propertyInfos)
            {
                // check if the property is writable
                if (propertyInfo.CanWrite)
                {
                    // get the property value from the source and set it on the destination
                    propertyInfo.SetValue(clone, propertyInfo.GetValue(o, null), null);
                }
            }
            return clone;
        }





        /// <summary>
        /// Returns the stored value, or "N/A" when the key is absent. Keys are matched exactly as
        /// the dictionary's comparer defines.
        /// </summary>
        private string GetValue(Dictionary<string, string> positionerDataList, string key)
        {
            if (positionerDataList.ContainsKey(key))

            {

                return positionerDataList[key];

            }

            else return "N/A";

        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code
        public GrapeCity.ActiveReports.SectionReportModel.Detail detail;

        public GrapeCity.ActiveReports.SectionReportModel.PageHeader pageHeader;

        public GrapeCity.ActiveReports.SectionReportModel.PageFooter pageFooter;
        private GrapeCity.ActiveReports.SectionReportModel.Picture geLogo;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblReportTitle;
        private GrapeCity.ActiveReports.SectionReportModel.Label label150;
        private GrapeCity.ActiveReports.SectionReportModel.ChartControl chartControl2;
        private GrapeCity.ActiveReports.SectionReportModel.Label label140;
        private GrapeCity.ActiveReports.SectionReportModel.Label label109;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox155;
        private GrapeCity.ActiveReports.SectionReportModel.Label label114;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox textBox164;
        private GrapeCity.ActiveReports.SectionReportModel.RichTextBox richTextBox3;
        private GrapeCity.ActiveReports.SectionReportModel.Label label133;
        /// <summary>
        /// This field and the header fields after it are looked up by name through reflection in
        /// RebuildTestStep. Renaming them changes which columns get filled.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Label labelStep;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelStart;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelEnd;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelAverageError;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelT63;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelT86;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTd;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelMaxOverShoot;
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTag;
        private GrapeCity.ActiveReports.SectionReportModel.Label label3;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelTime;
        private GrapeCity.ActiveReports.SectionReportModel.Label label5;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelOper;
        private GrapeCity.ActiveReports.SectionReportModel.Label label2;
        private GrapeCity.ActiveReports.SectionReportModel.Label labelSN;
        /// <summary>
        /// Designer layout, measured in inches. The page header holds the logo and titles. The
        /// detail section holds the info rows, the chart at 1.053, the step-table headers at 5.25
        /// and the comments at 6.897. The footer holds tag, serial number, time and operator, with
        /// placeholder text that Initialize replaces.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptStep));
            GrapeCity.ActiveReports.Chart.ChartArea chartArea1 = new GrapeCity.ActiveReports.Chart.ChartArea();
            GrapeCity.ActiveReports.Chart.Axis axis1 = new GrapeCity.ActiveReports.Chart.Axis();
            GrapeCity.ActiveReports.Chart.Axis axis2 = new GrapeCity.ActiveReports.Chart.Axis();
            GrapeCity.ActiveReports.Chart.Axis axis3 = new GrapeCity.ActiveReports.Chart.Axis();
            GrapeCity.ActiveReports.Chart.Axis axis4 = new GrapeCity.ActiveReports.Chart.Axis();
            GrapeCity.ActiveReports.Chart.Axis axis5 = new GrapeCity.ActiveReports.Chart.Axis();
            GrapeCity.ActiveReports.Chart.Legend legend1 = new GrapeCity.ActiveReports.Chart.Legend();
            GrapeCity.ActiveReports.Chart.Title title1 = new GrapeCity.ActiveReports.Chart.Title();
            GrapeCity.ActiveReports.Chart.Title title2 = new GrapeCity.ActiveReports.Chart.Title();
            GrapeCity.ActiveReports.Chart.Series series1 = new GrapeCity.ActiveReports.Chart.Series();
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.geLogo = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.lblReportTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label150 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.chartControl2 = new GrapeCity.ActiveReports.SectionReportModel.ChartControl();
            this.label140 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label109 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox155 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label114 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox164 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.richTextBox3 = new GrapeCity.ActiveReports.SectionReportModel.RichTextBox();
            this.label133 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelStep = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelStart = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelEnd = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelAverageError = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelT63 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelT86 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelTd = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelMaxOverShoot = new GrapeCity.ActiveReports.SectionReportModel.Label();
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
            ((System.ComponentModel.ISupportInitialize)(this.chartControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label140)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label109)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox155)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label114)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox164)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label133)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelT63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelT86)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelMaxOverShoot)).BeginInit();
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
            // PageHeader
            // 
            this.pageHeader.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.geLogo,
            this.lblReportTitle,
            this.label150});
            this.pageHeader.Height = 0.844F;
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
            this.lblReportTitle.Style = "color: SlateGray; font-family: Cambria; font-size: 26.25pt; font-weight: bold; te" +
    "xt-align: right; ddo-char-set: 0";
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
            this.label150.Style = "color: SteelBlue; font-family: Cambria; font-size: 14.25pt; font-style: italic; f" +
    "ont-weight: bold; text-align: right; ddo-char-set: 0";
            this.label150.Tag = "RPT_PH_SMART_VALVE_INTERFACE_RESULTS";
            this.label150.Text = "Smart Valve Interface Results";
            this.label150.Top = 0.4379998F;
            this.label150.Width = 3.728F;
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.chartControl2,
            this.label140,
            this.label109,
            this.textBox155,
            this.label114,
            this.textBox164,
            this.richTextBox3,
            this.label133,
            this.labelStep,
            this.labelStart,
            this.labelEnd,
            this.labelAverageError,
            this.labelT63,
            this.labelT86,
            this.labelTd,
            this.labelMaxOverShoot});
            this.detail.Height = 9F;
            this.detail.Name = "detail";
            // 
            // chartControl2
            // 
            this.chartControl2.AutoRefresh = true;
            this.chartControl2.Backdrop = new GrapeCity.ActiveReports.Chart.BackdropItem(GrapeCity.ActiveReports.Chart.Graphics.BackdropStyle.Gradient, System.Drawing.Color.White, System.Drawing.Color.SteelBlue, GrapeCity.ActiveReports.Chart.Graphics.GradientType.DiagonalLeft, System.Drawing.Drawing2D.HatchStyle.DottedGrid, null, GrapeCity.ActiveReports.Chart.Graphics.PicturePutStyle.Tiled);
            chartArea1.AntiAliasMode = GrapeCity.ActiveReports.Chart.Graphics.AntiAliasMode.Graphics;
            axis1.LabelFont = new GrapeCity.ActiveReports.Chart.FontInfo(System.Drawing.Color.Black, new System.Drawing.Font("Microsoft Sans Serif", 8F));
            axis1.MajorTick = new GrapeCity.ActiveReports.Chart.Tick(new GrapeCity.ActiveReports.Chart.Graphics.Line(), new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Black, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.Dash), 0D, 5F, true);
            axis1.MinorTick = new GrapeCity.ActiveReports.Chart.Tick(new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.None), new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.None), 0D, 0F, false);
            axis1.Title = "Axis X";
            axis1.TitleFont = new GrapeCity.ActiveReports.Chart.FontInfo(System.Drawing.Color.Black, new System.Drawing.Font("Microsoft Sans Serif", 8F));
            axis2.LabelFont = new GrapeCity.ActiveReports.Chart.FontInfo(System.Drawing.Color.Black, new System.Drawing.Font("Microsoft Sans Serif", 8F));
            axis2.LabelsGap = 0;
            axis2.LabelsVisible = false;
            axis2.Line = new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.None);
            axis2.MajorTick = new GrapeCity.ActiveReports.Chart.Tick(new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.None), new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.None), 0D, 0F, false);
            axis2.MinorTick = new GrapeCity.ActiveReports.Chart.Tick(new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.None), new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.None), 0D, 0F, false);
            axis2.Position = 0D;
            axis2.TickOffset = 0D;
            axis2.TitleFont = new GrapeCity.ActiveReports.Chart.FontInfo(System.Drawing.Color.Black, new System.Drawing.Font("Microsoft Sans Serif", 8F));
            axis2.Visible = false;
            axis3.LabelFont = new GrapeCity.ActiveReports.Chart.FontInfo(System.Drawing.Color.Black, new System.Drawing.Font("Microsoft Sans Serif", 8F));
            axis3.MajorTick = new GrapeCity.ActiveReports.Chart.Tick(new GrapeCity.ActiveReports.Chart.Graphics.Line(), new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Black, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.Dash), 0D, 5F, true);
            axis3.MinorTick = new GrapeCity.ActiveReports.Chart.Tick(new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.None), new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.None), 0D, 0F, false);
            axis3.Title = "Axis Y";
            axis3.TitleFont = new GrapeCity.ActiveReports.Chart.FontInfo(System.Drawing.Color.Black, new System.Drawing.Font("Microsoft Sans Serif", 8F), -90F);
            axis4.LabelFont = new GrapeCity.ActiveReports.Chart.FontInfo(System.Drawing.Color.Black, new System.Drawing.Font("Microsoft Sans Serif", 8F));
            axis4.LabelsVisible = false;
            axis4.Line = new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.None);
            axis4.MajorTick = new GrapeCity.ActiveReports.Chart.Tick(new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.None), new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.None), 0D, 0F, false);
            axis4.MinorTick = new GrapeCity.ActiveReports.Chart.Tick(new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.None), new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.None), 0D, 0F, false);
            axis4.TitleFont = new GrapeCity.ActiveReports.Chart.FontInfo(System.Drawing.Color.Black, new System.Drawing.Font("Microsoft Sans Serif", 8F));
            axis4.Visible = false;
            axis5.LabelFont = new GrapeCity.ActiveReports.Chart.FontInfo(System.Drawing.Color.Black, new System.Drawing.Font("Microsoft Sans Serif", 8F));
            axis5.LabelsGap = 0;
            axis5.LabelsVisible = false;
            axis5.Line = new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.None);
            axis5.MajorTick = new GrapeCity.ActiveReports.Chart.Tick(new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.None), new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.None), 0D, 0F, false);
            axis5.MinorTick = new GrapeCity.ActiveReports.Chart.Tick(new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.None), new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.None), 0D, 0F, false);
            axis5.Position = 0D;
            axis5.TickOffset = 0D;
            axis5.TitleFont = new GrapeCity.ActiveReports.Chart.FontInfo(System.Drawing.Color.Black, new System.Drawing.Font("Microsoft Sans Serif", 8F));
            axis5.Visible = false;
            chartArea1.Axes.AddRange(new GrapeCity.ActiveReports.Chart.AxisBase[] {
            axis1,
            axis2,
            axis3,
            axis4,
            axis5});
            chartArea1.Backdrop = new GrapeCity.ActiveReports.Chart.BackdropItem(GrapeCity.ActiveReports.Chart.Graphics.BackdropStyle.Gradient, System.Drawing.Color.White, System.Drawing.Color.White, GrapeCity.ActiveReports.Chart.Graphics.GradientType.DiagonalLeft, System.Drawing.Drawing2D.HatchStyle.DottedGrid, null, GrapeCity.ActiveReports.Chart.Graphics.PicturePutStyle.Tiled);
            chartArea1.Border = new GrapeCity.ActiveReports.Chart.Border(new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.None), 0, System.Drawing.Color.Black);
            chartArea1.Light = new GrapeCity.ActiveReports.Chart.Light(new GrapeCity.ActiveReports.Chart.Graphics.Point3d(10F, 40F, 20F), GrapeCity.ActiveReports.Chart.LightType.Ambient, 0.3F);
            chartArea1.Name = "defaultArea";
            this.chartControl2.ChartAreas.AddRange(new GrapeCity.ActiveReports.Chart.ChartArea[] {
            chartArea1});
            this.chartControl2.ChartBorder = new GrapeCity.ActiveReports.Chart.Border(new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.None), 0, System.Drawing.Color.Black);
            this.chartControl2.Height = 4F;
            this.chartControl2.ImageType = GrapeCity.ActiveReports.SectionReportModel.ImageTypes.Png;
            this.chartControl2.Left = 0F;
            legend1.Alignment = GrapeCity.ActiveReports.Chart.Alignment.Far;
            legend1.Backdrop = new GrapeCity.ActiveReports.Chart.BackdropItem(System.Drawing.Color.White, ((byte)(128)));
            legend1.Border = new GrapeCity.ActiveReports.Chart.Border(new GrapeCity.ActiveReports.Chart.Graphics.Line(), 0, System.Drawing.Color.Black);
            legend1.DockArea = chartArea1;
            title1.Backdrop = new GrapeCity.ActiveReports.Chart.Graphics.Backdrop(GrapeCity.ActiveReports.Chart.Graphics.BackdropStyle.Gradient, System.Drawing.Color.White, System.Drawing.Color.White, GrapeCity.ActiveReports.Chart.Graphics.GradientType.DiagonalLeft, System.Drawing.Drawing2D.HatchStyle.DottedGrid, null, GrapeCity.ActiveReports.Chart.Graphics.PicturePutStyle.Tiled);
            title1.Border = new GrapeCity.ActiveReports.Chart.Border(new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.Transparent, 0, GrapeCity.ActiveReports.Chart.Graphics.LineStyle.None), 0, System.Drawing.Color.Black);
            title1.DockArea = null;
            title1.Font = new GrapeCity.ActiveReports.Chart.FontInfo(System.Drawing.Color.Black, new System.Drawing.Font("Microsoft Sans Serif", 8F));
            legend1.Footer = title1;
            legend1.GridLayout = new GrapeCity.ActiveReports.Chart.GridLayout(0, 1);
            title2.Border = new GrapeCity.ActiveReports.Chart.Border(new GrapeCity.ActiveReports.Chart.Graphics.Line(System.Drawing.Color.White, 2), 0, System.Drawing.Color.Black);
            title2.DockArea = null;
            title2.Font = new GrapeCity.ActiveReports.Chart.FontInfo(System.Drawing.Color.Black, new System.Drawing.Font("Microsoft Sans Serif", 8F));
            title2.Text = "Legend";
            legend1.Header = title2;
            legend1.LabelsFont = new GrapeCity.ActiveReports.Chart.FontInfo(System.Drawing.Color.Black, new System.Drawing.Font("Microsoft Sans Serif", 8F));
            legend1.Name = "defaultLegend";
            legend1.Visible = false;
            this.chartControl2.Legends.AddRange(new GrapeCity.ActiveReports.Chart.Legend[] {
            legend1});
            this.chartControl2.Name = "chartControl2";
            series1.AxisX = axis1;
            series1.AxisY = axis3;
            series1.ChartArea = chartArea1;
            series1.Legend = legend1;
            series1.Name = "Series 1";
            series1.Type = GrapeCity.ActiveReports.Chart.ChartType.Scatter;
            series1.ValueMemberX = null;
            series1.ValueMembersY = null;
            this.chartControl2.Series.AddRange(new GrapeCity.ActiveReports.Chart.Series[] {
            series1});
            this.chartControl2.Top = 1.053F;
            this.chartControl2.UIOptions = GrapeCity.ActiveReports.Chart.UIOptions.ShowToolTips;
            this.chartControl2.Width = 7F;
            // 
            // label140
            // 
            this.label140.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label140.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label140.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label140.Height = 0.3F;
            this.label140.HyperLink = null;
            this.label140.Left = 0F;
            this.label140.Name = "label140";
            this.label140.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 3, 2, 0);
            this.label140.Style = "background-color: SteelBlue; color: White; font-family: Times New Roman; font-siz" +
    "e: 12pt; font-weight: bold; text-align: center; ddo-char-set: 0";
            this.label140.Tag = "RPT_STI_STEP_TEST_INFORMATION";
            this.label140.Text = "Step Test Information";
            this.label140.Top = 0.03299999F;
            this.label140.Width = 7F;
            // 
            // label109
            // 
            this.label109.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label109.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label109.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label109.Height = 0.48F;
            this.label109.HyperLink = null;
            this.label109.Left = 0F;
            this.label109.Name = "label109";
            this.label109.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label109.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.label109.Tag = "RPT_STI_STEP SETTING";
            this.label109.Text = "Step Setting";
            this.label109.Top = 0.573F;
            this.label109.Width = 1.9F;
            // 
            // textBox155
            // 
            this.textBox155.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox155.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox155.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox155.Height = 0.24F;
            this.textBox155.Left = 1.9F;
            this.textBox155.Name = "textBox155";
            this.textBox155.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox155.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical-" +
    "align: middle; ddo-char-set: 0";
            this.textBox155.Tag = "";
            this.textBox155.Text = "STEP_Timestamp";
            this.textBox155.Top = 0.333F;
            this.textBox155.Width = 5.1F;
            // 
            // label114
            // 
            this.label114.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label114.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label114.Height = 0.24F;
            this.label114.HyperLink = null;
            this.label114.Left = 0F;
            this.label114.Name = "label114";
            this.label114.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label114.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle";
            this.label114.Tag = "RPT_SAS_TEST_EXCUTION_TIME";
            this.label114.Text = "Test Excution Time";
            this.label114.Top = 0.333F;
            this.label114.Width = 1.9F;
            // 
            // textBox164
            // 
            this.textBox164.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox164.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox164.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox164.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox164.Height = 0.48F;
            this.textBox164.Left = 1.9F;
            this.textBox164.Name = "textBox164";
            this.textBox164.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox164.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: left; vertical-" +
    "align: middle; ddo-char-set: 0";
            this.textBox164.Tag = "";
            this.textBox164.Text = "STEP_SignatureSettings";
            this.textBox164.Top = 0.573F;
            this.textBox164.Width = 5.1F;
            // 
            // richTextBox3
            // 
            this.richTextBox3.AutoReplaceFields = true;
            this.richTextBox3.Font = new System.Drawing.Font("Arial", 10F);
            this.richTextBox3.Height = 1.374998F;
            this.richTextBox3.Left = 0.784F;
            this.richTextBox3.Name = "richTextBox3";
            this.richTextBox3.RTF = resources.GetString("richTextBox3.RTF");
            this.richTextBox3.Top = 6.897F;
            this.richTextBox3.Width = 6.213F;
            // 
            // label133
            // 
            this.label133.Height = 0.24F;
            this.label133.HyperLink = null;
            this.label133.Left = 0F;
            this.label133.Name = "label133";
            this.label133.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label133.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: top; ddo-char-set: 0; ddo-font-vertical: none";
            this.label133.Tag = "LABEL_STD_SIG_RESULT_COMMENTS";
            this.label133.Text = "Comments:";
            this.label133.Top = 6.897F;
            this.label133.Width = 0.78F;
            // 
            // labelStep
            // 
            this.labelStep.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelStep.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelStep.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelStep.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelStep.Height = 0.24F;
            this.labelStep.HyperLink = null;
            this.labelStep.Left = 0F;
            this.labelStep.Name = "labelStep";
            this.labelStep.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.labelStep.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: c" +
    "enter; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.labelStep.Tag = "LABEL_ST_LOG_STEP";
            this.labelStep.Text = "Step";
            this.labelStep.Top = 5.25F;
            this.labelStep.Width = 0.494F;
            // 
            // labelStart
            // 
            this.labelStart.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelStart.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelStart.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelStart.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelStart.Height = 0.24F;
            this.labelStart.HyperLink = null;
            this.labelStart.Left = 0.494F;
            this.labelStart.Name = "labelStart";
            this.labelStart.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.labelStart.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: c" +
    "enter; vertical-align: middle";
            this.labelStart.Tag = "CTL_STD_SIG_CONFIG_START";
            this.labelStart.Text = "Start";
            this.labelStart.Top = 5.25F;
            this.labelStart.Width = 0.693F;
            // 
            // labelEnd
            // 
            this.labelEnd.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelEnd.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelEnd.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelEnd.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelEnd.Height = 0.24F;
            this.labelEnd.HyperLink = null;
            this.labelEnd.Left = 1.187F;
            this.labelEnd.Name = "labelEnd";
            this.labelEnd.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.labelEnd.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: c" +
    "enter; vertical-align: middle";
            this.labelEnd.Tag = "LABEL_TUNE_END";
            this.labelEnd.Text = "End";
            this.labelEnd.Top = 5.25F;
            this.labelEnd.Width = 0.6899999F;
            // 
            // labelAverageError
            // 
            this.labelAverageError.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelAverageError.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelAverageError.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelAverageError.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelAverageError.Height = 0.24F;
            this.labelAverageError.HyperLink = null;
            this.labelAverageError.Left = 3.007F;
            this.labelAverageError.Name = "labelAverageError";
            this.labelAverageError.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.labelAverageError.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: c" +
    "enter; vertical-align: middle";
            this.labelAverageError.Tag = "RPT_STI_AVE_ERR";
            this.labelAverageError.Text = "Ave.Err(%)";
            this.labelAverageError.Top = 5.25F;
            this.labelAverageError.Width = 1.32F;
            // 
            // labelT63
            // 
            this.labelT63.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelT63.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelT63.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelT63.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelT63.Height = 0.24F;
            this.labelT63.HyperLink = null;
            this.labelT63.Left = 4.327F;
            this.labelT63.Name = "labelT63";
            this.labelT63.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.labelT63.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: c" +
    "enter; vertical-align: middle";
            this.labelT63.Tag = "RPT_STI_T63";
            this.labelT63.Text = "T63(s)";
            this.labelT63.Top = 5.25F;
            this.labelT63.Width = 0.8989996F;
            // 
            // labelT86
            // 
            this.labelT86.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelT86.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelT86.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelT86.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelT86.Height = 0.24F;
            this.labelT86.HyperLink = null;
            this.labelT86.Left = 5.226F;
            this.labelT86.Name = "labelT86";
            this.labelT86.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.labelT86.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: c" +
    "enter; vertical-align: middle";
            this.labelT86.Tag = "RPT_STI_T86";
            this.labelT86.Text = "T86(s)";
            this.labelT86.Top = 5.25F;
            this.labelT86.Width = 0.8889999F;
            // 
            // labelTd
            // 
            this.labelTd.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelTd.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelTd.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelTd.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelTd.Height = 0.24F;
            this.labelTd.HyperLink = null;
            this.labelTd.Left = 6.115F;
            this.labelTd.Name = "labelTd";
            this.labelTd.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.labelTd.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: c" +
    "enter; vertical-align: middle";
            this.labelTd.Tag = "RPT_STI_TD";
            this.labelTd.Text = "TD(s)";
            this.labelTd.Top = 5.25F;
            this.labelTd.Width = 0.8990001F;
            // 
            // labelMaxOverShoot
            // 
            this.labelMaxOverShoot.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelMaxOverShoot.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelMaxOverShoot.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelMaxOverShoot.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.labelMaxOverShoot.Height = 0.24F;
            this.labelMaxOverShoot.HyperLink = null;
            this.labelMaxOverShoot.Left = 1.875F;
            this.labelMaxOverShoot.Name = "labelMaxOverShoot";
            this.labelMaxOverShoot.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.labelMaxOverShoot.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: c" +
    "enter; vertical-align: middle";
            this.labelMaxOverShoot.Tag = "RPT_STI_OVERSHOOT";
            this.labelMaxOverShoot.Text = "OverShoot(%)";
            this.labelMaxOverShoot.Top = 5.25F;
            this.labelMaxOverShoot.Width = 1.133F;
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
            this.label1.Left = 0.4117498F;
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
            this.labelTag.Left = 1.93275F;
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
            this.label3.Left = 0.4117498F;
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
            this.labelTime.Left = 1.93275F;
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
            this.label5.Left = 3.62225F;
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
            this.labelOper.Left = 5.13025F;
            this.labelOper.Name = "labelOper";
            this.labelOper.Style = "font-size: 9pt; vertical-align: bottom; ddo-char-set: 0";
            this.labelOper.Text = "100000001";
            this.labelOper.Top = 0.315F;
            this.labelOper.Width = 1.517F;
            // 
            // label2
            // 
            this.label2.Height = 0.2F;
            this.label2.HyperLink = null;
            this.label2.Left = 3.34075F;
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
            this.labelSN.Left = 5.13025F;
            this.labelSN.Name = "labelSN";
            this.labelSN.Style = "font-size: 9pt; vertical-align: bottom; ddo-char-set: 0";
            this.labelSN.Text = "0000018";
            this.labelSN.Top = 0F;
            this.labelSN.Width = 1.517F;
            // 
            // rptStep
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.059F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; f" +
            "ont-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: itali" +
            "c", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.geLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label150)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label140)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label109)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox155)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label114)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox164)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label133)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelAverageError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelT63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelT86)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelTd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelMaxOverShoot)).EndInit();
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
