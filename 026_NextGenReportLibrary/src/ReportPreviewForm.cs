/*
 * Builds a localized, multi-section device report from positioner key/value data and stored test
 * results, shows it in an ActiveReports viewer and exports it to PDF. The constructor adds a
 * disabled export button to the viewer toolbar and then calls Initialize. Initialize stores the
 * data, creates the main report for the detected device type plus one sub-report for each test key
 * present, and fills their labels and text boxes. GenReport then runs each report, appends its
 * pages to the main report's document and loads that document into the viewer. The viewer's
 * load-complete handler enables the export button, and every step branches on device flags read
 * from G_xmlDM.Config.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.Viewer.Win;
using DorsaRel;
using GrapeCity.ActiveReports.Export.Pdf.Section;
using GrapeCity.ActiveReports.Export.Html.Section;
using SaveFileDialog = System.Windows.Forms.SaveFileDialog;
using DorsaRel.Xml;

namespace NextGenReportLibrary
{
    public partial class ReportPreviewForm : Form
    {
        /// <summary>
        /// Positioner values keyed by report control tag or design text. Initialize replaces it,
        /// and initSubReportTextBoxText reads it, so it must be assigned before any text filling
        /// runs.
        /// </summary>
        private Dictionary<string, string> Dev_Data = new Dictionary<string, string>();
        /// <summary>
        /// Supplies the device-type checks (Config), the default report folder and the device tag
        /// used in the exported file name.
        /// </summary>
        private readonly XmlDataManageHART G_xmlDM;
        private readonly rptComments m_Comments = new rptComments(); //NextGen Report comments and notes.
        private readonly ToolStripButton m_exportButton;
        /// <summary>
        /// The main and config reports are built by field initializers, so the unconditional
        /// .detail calls in initReportLabelUIs never see null, even for a device type that does not
        /// use them. Initialize replaces the instance that matches the device with a freshly
        /// initialized one.
        /// </summary>
        private rptMain m_rptMain = new rptMain();   //NextGen Report main preview for SVI3 and SVI2 AP CC-6 report.
        private rptMainSVI3Rev2 m_rptMainSVI3Rev2= new rptMainSVI3Rev2();   //NextGen Report main preview for SVI3 Rev2 report.
        private rptPFCConfig m_rptPFCConfig = new rptPFCConfig();
        /// <summary>
        /// Stays null unless Initialize finds a SIG-PFC test on an SVI3 V2 configuration that
        /// passes the over-standard and non-DA checks. Every later use checks for null.
        /// </summary>
        private rptPressureSignature m_rptPressureSignature;
        private rptMainAP m_rptMainAP = new rptMainAP(); ////NextGen Report main preview for SVI2 AP report.
        /// <summary>
        /// The optional sub-reports below stay null unless testDatas holds their key: SIG-POS for
        /// ramp, STEP for step, SIG-EXT for both extended reports, and SIG-S or either
        /// STD_SIG_BASELINE key for the standard signature.
        /// </summary>
        private rptRamp m_RtpRamp;           //NextGen Report signatures selection flow control test preview.
        private rptStep m_RtpStep;           //NextGen Report signatures step preview.
        private rptExtSignature m_SigExt;    //NextGen Report signatures extended preview.
        /// <summary>
        /// Created only for devices that are not SVI2AP and have SIG-EXT data. Unlike the other
        /// sub-reports, it also receives the detail lines and G_xmlDM.
        /// </summary>
        private rptExtSignatureNewer m_SigExtNewer;
        private rptSignature m_SigStd;       //NextGen Report signatures standard preview.
        private readonly rptValveKpi m_ValveKpi = new rptValveKpi(); //NextGen Report health report VP KPI section preview
        /// <summary>
        /// When true, the valve KPI section is neither initialized nor run, even on a health
        /// configuration.
        /// </summary>
        private bool m_isStandard;
        /// <summary>
        /// Kept only to pass to rptExtSignatureNewer when Initialize builds it.
        /// </summary>
        public List<string> m_detailLines;

        /// <summary>
        /// Win32 window lookup and destruction, used at the end of GenReport on a top-level window
        /// found by its title.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr FindWindow(string lpClassName,
            string lpWindowName);
        [DllImport("user32.dll")]
        private static extern bool DestroyWindow(IntPtr hWnd);
        /// <summary>
        /// Report preview form constructor.
        /// </summary>
        /// <param name="positionerDatas">Dictionary data</param>
        /// <param name="testDatas">test data in store</param>
        /// <param name="detailLines"></param>
        public ReportPreviewForm(
            Dictionary<string, string> positionerDatas,
            Dictionary<string, Test> testDatas,
            List<string> detailLines,
            XmlDataManageHART xmlDM, bool isStandard)
        {
            // Must run first because viewer1, whose toolbar receives the export button, is created
            // in InitializeComponent.
            InitializeComponent();
            G_xmlDM = xmlDM;
            m_exportButton = new ToolStripButton();
            m_exportButton.Text = "Export to PDF";
            // Stays disabled until viewer1_LoadCompleted fires, so export cannot start before the
            // viewer holds a document.
            m_exportButton.Enabled = false;
            m_exportButton.Image = ReportResource.PDFFile.ToBitmap();
            m_exportButton.Click += exportButton_Click;
            viewer1.Toolbar.ToolStrip.Items.Add(m_exportButton);
            m_isStandard = isStandard;
            m_detailLines = detailLines;
            // Called last because Initialize and the methods it calls read G_xmlDM, m_isStandard
            // and m_detailLines, which are set above.
            Initialize(positionerDatas, testDatas);
        }

        /// <summary>
        /// Picks the font size from the language of the current text map. German, Spanish, Italian,
        /// Russian and Portuguese get 8pt. Greek, Chinese, English and any unlisted language keep
        /// 9.75pt. For example, E_Italian returns 8 and E_Greek returns 9.75.
        /// </summary>
        private float GetNewFontSizeForCurLanguage()
        {
            var language = SytaNix.ToolUtility.GetLanguageID(SytaNix.ViewDiagResult.m_TextMap);
            //Note: TextMap Language name to int code: http://www.lingoes.net/en/translator/langcode.htm
            var newFontSize = 9.75f;
            switch (language)
            {
                case SytaNix.ELanguage.E_German://Germany German(de - DE)
                    newFontSize = 8;
                    break;
                case SytaNix.ELanguage.E_Greek://Greece Greek(el - GR)
                    break;
                case SytaNix.ELanguage.E_Spanish://Spain Spanish(es - ES)
                    newFontSize = 8;
                    break;
                case SytaNix.ELanguage.E_Italian://Italy Italian(it - IT)
                    newFontSize = 8;
                    break;
                case SytaNix.ELanguage.E_Russian://russia RusRus(ru - RU)
                    newFontSize = 8;
                    break;
                case SytaNix.ELanguage.E_Portuguese:
                    newFontSize = 8;
                    break;
                case SytaNix.ELanguage.E_Chinese://China Chinese(zh - CN)
                    break;
                case SytaNix.ELanguage.E_English:// Us English(en - US)
                    break;
                default:
                    break;
            }
            return newFontSize;
        }

        /// <summary>
        /// Every label first gets its font resized to the language size, tagged or not. A tagged
        /// label then uses its tag as a key into the text map. A key that is missing leaves the
        /// label text unchanged, but the resize still applies. Two title tags get special handling.
        /// </summary>
        private void initSubReportLableText(List<GrapeCity.ActiveReports.SectionReportModel.Label> labelArr)
        {
            var labelValue = "";
            var curLableFontSize = GetNewFontSizeForCurLanguage();

            foreach (var label in labelArr)
            {
                // The original font is kept so the special title labels below can undo the
                // language resize.
                var lcfont = label.Font;
                label.Font = new Font(label.Font.FontFamily, curLableFontSize, label.Font.Style);
                // Untagged labels keep their design-time text, and only their font size changes.
                if (label.Tag == null || label.Tag.Equals(""))
                    continue;
                if (SytaNix.ViewDiagResult.m_TextMap.TryGetValue(label.Tag.ToString(), out labelValue))
                {
                    // For the main title, the text-map value is replaced by a device-specific
                    // translation, SVI3 or SVI2AP; on any other device the text-map value stays.
                    // The original font is restored so the title is not shrunk to 8 or 9.75pt.
                    if (label.Tag.ToString() == "RPT_PH_SVI_NEXT_GEN_REPORT")
                    {
                        if (G_xmlDM.Config.IsSVI3())
                        {
                            labelValue = ReportClass.TranslateString("RPT_VALUE_SVI3_REPORT");
                        }
                        else if (G_xmlDM.Config.IsSVI2AP())
                        {
                            labelValue = ReportClass.TranslateString("RPT_VALUE_SVI_II_AP_REPORT");
                            // The AP title also gets an inline style with its own font family,
                            // size and alignment.
                            label.Style = "color: SlateGray; font-family: Cambria; font-size: 26.25pt; font-weight: bold; text-align: right; ddo-char-set: 0";
                        }
                        label.Font = lcfont;
                    }//SMART VALVE INTERFACE RESULTS (UI)
                    else if (label.Tag.ToString() == "RPT_PH_SMART_VALVE_INTERFACE_RESULTS")
                    {
                        // Russian gets a fixed 12.25pt for this heading; every other language gets
                        // back the label's original font.
                        if (SytaNix.ToolUtility.GetLanguageID(SytaNix.ViewDiagResult.m_TextMap) ==
                            SytaNix.ELanguage.E_Russian)
                        {                            
                            label.Font = new Font(label.Font.FontFamily, 12.25f, label.Font.Style);
                        }
                        else
                        {
                            label.Font = lcfont;
                        }
                    }//SMART VALVE INTERFACE RESULTS
                    // Runs for every tag found in the text map, including both special titles,
                    // each with its possibly replaced value.
                    label.Text = labelValue;
                }
            }
        }

        /// <summary>
        /// Fills the text boxes and rich text boxes of a detail section from Dev_Data and returns
        /// how many it could not fill. For example, a section with one text box tagged "A" that is
        /// in Dev_Data and one tagged "B" that is not returns 1, and the "B" box is left empty.
        /// </summary>
        public int initSubReportTextBoxText(GrapeCity.ActiveReports.SectionReportModel.Detail uidetail)
        {
            Font dfont = null;
            var curTextFontSize = GetNewFontSizeForCurLanguage();
            var uiErrorNumber = 0;
            var textBoxList = uidetail.Controls.OfType<GrapeCity.ActiveReports.SectionReportModel.TextBox>();
            var richTextBoxList = uidetail.Controls.OfType<GrapeCity.ActiveReports.SectionReportModel.RichTextBox>();
            string textValue;
            foreach (var textBox in textBoxList)
            {
                // Each text box is resized to the language size. The last font created here is
                // then reused for every rich text box below.
                dfont = new Font(textBox.Font.FontFamily, curTextFontSize, textBox.Font.Style);
                textBox.Font = dfont;
                // The tag is tried first as the key, and the value passes through
                // TranslateValueString before display.
                if (textBox.Tag != null && Dev_Data.TryGetValue(textBox.Tag.ToString(), out textValue))
                {
                    textValue = ReportClass.TranslateValueString(textValue);
                    textBox.Text = textValue;
                }
                else
                {
                    // The design text is used as the key only when the tag is blank. A tagged box
                    // whose key is missing skips this fallback.
                    if (textBox.Tag == null || textBox.Tag.ToString().Trim().Equals(""))
                    {
                        if (textBox.Text != null && Dev_Data.TryGetValue(textBox.Text, out textValue))
                        {
                            textValue = ReportClass.TranslateValueString(textValue);
                            textBox.Text = textValue;
                            continue;
                        }
                    }
                    // Reached for a tagged box with no matching key, or for a blank-tag box whose
                    // text is not a key: the box is emptied and counted as unfilled.
                    textBox.Text = "";
                    uiErrorNumber++;
                }
            }
            foreach (var richTextBox in richTextBoxList)
            {
                richTextBox.Font = dfont;
                // Line breaks are stripped from the key so that a key wrapped in the designer
                // still matches. For example, "AB\r\nCD" becomes "ABCD". The value found is
                // inserted without TranslateValueString.
                var idname = richTextBox.Text.Replace("\n", string.Empty).Replace("\r", string.Empty);
                // Rich text boxes are looked up only by their text, so a tagged rich text box is
                // always emptied and counted.
                if (richTextBox.Tag == null || richTextBox.Tag.ToString().Trim().Equals(""))
                {
                    if (idname != null && Dev_Data.TryGetValue(idname, out textValue))
                    {
                        richTextBox.Text = textValue;
                        continue;
                    }
                }
                richTextBox.Text = "";
                uiErrorNumber++;
            }
            return uiErrorNumber;
        }

        //The original form view object control.
        private void initSubReportLabelUIs(dynamic subReport)
        {
            // The null check lets callers pass optional sub-reports without checking them first.
            if (subReport == null)
            {
                return;
            }
            var labelList = new List<GrapeCity.ActiveReports.SectionReportModel.Label>();
            // Because subReport is dynamic, detail, pageHeader and pageFooter are resolved by name
            // at run time. A report that lacks them, or whose member has another type (the as-cast
            // then yields null), throws here, and initReportLabelUIs catches it.
            labelList.AddRange((subReport.detail as GrapeCity.ActiveReports.SectionReportModel.Detail).Controls.OfType<GrapeCity.ActiveReports.SectionReportModel.Label>().ToList());
            initSubReportLableText(labelList);

            labelList.Clear();
            // Header and footer labels are handled together in a second pass, after the detail
            // labels.
            labelList.AddRange((subReport.pageHeader as GrapeCity.ActiveReports.SectionReportModel.PageHeader).Controls.OfType<GrapeCity.ActiveReports.SectionReportModel.Label>().ToList());
            labelList.AddRange((subReport.pageFooter as GrapeCity.ActiveReports.SectionReportModel.PageFooter).Controls.OfType<GrapeCity.ActiveReports.SectionReportModel.Label>().ToList());
            initSubReportLableText(labelList);
        }
        
        //live  UI Control in report between program for XML Tag
        private void initReportLabelUIs()
        {
            // Any exception stops localization of the remaining reports and shows a warning.
            // Initialize still goes on to GenReport, so partly filled reports are still shown.
            try
            {
                initSubReportLabelUIs(m_rptMain);  //Getting
                initSubReportLabelUIs(m_rptMainSVI3Rev2);
                initSubReportLabelUIs(m_rptMainAP);
                initSubReportLabelUIs(m_rptPFCConfig);
                initSubReportLabelUIs(m_rptPressureSignature);
                initSubReportLabelUIs(m_SigStd);
                initSubReportLabelUIs(m_SigExt);
                
                // The newer extended-signature labels are localized only on SVI3 configurations.
                if (G_xmlDM.Config.IsSVI3())
                {
                    initSubReportLabelUIs(m_SigExtNewer);
                }


                initSubReportLabelUIs(m_RtpStep);

                initSubReportLabelUIs(m_ValveKpi);
                initSubReportLabelUIs(m_RtpRamp);
                initSubReportLabelUIs(m_Comments);


                // The main, config, KPI and comments reports are always non-null, so they need no
                // check. The optional ones are guarded. The counts returned are not used here.
                initSubReportTextBoxText(m_rptMain.detail); //Reading
                initSubReportTextBoxText(m_rptMainSVI3Rev2.detail);
                initSubReportTextBoxText(m_rptMainAP.detail);
                initSubReportTextBoxText(m_rptPFCConfig.detail);
                if (m_rptPressureSignature != null)
                {
                    initSubReportTextBoxText(m_rptPressureSignature.detail);
                }

                if (m_SigStd != null)
                {
                    initSubReportTextBoxText(m_SigStd.detail);
                }

                if (m_SigExt != null)
                {
                    initSubReportTextBoxText(m_SigExt.detail);
                }

                if (m_RtpRamp != null)
                {
                    initSubReportTextBoxText(m_RtpRamp.detail);
                }

                if (m_RtpStep != null)
                {
                    initSubReportTextBoxText(m_RtpStep.detail);
                }

                initSubReportTextBoxText(m_ValveKpi.detail);

                initSubReportTextBoxText(m_Comments.detail);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Some report text could not be localised or filled: " + ex.Message,
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }

        /// <summary>
        /// Asks for a target path in the report folder, exports the viewer's current document to
        /// PDF there and then passes the path to OpenFileHelper.
        /// </summary>
        private void exportButton_Click(object sender, EventArgs e)
        {
            // Creates the report folder if needed so the dialog can open in it.
            if (!Directory.Exists(G_xmlDM.g_reportPath))
                Directory.CreateDirectory(G_xmlDM.g_reportPath);

            //ExportPDF as default report file format
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "PDF files (*.pdf)|*.pdf";
            saveFileDialog.FilterIndex = 0;// Default to PDF
            saveFileDialog.DefaultExt = "pdf";
            saveFileDialog.AddExtension = true;
            saveFileDialog.CheckPathExists = true;
            saveFileDialog.InitialDirectory = G_xmlDM.g_reportPath;
            saveFileDialog.RestoreDirectory = true;
            // "hh" is the 12-hour clock, so the file name ends in 020509 both at 14:05:09 and at
            // 02:05:09.
            var reportdatetime = DateTime.Now.ToString("yyyyMMddhhmmss");
            saveFileDialog.FileName = G_xmlDM.g_DeviceTag + "_" + reportdatetime;
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            var reportPath = saveFileDialog.FileName;

            // The dialog's overwrite prompt is on by default, so an existing file here was already
            // confirmed. It is removed before export writes a new one.
            if (File.Exists(reportPath))
            {
                File.Delete(reportPath);
            }

            // Fonts named in NeverEmbedFonts are referenced by the PDF but not embedded in it.
            var pdfExport = new PdfExport {NeverEmbedFonts = "arial"};
            // Exports whatever document the viewer holds, which is the main report with all
            // appended pages.
            viewer1.Export(pdfExport, new FileInfo(reportPath));

            OpenFileHelper.OpenFilePath(reportPath, ".pdf");
        }

        #region Format Results for report
        /// <summary>
        /// Stores the data, builds the reports the device and tests call for, localizes and fills
        /// them, then assembles the preview. The steps must run in that order, because filling
        /// needs Dev_Data and GenReport needs initialized reports.
        /// </summary>
        public void Initialize(Dictionary<string, string> positionerDatas, Dictionary<string, Test> testDatas)
        {
            // Must be set before initReportLabelUIs, which fills text boxes from Dev_Data.
            Dev_Data = positionerDatas;

            //Create SVI report constant report page object
            if (G_xmlDM.Config.IsSVI3())
            {
                // SVI3 V2 uses the Rev2 main layout, and the other SVI3 versions use rptMain. Both
                // set the window title to the SVI3 report name.
                if (G_xmlDM.Config.IsSVI3V2())
                {
                    m_rptMainSVI3Rev2 = new rptMainSVI3Rev2();
                    m_rptMainSVI3Rev2.Initialize(positionerDatas, true);
                    this.Text = ReportClass.TranslateString("RPT_VALUE_SVI3_REPORT");
                    // The PFC config report is rebuilt only for over-standard, non-DA devices.
                    // GenReport uses the same checks before adding its pages.
                    if (G_xmlDM.Config.IsSVI3OverStandard() && !G_xmlDM.Config.IsSVI3DA())
                    {
                        m_rptPFCConfig = new rptPFCConfig();
                        m_rptPFCConfig.Initialize(positionerDatas, "");
                    }
                    // The pressure signature needs SIG-PFC data in addition to the same
                    // over-standard and non-DA checks.
                    if (testDatas.ContainsKey("SIG-PFC") && G_xmlDM.Config.IsSVI3OverStandard() && !G_xmlDM.Config.IsSVI3DA())
                    {
                        m_rptPressureSignature = new rptPressureSignature(testDatas);
                        m_rptPressureSignature.Initialize(positionerDatas, "");
                    }
                    
                }
                else
                {
                    m_rptMain = new rptMain();
                    m_rptMain.Initialize(positionerDatas, true);
                    this.Text = ReportClass.TranslateString("RPT_VALUE_SVI3_REPORT");
                }
            }
            else if (G_xmlDM.Config.IsSVI2AP())
            {
                m_rptMainAP = new rptMainAP();
                // The fault-mask support flag is passed to the AP main report as its second
                // argument.
                m_rptMainAP.Initialize(positionerDatas, G_xmlDM.Config.IsSupportFaultMask());
                this.Text = ReportClass.TranslateString("RPT_VALUE_SVI_II_AP_REPORT");
            }
            // The KPI section is built only for health configurations and only when the standard
            // report was not requested.
            if (G_xmlDM.Config.IsSVI3Health()&&!m_isStandard)
            {
                m_ValveKpi.Initialize(positionerDatas, "");
            }
            // Any one of the three keys is enough to build the standard signature report.
            if (testDatas.ContainsKey("SIG-S") ||
                testDatas.ContainsKey("STD_SIG_BASELINE1")||
                testDatas.ContainsKey("STD_SIG_BASELINE2"))
            {
                m_SigStd = new rptSignature(testDatas);
                m_SigStd.Initialize(positionerDatas, "");
            }
            // SVI2AP devices get only the older extended-signature report. Other devices get both,
            // and the newer one also receives the detail lines and the data manager.
            if (testDatas.ContainsKey("SIG-EXT"))
            {
                if (G_xmlDM.Config.IsSVI2AP())
                {
                    m_SigExt = new rptExtSignature(testDatas);
                    m_SigExt.Initialize(positionerDatas, "");
                }
                else
                {
                    m_SigExt = new rptExtSignature(testDatas);
                    m_SigExt.Initialize(positionerDatas, "");
                    m_SigExtNewer = new rptExtSignatureNewer(testDatas, m_detailLines, G_xmlDM);
                    m_SigExtNewer.Initialize(positionerDatas, "");
                }
            }
            if (testDatas.ContainsKey("STEP"))
            {
                m_RtpStep = new rptStep(testDatas);
                m_RtpStep.Initialize(positionerDatas, "");
            }
            if (testDatas.ContainsKey("SIG-POS"))
            {
                m_RtpRamp = new rptRamp(testDatas);
                m_RtpRamp.Initialize(positionerDatas, "");
            }
            // The comments report is always built. GenReport always runs it and appends it last.
            m_Comments.Initialize(positionerDatas, "");
            
            // Runs after all reports are created, so the optional sub-reports built above are
            // localized and filled too.
            initReportLabelUIs();

            GenReport();
        }
        #endregion
        /// <summary>
        /// Add each report page data in viewer
        /// </summary>
        private void GenReport()
        {
            if (G_xmlDM.Config.IsSVI3())
            {
                if (G_xmlDM.Config.IsSVI3V2())
                {
                    m_rptMainSVI3Rev2.PageSettings.Orientation = PageOrientation.Portrait;// horizontal, portrait Initialize
                    m_rptMainSVI3Rev2.Run();
                }
                else
                {
                    m_rptMain.PageSettings.Orientation = PageOrientation.Portrait;// horizontal, portrait Initialize
                    m_rptMain.Run();
                }
                
            }
            else if (G_xmlDM.Config.IsSVI2AP())
            {
                m_rptMainAP.PageSettings.Orientation = PageOrientation.Portrait;// horizontal, portrait Initialize
                m_rptMainAP.Run();
            }

            if (G_xmlDM.Config.IsSVI3Health()&&!m_isStandard)
            {
                m_ValveKpi.PageSettings.Orientation = PageOrientation.Portrait;// horizontal, portrait Initialize
                m_ValveKpi.Run();
                // Valve KPI pages go right after the main report pages, into rptMain for SVI3 V1
                // and into the Rev2 document otherwise.
                if (G_xmlDM.Config.IsSVI3V1())//m_rptMain
                {
                    m_rptMain.Document.Pages.AddRange(m_ValveKpi.Document.Pages);
                }
                else
                {
                    m_rptMainSVI3Rev2.Document.Pages.AddRange(m_ValveKpi.Document.Pages);
                }
                
            }
            // The comments report runs here, but each branch appends its pages at the end, so
            // comments always come last.
            m_Comments.PageSettings.Orientation = PageOrientation.Portrait;// horizontal, portrait Initialize
            m_Comments.Run();

            // SVI3 non-V2 page order: main, KPI, standard signature, extended, newer extended
            // (these three only when over-standard), step, ramp, comments. Each Run must come
            // before its AddRange because the pages exist only after Run.
            if (G_xmlDM.Config.IsSVI3() && !G_xmlDM.Config.IsSVI3V2())
            {
                if (G_xmlDM.Config.IsSVI3OverStandard())
                {
                    if (m_SigStd != null)
                    {
                        m_SigStd.PageSettings.Orientation = PageOrientation.Portrait;// horizontal, portrait
                        m_SigStd.Run();
                        m_rptMain.Document.Pages.AddRange(m_SigStd.Document.Pages);
                    }
                    if (m_SigExt != null)
                    {
                        m_SigExt.PageSettings.Orientation = PageOrientation.Portrait;// horizontal, portrait
                        m_SigExt.Run();
                        m_rptMain.Document.Pages.AddRange(m_SigExt.Document.Pages);
                    }
                    if (m_SigExtNewer != null)
                    {
                        m_SigExtNewer.PageSettings.Orientation = PageOrientation.Portrait;// horizontal, portrait
                        m_SigExtNewer.Run();
                        m_rptMain.Document.Pages.AddRange(m_SigExtNewer.Document.Pages);
                    }
                }
                if (m_RtpStep != null)
                {
                    m_RtpStep.PageSettings.Orientation = PageOrientation.Portrait;// horizontal, portrait
                    m_RtpStep.Run();
                    m_rptMain.Document.Pages.AddRange(m_RtpStep.Document.Pages);
                }
                if (m_RtpRamp != null)
                {
                    m_RtpRamp.PageSettings.Orientation = PageOrientation.Portrait;// horizontal, portrait
                    m_RtpRamp.Run();
                    m_rptMain.Document.Pages.AddRange(m_RtpRamp.Document.Pages);
                }
                m_rptMain.Document.Pages.AddRange(m_Comments.Document.Pages);

                viewer1.LoadDocument(m_rptMain.Document);
            }
            else if (G_xmlDM.Config.IsSVI3V2())
            {
                // SVI3 V2 page order: main, KPI, PFC config (non-DA only), then signatures when
                // over-standard, then step and ramp, the pressure signature (non-DA only) and
                // comments.
                if (G_xmlDM.Config.IsSVI3OverStandard())
                {
                    if (!G_xmlDM.Config.IsSVI3DA())
                    {
                        m_rptPFCConfig.PageSettings.Orientation = PageOrientation.Portrait;// horizontal, portrait
                        m_rptPFCConfig.Run();
                        m_rptMainSVI3Rev2.Document.Pages.AddRange(m_rptPFCConfig.Document.Pages);
                    }
                    
                    if (m_SigStd != null)
                    {
                        m_SigStd.PageSettings.Orientation = PageOrientation.Portrait;// horizontal, portrait
                        m_SigStd.Run();
                        m_rptMainSVI3Rev2.Document.Pages.AddRange(m_SigStd.Document.Pages);
                    }
                    if (m_SigExt != null)
                    {
                        m_SigExt.PageSettings.Orientation = PageOrientation.Portrait;// horizontal, portrait
                        m_SigExt.Run();
                        m_rptMainSVI3Rev2.Document.Pages.AddRange(m_SigExt.Document.Pages);
                    }
                    if (m_SigExtNewer != null)
                    {
                        m_SigExtNewer.PageSettings.Orientation = PageOrientation.Portrait;// horizontal, portrait
                        m_SigExtNewer.Run();
                        m_rptMainSVI3Rev2.Document.Pages.AddRange(m_SigExtNewer.Document.Pages);
                    }
                }
                if (m_RtpStep != null)
                {
                    m_RtpStep.PageSettings.Orientation = PageOrientation.Portrait;// horizontal, portrait
                    m_RtpStep.Run();
                    m_rptMainSVI3Rev2.Document.Pages.AddRange(m_RtpStep.Document.Pages);
                }
                if (m_RtpRamp != null)
                {
                    m_RtpRamp.PageSettings.Orientation = PageOrientation.Portrait;// horizontal, portrait
                    m_RtpRamp.Run();
                    m_rptMainSVI3Rev2.Document.Pages.AddRange(m_RtpRamp.Document.Pages);
                }
                if (m_rptPressureSignature != null && !G_xmlDM.Config.IsSVI3DA())
                {
                    m_rptPressureSignature.PageSettings.Orientation = PageOrientation.Portrait;// horizontal, portrait
                    m_rptPressureSignature.Run();
                    m_rptMainSVI3Rev2.Document.Pages.AddRange(m_rptPressureSignature.Document.Pages);
                }

                m_rptMainSVI3Rev2.Document.Pages.AddRange(m_Comments.Document.Pages);

                viewer1.LoadDocument(m_rptMainSVI3Rev2.Document);
            }

            else if (G_xmlDM.Config.IsSVI2AP())
            {
                // On SVI2AP, signature pages are added only for diagnostics configurations. Step
                // and ramp pages are added whenever their reports exist.
                if (G_xmlDM.Config.IsSVI2APDiagnostics())
                {
                    if (m_SigStd != null)
                    {
                        m_SigStd.PageSettings.Orientation = PageOrientation.Portrait;// horizontal, portrait
                        m_SigStd.Run();
                        m_rptMainAP.Document.Pages.AddRange(m_SigStd.Document.Pages);
                    }
                    if (m_SigExt != null)
                    {
                        m_SigExt.PageSettings.Orientation = PageOrientation.Portrait;// horizontal, portrait
                        m_SigExt.Run();
                        m_rptMainAP.Document.Pages.AddRange(m_SigExt.Document.Pages);
                    }
                    if (m_SigExtNewer != null)
                    {
                        m_SigExtNewer.PageSettings.Orientation = PageOrientation.Portrait;// horizontal, portrait
                        m_SigExtNewer.Run();
                        m_rptMainAP.Document.Pages.AddRange(m_SigExtNewer.Document.Pages);
                    }
                }
                if (m_RtpStep != null)
                {
                    m_RtpStep.PageSettings.Orientation = PageOrientation.Portrait;// horizontal, portrait
                    m_RtpStep.Run();
                    m_rptMainAP.Document.Pages.AddRange(m_RtpStep.Document.Pages);
                }
                if (m_RtpRamp != null)
                {
                    m_RtpRamp.PageSettings.Orientation = PageOrientation.Portrait;// horizontal, portrait
                    m_RtpRamp.Run();
                    m_rptMainAP.Document.Pages.AddRange(m_RtpRamp.Document.Pages);
                }

                m_rptMainAP.Document.Pages.AddRange(m_Comments.Document.Pages);

                // When the device is neither SVI3 nor SVI2AP, none of the branches runs, so no
                // document is loaded into the viewer.
                viewer1.LoadDocument(m_rptMainAP.Document);
            }
            // With a null class name, FindWindow matches any top-level window whose title is
            // exactly "Report", and that window is destroyed if found.
            var ptrWnd = FindWindow(null, "Report");
            if (ptrWnd != IntPtr.Zero)
            {
                DestroyWindow(ptrWnd);
            }
        }

        /// <summary>
        /// Wired to the form's Load event in the designer; it does nothing.
        /// </summary>
        private void ReportPreviewForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enables export once the viewer reports that its document has finished loading.
        /// </summary>
        private void viewer1_LoadCompleted(object sender, EventArgs e)
        {
            m_exportButton.Enabled = true;
        }
    }
}
