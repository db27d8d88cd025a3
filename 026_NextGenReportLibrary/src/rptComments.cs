/*
 * Lays out a one-page comment report in ActiveReports, with a logo and title header, a bordered
 * detail block around a rich-text area, and a footer of device details. The constructor builds the
 * controls and then sets the margins. The caller then passes a string dictionary to Initialize,
 * which fills the footer labels and derives the output file name and path for later use.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;  // get graphics
using System.Collections.Generic;
using System.ComponentModel;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;
using GrapeCity.ActiveReports.Export.Pdf;


namespace NextGenReportLibrary
{
    /// <summary>
    /// Summary description for rptComments.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class rptComments : SectionReport
	{
        /// <summary>
        /// Set only by Initialize, which keeps the caller's dictionary itself rather than a copy;
        /// it stays null until then.
        /// </summary>
        private Dictionary<string, string> m_reportData;
        private Dictionary<string, string> m_labelDic = new Dictionary<string, string>();

        /// <summary>
        /// Built by Initialize as Tag + "_" + DeviceID, for example "FV101_42", or "N/A_N/A" when
        /// both keys are absent.
        /// </summary>
        public string strFileName;
        public string strPath;

        public rptComments()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Runs after InitializeComponent so these inch margins replace any page defaults; 0.6
            // + 0.5 plus the 7.09-inch print width fits the 8.5-inch paper.
            base.PageSettings.Margins = new GrapeCity.ActiveReports.Document.Section.Margins(.6f,   // left
                                                                                 .5f,   // right
                                                                                 .4f,   // top
                                                                                 .1f);  // bottom

		}

        /// <summary>
        /// Call before the report runs; a null reportData throws NullReferenceException inside
        /// GetValue.
        /// </summary>
        public void Initialize(Dictionary<string, string> reportData, string fileName)
        {

            this.m_reportData = reportData;

            // The footer time is captured here at the local clock, not when the report is
            // rendered.
            string tempDateString = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            string operName = Environment.UserName;


            
            labelTag.Text = GetValue(m_reportData, "Tag");
            labelTime.Text = tempDateString;
            labelOper.Text = operName;
            labelSN.Text = GetValue(m_reportData, "Serial Number");
            
            this.strFileName = GetValue(m_reportData, "Tag") + "_" + GetValue(m_reportData, "DeviceID");
            this.strPath = GetValue(m_reportData, "Local Path");
        }
        /// <summary>
        /// Returns "N/A" for a missing key, using the dictionary's own comparer; a key whose stored
        /// value is null returns null.
        /// </summary>
        private string GetValue(Dictionary<string, string> positionerDataList, string key)
        {
            if (positionerDataList.ContainsKey(key))
            {
                return positionerDataList[key];
            }
            else
            {
                return "N/A";
            }

        }


        /// <summary>
        /// Dispose本报表资源。 Release resources
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptComments));
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.companyLogo = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.lblReportTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label150 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.label145 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label146 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label147 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox180 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox181 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label149 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox183 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.picture8 = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.richTextBox4 = new GrapeCity.ActiveReports.SectionReportModel.RichTextBox();
            this.label134 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelTag = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelTime = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label5 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelOper = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.labelSN = new GrapeCity.ActiveReports.SectionReportModel.Label();
            ((System.ComponentModel.ISupportInitialize)(this.companyLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label150)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label145)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label146)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label147)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox180)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox181)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label149)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox183)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label134)).BeginInit();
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
            this.companyLogo,
            this.lblReportTitle,
            this.label150});
            this.pageHeader.Height = 0.844F;
            this.pageHeader.Name = "pageHeader";
            // 
            // companyLogo
            // 
            this.companyLogo.Height = 0.678F;
            this.companyLogo.HyperLink = null;
            this.companyLogo.ImageData = ((System.IO.Stream)(resources.GetObject("geLogo.ImageData")));
            this.companyLogo.Left = 0.084F;
            this.companyLogo.Name = "companyLogo";
            this.companyLogo.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Zoom;
            this.companyLogo.Top = 0F;
            this.companyLogo.Width = 1.927F;
            // 
            // lblReportTitle
            // 
            this.lblReportTitle.Height = 0.438F;
            this.lblReportTitle.HyperLink = null;
            this.lblReportTitle.Left = 2.75F;
            this.lblReportTitle.Name = "lblReportTitle";
            this.lblReportTitle.Style = "color: SlateGray; font-family: Cambria; font-size: 26.25pt; font-weight: bold; te" +
    "xt-align: right; ddo-char-set: 0";
            this.lblReportTitle.Tag = "RPT_PH_SVI_NEXT_GEN_REPORT";
            this.lblReportTitle.Text = "DTM Report";
            this.lblReportTitle.Top = 0F;
            this.lblReportTitle.Width = 3.863F;
            // 
            // label150
            // 
            this.label150.Height = 0.406F;
            this.label150.HyperLink = null;
            this.label150.Left = 2.885F;
            this.label150.Name = "label150";
            this.label150.Style = "color: SteelBlue; font-family: Cambria; font-size: 14.25pt; font-style: italic; f" +
    "ont-weight: bold; text-align: right; ddo-char-set: 0";
            this.label150.Tag = "RPT_PH_SMART_VALVE_INTERFACE_RESULTS";
            this.label150.Text = "Smart Valve Interface Results";
            this.label150.Top = 0.438F;
            this.label150.Width = 3.728F;
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.label145,
            this.label146,
            this.label147,
            this.textBox180,
            this.textBox181,
            this.label149,
            this.textBox183,
            this.picture8,
            this.richTextBox4,
            this.label134});
            this.detail.Height = 9F;
            this.detail.Name = "detail";
            // 
            // label145
            // 
            this.label145.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label145.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label145.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label145.Height = 0.3F;
            this.label145.HyperLink = null;
            this.label145.Left = 0F;
            this.label145.Name = "label145";
            this.label145.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 3, 2, 0);
            this.label145.Style = "background-color: SteelBlue; color: White; font-family: Times New Roman; font-siz" +
    "e: 12pt; font-weight: bold; text-align: center; ddo-char-set: 0";
            this.label145.Tag = "RPT_DRC_DTM_RECORDED_COMMEN";
            this.label145.Text = "DTM Recorded Comment";
            this.label145.Top = 0F;
            this.label145.Width = 7F;
            // 
            // label146
            // 
            this.label146.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label146.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label146.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label146.Height = 0.24F;
            this.label146.HyperLink = null;
            this.label146.Left = 0F;
            this.label146.Name = "label146";
            this.label146.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label146.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.label146.Tag = "RPT_DRC_OPERATOR";
            this.label146.Text = "Operator:";
            this.label146.Top = 0.3F;
            this.label146.Width = 1.167F;
            // 
            // label147
            // 
            this.label147.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label147.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label147.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label147.Height = 0.24F;
            this.label147.HyperLink = null;
            this.label147.Left = 2.334F;
            this.label147.Name = "label147";
            this.label147.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label147.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle";
            this.label147.Tag = "RPT_DRC_TIME_STAMP";
            this.label147.Text = "Time Stamp:";
            this.label147.Top = 0.3F;
            this.label147.Width = 1.167F;
            // 
            // textBox180
            // 
            this.textBox180.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox180.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox180.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox180.Height = 0.24F;
            this.textBox180.Left = 1.167F;
            this.textBox180.Name = "textBox180";
            this.textBox180.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox180.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            this.textBox180.Tag = "";
            this.textBox180.Text = "TEXTBOX";
            this.textBox180.Top = 0.3F;
            this.textBox180.Width = 1.167F;
            // 
            // textBox181
            // 
            this.textBox181.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox181.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox181.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox181.Height = 0.24F;
            this.textBox181.Left = 3.501F;
            this.textBox181.Name = "textBox181";
            this.textBox181.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox181.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            this.textBox181.Tag = "";
            this.textBox181.Text = "TEXTBOX";
            this.textBox181.Top = 0.3F;
            this.textBox181.Width = 1.167F;
            // 
            // label149
            // 
            this.label149.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label149.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label149.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label149.Height = 0.24F;
            this.label149.HyperLink = null;
            this.label149.Left = 4.666F;
            this.label149.Name = "label149";
            this.label149.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label149.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.label149.Tag = "RPT_DRC_COMMENT_FOR";
            this.label149.Text = "Comment for:";
            this.label149.Top = 0.3F;
            this.label149.Width = 1.167F;
            // 
            // textBox183
            // 
            this.textBox183.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox183.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox183.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox183.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox183.Height = 0.24F;
            this.textBox183.Left = 5.833F;
            this.textBox183.Name = "textBox183";
            this.textBox183.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox183.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            this.textBox183.Tag = "";
            this.textBox183.Text = "TEXTBOX";
            this.textBox183.Top = 0.3F;
            this.textBox183.Width = 1.167F;
            // 
            // picture8
            // 
            this.picture8.Height = 0.188F;
            this.picture8.HyperLink = null;
            this.picture8.ImageData = null;
            this.picture8.Left = 0F;
            this.picture8.Name = "picture8";
            this.picture8.Top = 8.687F;
            this.picture8.Width = 6.999F;
            // 
            // richTextBox4
            // 
            this.richTextBox4.AutoReplaceFields = true;
            this.richTextBox4.Font = new System.Drawing.Font("Arial", 10F);
            this.richTextBox4.Height = 8.313F;
            this.richTextBox4.Left = 1.187F;
            this.richTextBox4.Name = "richTextBox4";
            this.richTextBox4.RTF = resources.GetString("richTextBox4.RTF");
            this.richTextBox4.Top = 0.562F;
            this.richTextBox4.Width = 5.833F;
            // 
            // label134
            // 
            this.label134.Height = 0.24F;
            this.label134.HyperLink = null;
            this.label134.Left = 0F;
            this.label134.Name = "label134";
            this.label134.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label134.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.label134.Tag = "";
            this.label134.Text = "";
            this.label134.Top = 0.5409898F;
            this.label134.Width = 1.167F;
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
            this.label1.Left = 0.4277914F;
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
            this.labelTag.Left = 1.948792F;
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
            this.label3.Left = 0.4277914F;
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
            this.labelTime.Left = 1.948792F;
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
            this.label5.Left = 3.638292F;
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
            this.labelOper.Left = 5.146292F;
            this.labelOper.Name = "labelOper";
            this.labelOper.Style = "font-size: 9pt; vertical-align: bottom; ddo-char-set: 0";
            this.labelOper.Text = "operator01";
            this.labelOper.Top = 0.315F;
            this.labelOper.Width = 1.517F;
            // 
            // label2
            // 
            this.label2.Height = 0.2F;
            this.label2.HyperLink = null;
            this.label2.Left = 3.356792F;
            this.label2.Name = "label2";
            this.label2.Style = "font-size: 9pt; text-align: right; vertical-align: bottom; ddo-char-set: 0";
            this.label2.Tag = "RPT_PF_DEVICE_SN";
            this.label2.Text = "Device S/N:";
            this.label2.Top = 0F;
            this.label2.Width = 1.7985F;
            // 
            // labelSN
            // 
            this.labelSN.Height = 0.2F;
            this.labelSN.HyperLink = null;
            this.labelSN.Left = 5.146292F;
            this.labelSN.Name = "labelSN";
            this.labelSN.Style = "font-size: 9pt; vertical-align: bottom; ddo-char-set: 0";
            this.labelSN.Text = "0000018";
            this.labelSN.Top = 0F;
            this.labelSN.Width = 1.517F;
            // 
            // rptComments
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.091083F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; " +
                        "font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic" +
                        "", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.companyLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label150)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label145)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label146)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label147)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox180)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox181)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label149)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox183)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label134)).EndInit();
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
        private Picture companyLogo;
        private Label lblReportTitle;
        private Label label145;
        private Label label146;
        private Label label147;
        private TextBox textBox180;
        private TextBox textBox181;
        private Label label149;
        private TextBox textBox183;
        private Picture picture8;
        private RichTextBox richTextBox4;
        private Label label134;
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
    }
}
