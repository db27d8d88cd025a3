namespace NextGenReportLibrary
{
    public partial class rptValveKpi
    {
        #region ActiveReports Designer generated code
        /// <summary>
        /// Lays out the KPI page: the usual header and footer, then the smart valve KPIs, their limit warnings and
        /// the operating data, each value box holding the report-data key the preview fills it from.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptValveKpi));
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.pageFooter = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.geLogo = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.lblReportTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label150 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label53 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.picture3 = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.LABEL_UNITCONFIGURATION = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label74 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label54 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox88 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label55 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox89 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label56 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox90 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label57 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox91 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label58 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox92 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label59 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox93 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label60 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox94 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label61 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox95 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label62 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox96 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label63 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox97 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label64 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox98 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label65 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox99 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label66 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox100 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label67 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox101 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label68 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox102 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label69 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox103 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label70 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox104 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.LABEL_POSITIONERROR = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label71 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox105 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label72 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox106 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label73 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox107 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label75 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox108 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label76 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox109 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label77 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox110 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label78 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox111 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label79 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox112 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label80 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox113 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label81 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox114 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label82 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox115 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label83 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox116 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label84 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox117 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label85 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox118 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label86 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox119 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label87 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox120 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.LABEL_DEADZONE = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label88 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox121 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label89 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox122 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label92 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox123 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox124 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox125 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label93 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox126 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox127 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label94 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox128 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox129 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label95 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox130 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox131 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox132 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label96 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox133 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox134 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label97 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox135 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label98 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox137 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label99 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox138 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label100 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox139 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.label53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_UNITCONFIGURATION)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label74)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox88)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox89)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox90)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox91)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox92)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox93)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox94)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox95)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox96)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox97)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label64)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox98)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox99)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox100)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox101)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label68)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox102)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label69)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox103)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox104)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_POSITIONERROR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox105)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label72)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox106)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label73)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox107)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label75)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox108)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label76)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox109)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label77)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox110)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label78)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox111)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label79)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox112)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label80)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox113)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label81)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox114)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label82)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox115)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label83)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox116)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label84)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox117)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label85)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox118)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label86)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox119)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label87)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox120)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_DEADZONE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label88)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox121)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label89)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox122)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label92)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox123)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox124)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox125)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label93)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox126)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox127)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label94)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox128)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox129)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label95)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox130)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox131)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox132)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label96)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox133)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox134)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label97)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox135)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label98)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox137)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label99)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox138)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label100)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox139)).BeginInit();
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
            this.lblReportTitle.Left = 2.865F;
            this.lblReportTitle.Name = "lblReportTitle";
            this.lblReportTitle.Style = "color: SlateGray; font-family: Cambria; font-size: 26.25pt; font-weight: bold; text-align: right; ddo-char-set: 0";
            this.lblReportTitle.Tag = "RPT_PH_SVI_NEXT_GEN_REPORT";
            this.lblReportTitle.Text = "DTM Report";
            this.lblReportTitle.Top = 0F;
            this.lblReportTitle.Width = 3.862999F;
            // 
            // label150
            // 
            this.label150.Height = 0.4060003F;
            this.label150.HyperLink = null;
            this.label150.Left = 3F;
            this.label150.Name = "label150";
            this.label150.Style = "color: SteelBlue; font-family: Cambria; font-size: 14.25pt; font-style: italic; font-weight: bold; text-align: right; ddo-char-set: 0";
            this.label150.Tag = "RPT_PH_SMART_VALVE_INTERFACE_RESULTS";
            this.label150.Text = "Smart Valve Interface Results";
            this.label150.Top = 0.438F;
            this.label150.Width = 3.728F;
            // 
            // detail
            // 
            this.detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.label53,
            this.picture3,
            this.LABEL_UNITCONFIGURATION,
            this.label74,
            this.label54,
            this.textBox88,
            this.label55,
            this.textBox89,
            this.label56,
            this.textBox90,
            this.label57,
            this.textBox91,
            this.label58,
            this.textBox92,
            this.label59,
            this.textBox93,
            this.label60,
            this.textBox94,
            this.label61,
            this.textBox95,
            this.label62,
            this.textBox96,
            this.label63,
            this.textBox97,
            this.label64,
            this.textBox98,
            this.label65,
            this.textBox99,
            this.label66,
            this.textBox100,
            this.label67,
            this.textBox101,
            this.label68,
            this.textBox102,
            this.label69,
            this.textBox103,
            this.label70,
            this.textBox104,
            this.LABEL_POSITIONERROR,
            this.label71,
            this.textBox105,
            this.label72,
            this.textBox106,
            this.label73,
            this.textBox107,
            this.label75,
            this.textBox108,
            this.label76,
            this.textBox109,
            this.label77,
            this.textBox110,
            this.label78,
            this.textBox111,
            this.label79,
            this.textBox112,
            this.label80,
            this.textBox113,
            this.label81,
            this.textBox114,
            this.label82,
            this.textBox115,
            this.label83,
            this.textBox116,
            this.label84,
            this.textBox117,
            this.label85,
            this.textBox118,
            this.label86,
            this.textBox119,
            this.label87,
            this.textBox120,
            this.LABEL_DEADZONE,
            this.label88,
            this.textBox121,
            this.label89,
            this.textBox122,
            this.label92,
            this.textBox123,
            this.textBox124,
            this.textBox125,
            this.label93,
            this.textBox126,
            this.textBox127,
            this.label94,
            this.textBox128,
            this.textBox129,
            this.label95,
            this.textBox130,
            this.textBox131,
            this.textBox132,
            this.label96,
            this.textBox133,
            this.textBox134,
            this.label97,
            this.textBox135,
            this.label98,
            this.textBox137,
            this.label99,
            this.textBox138,
            this.label100,
            this.textBox139});
            this.detail.Height = 8.63F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // label53
            // 
            this.label53.Height = 0.35F;
            this.label53.HyperLink = null;
            this.label53.Left = 0F;
            this.label53.Name = "label53";
            this.label53.Style = "color: SlateGray; font-family: Cambria; font-size: 16pt; font-weight: bold; text-align: center; ddo-char-set: 0";
            this.label53.Tag = "";
            this.label53.Text = "Valve Health KPI";
            this.label53.Top = 0F;
            this.label53.Width = 7F;
            // 
            // picture3
            // 
            this.picture3.Height = 0.35F;
            this.picture3.HyperLink = null;
            this.picture3.ImageData = null;
            this.picture3.Left = 6.6F;
            this.picture3.Name = "picture3";
            this.picture3.SizeMode = GrapeCity.ActiveReports.SectionReportModel.SizeModes.Zoom;
            this.picture3.Top = 0F;
            this.picture3.Width = 0.4F;
            // 
            // LABEL_UNITCONFIGURATION
            // 
            this.LABEL_UNITCONFIGURATION.Height = 0.3F;
            this.LABEL_UNITCONFIGURATION.HyperLink = null;
            this.LABEL_UNITCONFIGURATION.Left = 0F;
            this.LABEL_UNITCONFIGURATION.Name = "LABEL_UNITCONFIGURATION";
            this.LABEL_UNITCONFIGURATION.Style = "color: SteelBlue; font-family: Cambria; font-size: 12pt; font-weight: bold; text-align: left; ddo-char-set: 0";
            this.LABEL_UNITCONFIGURATION.Tag = "";
            this.LABEL_UNITCONFIGURATION.Text = "Smart Valve KPI";
            this.LABEL_UNITCONFIGURATION.Top = 0.45F;
            this.LABEL_UNITCONFIGURATION.Width = 4F;
            // 
            // label74
            // 
            this.label74.Height = 0.3F;
            this.label74.HyperLink = null;
            this.label74.Left = 2F;
            this.label74.Name = "label74";
            this.label74.Style = "color: SteelBlue; font-family: Cambria; font-size: 12pt; font-weight: bold; text-align: center; ddo-char-set: 0";
            this.label74.Tag = "";
            this.label74.Text = "Value";
            this.label74.Top = 0.45F;
            this.label74.Width = 1.45F;
            // 
            // label54
            // 
            this.label54.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label54.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label54.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label54.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label54.Height = 0.24F;
            this.label54.HyperLink = null;
            this.label54.Left = 0F;
            this.label54.Name = "label54";
            this.label54.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label54.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label54.Tag = "";
            this.label54.Text = "Stick Slip Flag";
            this.label54.Top = 0.77F;
            this.label54.Width = 2F;
            // 
            // textBox88
            // 
            this.textBox88.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox88.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox88.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox88.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox88.Height = 0.24F;
            this.textBox88.Left = 2F;
            this.textBox88.Name = "textBox88";
            this.textBox88.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox88.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox88.Tag = "";
            this.textBox88.Text = "StickSlipFlag";
            this.textBox88.Top = 0.77F;
            this.textBox88.Width = 1.45F;
            // 
            // label55
            // 
            this.label55.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label55.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label55.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label55.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label55.Height = 0.24F;
            this.label55.HyperLink = null;
            this.label55.Left = 3.55F;
            this.label55.Name = "label55";
            this.label55.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label55.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label55.Tag = "";
            this.label55.Text = "Stick Slip Amplitude";
            this.label55.Top = 0.77F;
            this.label55.Width = 2F;
            // 
            // textBox89
            // 
            this.textBox89.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox89.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox89.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox89.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox89.Height = 0.24F;
            this.textBox89.Left = 5.55F;
            this.textBox89.Name = "textBox89";
            this.textBox89.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox89.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox89.Tag = "";
            this.textBox89.Text = "StickSlipAmplitude";
            this.textBox89.Top = 0.77F;
            this.textBox89.Width = 1.45F;
            // 
            // label56
            // 
            this.label56.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label56.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label56.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label56.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label56.Height = 0.24F;
            this.label56.HyperLink = null;
            this.label56.Left = 0F;
            this.label56.Name = "label56";
            this.label56.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label56.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label56.Tag = "";
            this.label56.Text = "Stick Slip Ratio";
            this.label56.Top = 1.01F;
            this.label56.Width = 2F;
            // 
            // textBox90
            // 
            this.textBox90.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox90.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox90.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox90.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox90.Height = 0.24F;
            this.textBox90.Left = 2F;
            this.textBox90.Name = "textBox90";
            this.textBox90.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox90.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox90.Tag = "";
            this.textBox90.Text = "StickSlipRatio";
            this.textBox90.Top = 1.01F;
            this.textBox90.Width = 1.45F;
            // 
            // label57
            // 
            this.label57.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label57.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label57.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label57.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label57.Height = 0.24F;
            this.label57.HyperLink = null;
            this.label57.Left = 3.55F;
            this.label57.Name = "label57";
            this.label57.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label57.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label57.Tag = "";
            this.label57.Text = "Friction";
            this.label57.Top = 1.01F;
            this.label57.Width = 2F;
            // 
            // textBox91
            // 
            this.textBox91.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox91.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox91.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox91.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox91.Height = 0.24F;
            this.textBox91.Left = 5.55F;
            this.textBox91.Name = "textBox91";
            this.textBox91.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox91.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox91.Tag = "";
            this.textBox91.Text = "FrictionKPI";
            this.textBox91.Top = 1.01F;
            this.textBox91.Width = 1.45F;
            // 
            // label58
            // 
            this.label58.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label58.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label58.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label58.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label58.Height = 0.24F;
            this.label58.HyperLink = null;
            this.label58.Left = 0F;
            this.label58.Name = "label58";
            this.label58.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label58.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label58.Tag = "";
            this.label58.Text = "Obstruction Flag";
            this.label58.Top = 1.25F;
            this.label58.Width = 2F;
            // 
            // textBox92
            // 
            this.textBox92.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox92.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox92.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox92.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox92.Height = 0.24F;
            this.textBox92.Left = 2F;
            this.textBox92.Name = "textBox92";
            this.textBox92.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox92.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox92.Tag = "";
            this.textBox92.Text = "ObstructionFlag";
            this.textBox92.Top = 1.25F;
            this.textBox92.Width = 1.45F;
            // 
            // label59
            // 
            this.label59.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label59.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label59.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label59.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label59.Height = 0.24F;
            this.label59.HyperLink = null;
            this.label59.Left = 3.55F;
            this.label59.Name = "label59";
            this.label59.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label59.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label59.Tag = "";
            this.label59.Text = "Obstruction Value";
            this.label59.Top = 1.25F;
            this.label59.Width = 2F;
            // 
            // textBox93
            // 
            this.textBox93.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox93.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox93.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox93.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox93.Height = 0.24F;
            this.textBox93.Left = 5.55F;
            this.textBox93.Name = "textBox93";
            this.textBox93.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox93.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox93.Tag = "";
            this.textBox93.Text = "ObstructionValue";
            this.textBox93.Top = 1.25F;
            this.textBox93.Width = 1.45F;
            // 
            // label60
            // 
            this.label60.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label60.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label60.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label60.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label60.Height = 0.24F;
            this.label60.HyperLink = null;
            this.label60.Left = 0F;
            this.label60.Name = "label60";
            this.label60.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label60.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label60.Tag = "";
            this.label60.Text = "Spring Range Lower";
            this.label60.Top = 1.49F;
            this.label60.Width = 2F;
            // 
            // textBox94
            // 
            this.textBox94.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox94.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox94.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox94.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox94.Height = 0.24F;
            this.textBox94.Left = 2F;
            this.textBox94.Name = "textBox94";
            this.textBox94.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox94.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox94.Tag = "";
            this.textBox94.Text = "SRLower";
            this.textBox94.Top = 1.49F;
            this.textBox94.Width = 1.45F;
            // 
            // label61
            // 
            this.label61.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label61.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label61.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label61.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label61.Height = 0.24F;
            this.label61.HyperLink = null;
            this.label61.Left = 3.55F;
            this.label61.Name = "label61";
            this.label61.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label61.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label61.Tag = "";
            this.label61.Text = "Spring Range Upper";
            this.label61.Top = 1.49F;
            this.label61.Width = 2F;
            // 
            // textBox95
            // 
            this.textBox95.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox95.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox95.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox95.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox95.Height = 0.24F;
            this.textBox95.Left = 5.55F;
            this.textBox95.Name = "textBox95";
            this.textBox95.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox95.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox95.Tag = "";
            this.textBox95.Text = "SRUpper";
            this.textBox95.Top = 1.49F;
            this.textBox95.Width = 1.45F;
            // 
            // label62
            // 
            this.label62.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label62.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label62.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label62.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label62.Height = 0.24F;
            this.label62.HyperLink = null;
            this.label62.Left = 0F;
            this.label62.Name = "label62";
            this.label62.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label62.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label62.Tag = "";
            this.label62.Text = "Position Cycle Rate";
            this.label62.Top = 1.73F;
            this.label62.Width = 2F;
            // 
            // textBox96
            // 
            this.textBox96.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox96.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox96.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox96.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox96.Height = 0.24F;
            this.textBox96.Left = 2F;
            this.textBox96.Name = "textBox96";
            this.textBox96.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox96.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox96.Tag = "";
            this.textBox96.Text = "PosCycleRate";
            this.textBox96.Top = 1.73F;
            this.textBox96.Width = 1.45F;
            // 
            // label63
            // 
            this.label63.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label63.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label63.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label63.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label63.Height = 0.24F;
            this.label63.HyperLink = null;
            this.label63.Left = 3.55F;
            this.label63.Name = "label63";
            this.label63.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label63.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label63.Tag = "";
            this.label63.Text = "Position Cycle Amplitude";
            this.label63.Top = 1.73F;
            this.label63.Width = 2F;
            // 
            // textBox97
            // 
            this.textBox97.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox97.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox97.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox97.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox97.Height = 0.24F;
            this.textBox97.Left = 5.55F;
            this.textBox97.Name = "textBox97";
            this.textBox97.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox97.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox97.Tag = "";
            this.textBox97.Text = "PosCycleAmplitude";
            this.textBox97.Top = 1.73F;
            this.textBox97.Width = 1.45F;
            // 
            // label64
            // 
            this.label64.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label64.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label64.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label64.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label64.Height = 0.24F;
            this.label64.HyperLink = null;
            this.label64.Left = 0F;
            this.label64.Name = "label64";
            this.label64.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label64.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label64.Tag = "";
            this.label64.Text = "Setpoint Cycle Rate";
            this.label64.Top = 1.97F;
            this.label64.Width = 2F;
            // 
            // textBox98
            // 
            this.textBox98.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox98.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox98.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox98.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox98.Height = 0.24F;
            this.textBox98.Left = 2F;
            this.textBox98.Name = "textBox98";
            this.textBox98.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox98.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox98.Tag = "";
            this.textBox98.Text = "SPCycleRate";
            this.textBox98.Top = 1.97F;
            this.textBox98.Width = 1.45F;
            // 
            // label65
            // 
            this.label65.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label65.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label65.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label65.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label65.Height = 0.24F;
            this.label65.HyperLink = null;
            this.label65.Left = 3.55F;
            this.label65.Name = "label65";
            this.label65.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label65.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label65.Tag = "";
            this.label65.Text = "Setpoint Cycle Amplitude";
            this.label65.Top = 1.97F;
            this.label65.Width = 2F;
            // 
            // textBox99
            // 
            this.textBox99.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox99.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox99.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox99.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox99.Height = 0.24F;
            this.textBox99.Left = 5.55F;
            this.textBox99.Name = "textBox99";
            this.textBox99.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox99.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox99.Tag = "";
            this.textBox99.Text = "SPCycleAmplitude";
            this.textBox99.Top = 1.97F;
            this.textBox99.Width = 1.45F;
            // 
            // label66
            // 
            this.label66.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label66.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label66.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label66.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label66.Height = 0.24F;
            this.label66.HyperLink = null;
            this.label66.Left = 0F;
            this.label66.Name = "label66";
            this.label66.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label66.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label66.Tag = "";
            this.label66.Text = "RMS Error";
            this.label66.Top = 2.21F;
            this.label66.Width = 2F;
            // 
            // textBox100
            // 
            this.textBox100.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox100.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox100.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox100.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox100.Height = 0.24F;
            this.textBox100.Left = 2F;
            this.textBox100.Name = "textBox100";
            this.textBox100.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox100.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox100.Tag = "";
            this.textBox100.Text = "RMSError";
            this.textBox100.Top = 2.21F;
            this.textBox100.Width = 1.45F;
            // 
            // label67
            // 
            this.label67.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label67.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label67.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label67.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label67.Height = 0.24F;
            this.label67.HyperLink = null;
            this.label67.Left = 3.55F;
            this.label67.Name = "label67";
            this.label67.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label67.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label67.Tag = "";
            this.label67.Text = "Offset";
            this.label67.Top = 2.21F;
            this.label67.Width = 2F;
            // 
            // textBox101
            // 
            this.textBox101.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox101.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox101.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox101.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox101.Height = 0.24F;
            this.textBox101.Left = 5.55F;
            this.textBox101.Name = "textBox101";
            this.textBox101.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox101.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox101.Tag = "";
            this.textBox101.Text = "Offset";
            this.textBox101.Top = 2.21F;
            this.textBox101.Width = 1.45F;
            // 
            // label68
            // 
            this.label68.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label68.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label68.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label68.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label68.Height = 0.24F;
            this.label68.HyperLink = null;
            this.label68.Left = 0F;
            this.label68.Name = "label68";
            this.label68.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label68.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label68.Tag = "";
            this.label68.Text = "Tight Shutoff Rate";
            this.label68.Top = 2.45F;
            this.label68.Width = 2F;
            // 
            // textBox102
            // 
            this.textBox102.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox102.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox102.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox102.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox102.Height = 0.24F;
            this.textBox102.Left = 2F;
            this.textBox102.Name = "textBox102";
            this.textBox102.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox102.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox102.Tag = "";
            this.textBox102.Text = "TSORate";
            this.textBox102.Top = 2.45F;
            this.textBox102.Width = 1.45F;
            // 
            // label69
            // 
            this.label69.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label69.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label69.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label69.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label69.Height = 0.24F;
            this.label69.HyperLink = null;
            this.label69.Left = 3.55F;
            this.label69.Name = "label69";
            this.label69.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label69.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label69.Tag = "";
            this.label69.Text = "Tight Shutoff Count";
            this.label69.Top = 2.45F;
            this.label69.Width = 2F;
            // 
            // textBox103
            // 
            this.textBox103.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox103.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox103.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox103.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox103.Height = 0.24F;
            this.textBox103.Left = 5.55F;
            this.textBox103.Name = "textBox103";
            this.textBox103.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox103.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox103.Tag = "";
            this.textBox103.Text = "TSOCount";
            this.textBox103.Top = 2.45F;
            this.textBox103.Width = 1.45F;
            // 
            // label70
            // 
            this.label70.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label70.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label70.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label70.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label70.Height = 0.24F;
            this.label70.HyperLink = null;
            this.label70.Left = 0F;
            this.label70.Name = "label70";
            this.label70.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label70.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label70.Tag = "LABEL_VALVEKPI_CALIBRATION_ERROR";
            this.label70.Text = "Calibration Error";
            this.label70.Top = 2.69F;
            this.label70.Width = 2F;
            // 
            // textBox104
            // 
            this.textBox104.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox104.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox104.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox104.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox104.Height = 0.24F;
            this.textBox104.Left = 2F;
            this.textBox104.Name = "textBox104";
            this.textBox104.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox104.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox104.Tag = "";
            this.textBox104.Text = "CalibrationError";
            this.textBox104.Top = 2.69F;
            this.textBox104.Width = 1.45F;
            // 
            // LABEL_POSITIONERROR
            // 
            this.LABEL_POSITIONERROR.Height = 0.3F;
            this.LABEL_POSITIONERROR.HyperLink = null;
            this.LABEL_POSITIONERROR.Left = 0F;
            this.LABEL_POSITIONERROR.Name = "LABEL_POSITIONERROR";
            this.LABEL_POSITIONERROR.Style = "color: SteelBlue; font-family: Cambria; font-size: 12pt; font-weight: bold; text-align: left; ddo-char-set: 0";
            this.LABEL_POSITIONERROR.Tag = "";
            this.LABEL_POSITIONERROR.Text = "KPI Limit Warnings";
            this.LABEL_POSITIONERROR.Top = 3.13F;
            this.LABEL_POSITIONERROR.Width = 4F;
            // 
            // label71
            // 
            this.label71.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label71.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label71.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label71.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label71.Height = 0.24F;
            this.label71.HyperLink = null;
            this.label71.Left = 0F;
            this.label71.Name = "label71";
            this.label71.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label71.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label71.Tag = "";
            this.label71.Text = "Cycle Amplitude Limit";
            this.label71.Top = 3.45F;
            this.label71.Width = 2F;
            // 
            // textBox105
            // 
            this.textBox105.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox105.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox105.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox105.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox105.Height = 0.24F;
            this.textBox105.Left = 2F;
            this.textBox105.Name = "textBox105";
            this.textBox105.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox105.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox105.Tag = "";
            this.textBox105.Text = "CycleAmpLimit";
            this.textBox105.Top = 3.45F;
            this.textBox105.Width = 1.45F;
            // 
            // label72
            // 
            this.label72.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label72.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label72.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label72.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label72.Height = 0.24F;
            this.label72.HyperLink = null;
            this.label72.Left = 3.55F;
            this.label72.Name = "label72";
            this.label72.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label72.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label72.Tag = "";
            this.label72.Text = "Cycle Rate Limit";
            this.label72.Top = 3.45F;
            this.label72.Width = 2F;
            // 
            // textBox106
            // 
            this.textBox106.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox106.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox106.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox106.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox106.Height = 0.24F;
            this.textBox106.Left = 5.55F;
            this.textBox106.Name = "textBox106";
            this.textBox106.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox106.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox106.Tag = "";
            this.textBox106.Text = "CycleRateLimit";
            this.textBox106.Top = 3.45F;
            this.textBox106.Width = 1.45F;
            // 
            // label73
            // 
            this.label73.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label73.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label73.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label73.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label73.Height = 0.24F;
            this.label73.HyperLink = null;
            this.label73.Left = 0F;
            this.label73.Name = "label73";
            this.label73.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label73.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label73.Tag = "";
            this.label73.Text = "Error Limit High";
            this.label73.Top = 3.69F;
            this.label73.Width = 2F;
            // 
            // textBox107
            // 
            this.textBox107.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox107.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox107.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox107.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox107.Height = 0.24F;
            this.textBox107.Left = 2F;
            this.textBox107.Name = "textBox107";
            this.textBox107.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox107.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox107.Tag = "";
            this.textBox107.Text = "ErrorLimitHigh";
            this.textBox107.Top = 3.69F;
            this.textBox107.Width = 1.45F;
            // 
            // label75
            // 
            this.label75.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label75.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label75.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label75.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label75.Height = 0.24F;
            this.label75.HyperLink = null;
            this.label75.Left = 3.55F;
            this.label75.Name = "label75";
            this.label75.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label75.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label75.Tag = "";
            this.label75.Text = "Error Limit High High";
            this.label75.Top = 3.69F;
            this.label75.Width = 2F;
            // 
            // textBox108
            // 
            this.textBox108.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox108.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox108.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox108.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox108.Height = 0.24F;
            this.textBox108.Left = 5.55F;
            this.textBox108.Name = "textBox108";
            this.textBox108.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox108.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox108.Tag = "";
            this.textBox108.Text = "ErrorLimitHighHigh";
            this.textBox108.Top = 3.69F;
            this.textBox108.Width = 1.45F;
            // 
            // label76
            // 
            this.label76.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label76.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label76.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label76.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label76.Height = 0.24F;
            this.label76.HyperLink = null;
            this.label76.Left = 0F;
            this.label76.Name = "label76";
            this.label76.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label76.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label76.Tag = "";
            this.label76.Text = "Friction Limit High";
            this.label76.Top = 3.93F;
            this.label76.Width = 2F;
            // 
            // textBox109
            // 
            this.textBox109.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox109.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox109.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox109.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox109.Height = 0.24F;
            this.textBox109.Left = 2F;
            this.textBox109.Name = "textBox109";
            this.textBox109.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox109.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox109.Tag = "";
            this.textBox109.Text = "FrictionLimitHigh";
            this.textBox109.Top = 3.93F;
            this.textBox109.Width = 1.45F;
            // 
            // label77
            // 
            this.label77.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label77.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label77.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label77.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label77.Height = 0.24F;
            this.label77.HyperLink = null;
            this.label77.Left = 3.55F;
            this.label77.Name = "label77";
            this.label77.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label77.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label77.Tag = "";
            this.label77.Text = "Friction Limit High High";
            this.label77.Top = 3.93F;
            this.label77.Width = 2F;
            // 
            // textBox110
            // 
            this.textBox110.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox110.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox110.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox110.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox110.Height = 0.24F;
            this.textBox110.Left = 5.55F;
            this.textBox110.Name = "textBox110";
            this.textBox110.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox110.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox110.Tag = "";
            this.textBox110.Text = "FrictionLimitHighHigh";
            this.textBox110.Top = 3.93F;
            this.textBox110.Width = 1.45F;
            // 
            // label78
            // 
            this.label78.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label78.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label78.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label78.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label78.Height = 0.24F;
            this.label78.HyperLink = null;
            this.label78.Left = 0F;
            this.label78.Name = "label78";
            this.label78.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label78.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label78.Tag = "";
            this.label78.Text = "Friction Limit Low";
            this.label78.Top = 4.17F;
            this.label78.Width = 2F;
            // 
            // textBox111
            // 
            this.textBox111.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox111.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox111.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox111.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox111.Height = 0.24F;
            this.textBox111.Left = 2F;
            this.textBox111.Name = "textBox111";
            this.textBox111.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox111.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox111.Tag = "";
            this.textBox111.Text = "FrictionLimitLow";
            this.textBox111.Top = 4.17F;
            this.textBox111.Width = 1.45F;
            // 
            // label79
            // 
            this.label79.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label79.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label79.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label79.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label79.Height = 0.24F;
            this.label79.HyperLink = null;
            this.label79.Left = 3.55F;
            this.label79.Name = "label79";
            this.label79.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label79.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label79.Tag = "";
            this.label79.Text = "Friction Limit Low Low";
            this.label79.Top = 4.17F;
            this.label79.Width = 2F;
            // 
            // textBox112
            // 
            this.textBox112.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox112.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox112.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox112.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox112.Height = 0.24F;
            this.textBox112.Left = 5.55F;
            this.textBox112.Name = "textBox112";
            this.textBox112.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox112.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox112.Tag = "";
            this.textBox112.Text = "FrictionLimitLowLow";
            this.textBox112.Top = 4.17F;
            this.textBox112.Width = 1.45F;
            // 
            // label80
            // 
            this.label80.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label80.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label80.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label80.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label80.Height = 0.24F;
            this.label80.HyperLink = null;
            this.label80.Left = 0F;
            this.label80.Name = "label80";
            this.label80.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label80.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label80.Tag = "";
            this.label80.Text = "Obstruction Value Limit";
            this.label80.Top = 4.41F;
            this.label80.Width = 2F;
            // 
            // textBox113
            // 
            this.textBox113.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox113.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox113.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox113.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox113.Height = 0.24F;
            this.textBox113.Left = 2F;
            this.textBox113.Name = "textBox113";
            this.textBox113.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox113.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox113.Tag = "";
            this.textBox113.Text = "ObstructionValueLimit";
            this.textBox113.Top = 4.41F;
            this.textBox113.Width = 1.45F;
            // 
            // label81
            // 
            this.label81.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label81.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label81.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label81.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label81.Height = 0.24F;
            this.label81.HyperLink = null;
            this.label81.Left = 3.55F;
            this.label81.Name = "label81";
            this.label81.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label81.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label81.Tag = "";
            this.label81.Text = "Offset Limit";
            this.label81.Top = 4.41F;
            this.label81.Width = 2F;
            // 
            // textBox114
            // 
            this.textBox114.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox114.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox114.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox114.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox114.Height = 0.24F;
            this.textBox114.Left = 5.55F;
            this.textBox114.Name = "textBox114";
            this.textBox114.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox114.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox114.Tag = "";
            this.textBox114.Text = "OffsetLimit";
            this.textBox114.Top = 4.41F;
            this.textBox114.Width = 1.45F;
            // 
            // label82
            // 
            this.label82.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label82.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label82.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label82.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label82.Height = 0.24F;
            this.label82.HyperLink = null;
            this.label82.Left = 0F;
            this.label82.Name = "label82";
            this.label82.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label82.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label82.Tag = "";
            this.label82.Text = "Setpoint Cycle Amplitude Limit";
            this.label82.Top = 4.65F;
            this.label82.Width = 2F;
            // 
            // textBox115
            // 
            this.textBox115.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox115.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox115.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox115.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox115.Height = 0.24F;
            this.textBox115.Left = 2F;
            this.textBox115.Name = "textBox115";
            this.textBox115.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox115.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox115.Tag = "";
            this.textBox115.Text = "SPCycleAmpLimit";
            this.textBox115.Top = 4.65F;
            this.textBox115.Width = 1.45F;
            // 
            // label83
            // 
            this.label83.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label83.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label83.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label83.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label83.Height = 0.24F;
            this.label83.HyperLink = null;
            this.label83.Left = 3.55F;
            this.label83.Name = "label83";
            this.label83.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label83.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label83.Tag = "";
            this.label83.Text = "Setpoint Cycle Rate Limit";
            this.label83.Top = 4.65F;
            this.label83.Width = 2F;
            // 
            // textBox116
            // 
            this.textBox116.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox116.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox116.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox116.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox116.Height = 0.24F;
            this.textBox116.Left = 5.55F;
            this.textBox116.Name = "textBox116";
            this.textBox116.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox116.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox116.Tag = "";
            this.textBox116.Text = "SPCycleRateLimit";
            this.textBox116.Top = 4.65F;
            this.textBox116.Width = 1.45F;
            // 
            // label84
            // 
            this.label84.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label84.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label84.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label84.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label84.Height = 0.24F;
            this.label84.HyperLink = null;
            this.label84.Left = 0F;
            this.label84.Name = "label84";
            this.label84.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label84.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label84.Tag = "";
            this.label84.Text = "Stick Slip Amplitude Limit";
            this.label84.Top = 4.89F;
            this.label84.Width = 2F;
            // 
            // textBox117
            // 
            this.textBox117.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox117.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox117.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox117.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox117.Height = 0.24F;
            this.textBox117.Left = 2F;
            this.textBox117.Name = "textBox117";
            this.textBox117.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox117.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox117.Tag = "";
            this.textBox117.Text = "StickSlipAmpLimit";
            this.textBox117.Top = 4.89F;
            this.textBox117.Width = 1.45F;
            // 
            // label85
            // 
            this.label85.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label85.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label85.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label85.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label85.Height = 0.24F;
            this.label85.HyperLink = null;
            this.label85.Left = 3.55F;
            this.label85.Name = "label85";
            this.label85.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label85.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label85.Tag = "";
            this.label85.Text = "Tight Shutoff Rate Limit";
            this.label85.Top = 4.89F;
            this.label85.Width = 2F;
            // 
            // textBox118
            // 
            this.textBox118.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox118.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox118.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox118.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox118.Height = 0.24F;
            this.textBox118.Left = 5.55F;
            this.textBox118.Name = "textBox118";
            this.textBox118.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox118.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox118.Tag = "";
            this.textBox118.Text = "TSOCRateLimit";
            this.textBox118.Top = 4.89F;
            this.textBox118.Width = 1.45F;
            // 
            // label86
            // 
            this.label86.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label86.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label86.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label86.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label86.Height = 0.24F;
            this.label86.HyperLink = null;
            this.label86.Left = 0F;
            this.label86.Name = "label86";
            this.label86.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label86.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label86.Tag = "";
            this.label86.Text = "Total Cycles Limit";
            this.label86.Top = 5.13F;
            this.label86.Width = 2F;
            // 
            // textBox119
            // 
            this.textBox119.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox119.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox119.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox119.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox119.Height = 0.24F;
            this.textBox119.Left = 2F;
            this.textBox119.Name = "textBox119";
            this.textBox119.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox119.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox119.Tag = "";
            this.textBox119.Text = "TotalCyclesLimit";
            this.textBox119.Top = 5.13F;
            this.textBox119.Width = 1.45F;
            // 
            // label87
            // 
            this.label87.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label87.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label87.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label87.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label87.Height = 0.24F;
            this.label87.HyperLink = null;
            this.label87.Left = 3.55F;
            this.label87.Name = "label87";
            this.label87.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label87.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label87.Tag = "";
            this.label87.Text = "Total Strokes Limit";
            this.label87.Top = 5.13F;
            this.label87.Width = 2F;
            // 
            // textBox120
            // 
            this.textBox120.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox120.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox120.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox120.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox120.Height = 0.24F;
            this.textBox120.Left = 5.55F;
            this.textBox120.Name = "textBox120";
            this.textBox120.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox120.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox120.Tag = "";
            this.textBox120.Text = "TotalStrokesLimit";
            this.textBox120.Top = 5.13F;
            this.textBox120.Width = 1.45F;
            // 
            // LABEL_DEADZONE
            // 
            this.LABEL_DEADZONE.Height = 0.3F;
            this.LABEL_DEADZONE.HyperLink = null;
            this.LABEL_DEADZONE.Left = 0F;
            this.LABEL_DEADZONE.Name = "LABEL_DEADZONE";
            this.LABEL_DEADZONE.Style = "color: SteelBlue; font-family: Cambria; font-size: 12pt; font-weight: bold; text-align: left; ddo-char-set: 0";
            this.LABEL_DEADZONE.Tag = "";
            this.LABEL_DEADZONE.Text = "Operating Data";
            this.LABEL_DEADZONE.Top = 5.57F;
            this.LABEL_DEADZONE.Width = 4F;
            // 
            // label88
            // 
            this.label88.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label88.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label88.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label88.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label88.Height = 0.24F;
            this.label88.HyperLink = null;
            this.label88.Left = 0F;
            this.label88.Name = "label88";
            this.label88.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label88.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label88.Tag = "";
            this.label88.Text = "Total Travel";
            this.label88.Top = 5.89F;
            this.label88.Width = 2.6F;
            // 
            // textBox121
            // 
            this.textBox121.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox121.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox121.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox121.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox121.Height = 0.24F;
            this.textBox121.Left = 2.6F;
            this.textBox121.Name = "textBox121";
            this.textBox121.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox121.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox121.Tag = "";
            this.textBox121.Text = "Total Travel";
            this.textBox121.Top = 5.89F;
            this.textBox121.Width = 1.45F;
            // 
            // label89
            // 
            this.label89.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label89.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label89.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label89.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label89.Height = 0.24F;
            this.label89.HyperLink = null;
            this.label89.Left = 0F;
            this.label89.Name = "label89";
            this.label89.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label89.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label89.Tag = "";
            this.label89.Text = "Number of Cycles";
            this.label89.Top = 6.13F;
            this.label89.Width = 2.6F;
            // 
            // textBox122
            // 
            this.textBox122.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox122.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox122.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox122.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox122.Height = 0.24F;
            this.textBox122.Left = 2.6F;
            this.textBox122.Name = "textBox122";
            this.textBox122.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox122.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox122.Tag = "";
            this.textBox122.Text = "Number of Cycles";
            this.textBox122.Top = 6.13F;
            this.textBox122.Width = 1.45F;
            // 
            // label92
            // 
            this.label92.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label92.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label92.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label92.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label92.Height = 0.24F;
            this.label92.HyperLink = null;
            this.label92.Left = 0F;
            this.label92.Name = "label92";
            this.label92.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label92.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label92.Tag = "";
            this.label92.Text = "Time Open / Closed / Near";
            this.label92.Top = 6.37F;
            this.label92.Width = 2.6F;
            // 
            // textBox123
            // 
            this.textBox123.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox123.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox123.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox123.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox123.Height = 0.24F;
            this.textBox123.Left = 2.6F;
            this.textBox123.Name = "textBox123";
            this.textBox123.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox123.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox123.Tag = "";
            this.textBox123.Text = "Time Open";
            this.textBox123.Top = 6.37F;
            this.textBox123.Width = 1.45F;
            // 
            // textBox124
            // 
            this.textBox124.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox124.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox124.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox124.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox124.Height = 0.24F;
            this.textBox124.Left = 4.05F;
            this.textBox124.Name = "textBox124";
            this.textBox124.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox124.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox124.Tag = "";
            this.textBox124.Text = "Time Closed";
            this.textBox124.Top = 6.37F;
            this.textBox124.Width = 1.45F;
            // 
            // textBox125
            // 
            this.textBox125.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox125.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox125.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox125.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox125.Height = 0.24F;
            this.textBox125.Left = 5.5F;
            this.textBox125.Name = "textBox125";
            this.textBox125.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox125.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox125.Tag = "";
            this.textBox125.Text = "Time Near";
            this.textBox125.Top = 6.37F;
            this.textBox125.Width = 1.45F;
            // 
            // label93
            // 
            this.label93.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label93.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label93.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label93.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label93.Height = 0.24F;
            this.label93.HyperLink = null;
            this.label93.Left = 0F;
            this.label93.Name = "label93";
            this.label93.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label93.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label93.Tag = "";
            this.label93.Text = "Spring Range Lower / Upper";
            this.label93.Top = 6.61F;
            this.label93.Width = 2.6F;
            // 
            // textBox126
            // 
            this.textBox126.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox126.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox126.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox126.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox126.Height = 0.24F;
            this.textBox126.Left = 2.6F;
            this.textBox126.Name = "textBox126";
            this.textBox126.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox126.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox126.Tag = "";
            this.textBox126.Text = "LowerSpringRange";
            this.textBox126.Top = 6.61F;
            this.textBox126.Width = 1.45F;
            // 
            // textBox127
            // 
            this.textBox127.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox127.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox127.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox127.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox127.Height = 0.24F;
            this.textBox127.Left = 4.05F;
            this.textBox127.Name = "textBox127";
            this.textBox127.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox127.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox127.Tag = "";
            this.textBox127.Text = "UpperSpringRange";
            this.textBox127.Top = 6.61F;
            this.textBox127.Width = 1.45F;
            // 
            // label94
            // 
            this.label94.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label94.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label94.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label94.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label94.Height = 0.24F;
            this.label94.HyperLink = null;
            this.label94.Left = 0F;
            this.label94.Name = "label94";
            this.label94.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label94.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label94.Tag = "";
            this.label94.Text = "Response Open / Closed";
            this.label94.Top = 6.85F;
            this.label94.Width = 2.6F;
            // 
            // textBox128
            // 
            this.textBox128.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox128.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox128.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox128.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox128.Height = 0.24F;
            this.textBox128.Left = 2.6F;
            this.textBox128.Name = "textBox128";
            this.textBox128.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox128.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox128.Tag = "";
            this.textBox128.Text = "Response Open";
            this.textBox128.Top = 6.85F;
            this.textBox128.Width = 1.45F;
            // 
            // textBox129
            // 
            this.textBox129.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox129.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox129.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox129.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox129.Height = 0.24F;
            this.textBox129.Left = 4.05F;
            this.textBox129.Name = "textBox129";
            this.textBox129.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox129.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox129.Tag = "";
            this.textBox129.Text = "Response Closed";
            this.textBox129.Top = 6.85F;
            this.textBox129.Width = 1.45F;
            // 
            // label95
            // 
            this.label95.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label95.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label95.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label95.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label95.Height = 0.24F;
            this.label95.HyperLink = null;
            this.label95.Left = 0F;
            this.label95.Name = "label95";
            this.label95.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label95.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label95.Tag = "";
            this.label95.Text = "Temperature / Lowest / Highest";
            this.label95.Top = 7.09F;
            this.label95.Width = 2.6F;
            // 
            // textBox130
            // 
            this.textBox130.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox130.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox130.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox130.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox130.Height = 0.24F;
            this.textBox130.Left = 2.6F;
            this.textBox130.Name = "textBox130";
            this.textBox130.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox130.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox130.Tag = "";
            this.textBox130.Text = "Scaled Temperature";
            this.textBox130.Top = 7.09F;
            this.textBox130.Width = 1.45F;
            // 
            // textBox131
            // 
            this.textBox131.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox131.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox131.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox131.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox131.Height = 0.24F;
            this.textBox131.Left = 4.05F;
            this.textBox131.Name = "textBox131";
            this.textBox131.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox131.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox131.Tag = "";
            this.textBox131.Text = "Scaled Lowest Temperature";
            this.textBox131.Top = 7.09F;
            this.textBox131.Width = 1.45F;
            // 
            // textBox132
            // 
            this.textBox132.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox132.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox132.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox132.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox132.Height = 0.24F;
            this.textBox132.Left = 5.5F;
            this.textBox132.Name = "textBox132";
            this.textBox132.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox132.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox132.Tag = "";
            this.textBox132.Text = "Scaled Highest Temperature";
            this.textBox132.Top = 7.09F;
            this.textBox132.Width = 1.45F;
            // 
            // label96
            // 
            this.label96.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label96.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label96.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label96.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label96.Height = 0.24F;
            this.label96.HyperLink = null;
            this.label96.Left = 0F;
            this.label96.Name = "label96";
            this.label96.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label96.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label96.Tag = "";
            this.label96.Text = "Position Stop Lower / Upper";
            this.label96.Top = 7.33F;
            this.label96.Width = 2.6F;
            // 
            // textBox133
            // 
            this.textBox133.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox133.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox133.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox133.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox133.Height = 0.24F;
            this.textBox133.Left = 2.6F;
            this.textBox133.Name = "textBox133";
            this.textBox133.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox133.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox133.Tag = "";
            this.textBox133.Text = "Lower Position Stop";
            this.textBox133.Top = 7.33F;
            this.textBox133.Width = 1.45F;
            // 
            // textBox134
            // 
            this.textBox134.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox134.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox134.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox134.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox134.Height = 0.24F;
            this.textBox134.Left = 4.05F;
            this.textBox134.Name = "textBox134";
            this.textBox134.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox134.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox134.Tag = "";
            this.textBox134.Text = "Upper Position Stop";
            this.textBox134.Top = 7.33F;
            this.textBox134.Width = 1.45F;
            // 
            // label97
            // 
            this.label97.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label97.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label97.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label97.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label97.Height = 0.24F;
            this.label97.HyperLink = null;
            this.label97.Left = 0F;
            this.label97.Name = "label97";
            this.label97.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label97.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label97.Tag = "";
            this.label97.Text = "Friction";
            this.label97.Top = 7.57F;
            this.label97.Width = 2.6F;
            // 
            // textBox135
            // 
            this.textBox135.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox135.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox135.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox135.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox135.Height = 0.24F;
            this.textBox135.Left = 2.6F;
            this.textBox135.Name = "textBox135";
            this.textBox135.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox135.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox135.Tag = "";
            this.textBox135.Text = "Friction";
            this.textBox135.Top = 7.57F;
            this.textBox135.Width = 1.45F;
            // 
            // label98
            // 
            this.label98.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label98.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label98.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label98.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label98.Height = 0.24F;
            this.label98.HyperLink = null;
            this.label98.Left = 0F;
            this.label98.Name = "label98";
            this.label98.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label98.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label98.Tag = "";
            this.label98.Text = "Dead Zone";
            this.label98.Top = 7.81F;
            this.label98.Width = 2.6F;
            // 
            // textBox137
            // 
            this.textBox137.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox137.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox137.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox137.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox137.Height = 0.24F;
            this.textBox137.Left = 2.6F;
            this.textBox137.Name = "textBox137";
            this.textBox137.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox137.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox137.Tag = "";
            this.textBox137.Text = "DeadZone";
            this.textBox137.Top = 7.81F;
            this.textBox137.Width = 1.45F;
            // 
            // label99
            // 
            this.label99.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label99.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label99.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label99.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label99.Height = 0.24F;
            this.label99.HyperLink = null;
            this.label99.Left = 0F;
            this.label99.Name = "label99";
            this.label99.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label99.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label99.Tag = "";
            this.label99.Text = "Position Error Band";
            this.label99.Top = 8.05F;
            this.label99.Width = 2.6F;
            // 
            // textBox138
            // 
            this.textBox138.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox138.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox138.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox138.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox138.Height = 0.24F;
            this.textBox138.Left = 2.6F;
            this.textBox138.Name = "textBox138";
            this.textBox138.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox138.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox138.Tag = "";
            this.textBox138.Text = "Position Error Band";
            this.textBox138.Top = 8.05F;
            this.textBox138.Width = 1.45F;
            // 
            // label100
            // 
            this.label100.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label100.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label100.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label100.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label100.Height = 0.24F;
            this.label100.HyperLink = null;
            this.label100.Left = 0F;
            this.label100.Name = "label100";
            this.label100.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label100.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: left; vertical-align: middle; ddo-char-set: 0";
            this.label100.Tag = "";
            this.label100.Text = "Position Error Time";
            this.label100.Top = 8.29F;
            this.label100.Width = 2.6F;
            // 
            // textBox139
            // 
            this.textBox139.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox139.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox139.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox139.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox139.Height = 0.24F;
            this.textBox139.Left = 2.6F;
            this.textBox139.Name = "textBox139";
            this.textBox139.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox139.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical-align: middle; ddo-char-set: 0";
            this.textBox139.Tag = "";
            this.textBox139.Text = "Position Error 1 time";
            this.textBox139.Top = 8.29F;
            this.textBox139.Width = 1.45F;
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
            this.label1.Left = 0.412F;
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
            this.labelTag.Left = 1.933F;
            this.labelTag.Name = "labelTag";
            this.labelTag.Style = "font-size: 9pt; vertical-align: bottom; ddo-char-set: 0";
            this.labelTag.Tag = "Device Tag";
            this.labelTag.Text = "Device Tag";
            this.labelTag.Top = 0F;
            this.labelTag.Width = 1.35F;
            // 
            // label3
            // 
            this.label3.Height = 0.2F;
            this.label3.HyperLink = null;
            this.label3.Left = 0.412F;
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
            this.labelTime.Left = 1.933F;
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
            this.label5.Left = 3.622F;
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
            this.labelOper.Left = 5.13F;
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
            this.label2.Left = 3.341F;
            this.label2.Name = "label2";
            this.label2.Style = "font-size: 9pt; text-align: right; vertical-align: bottom; ddo-char-set: 0";
            this.label2.Tag = "RPT_PF_DEVICE_SN";
            this.label2.Text = "Device S/N:";
            this.label2.Top = 0F;
            this.label2.Width = 1.798F;
            // 
            // labelSN
            // 
            this.labelSN.Height = 0.2F;
            this.labelSN.HyperLink = null;
            this.labelSN.Left = 5.13F;
            this.labelSN.Name = "labelSN";
            this.labelSN.Style = "font-size: 9pt; vertical-align: bottom; ddo-char-set: 0";
            this.labelSN.Text = "0000018";
            this.labelSN.Top = 0F;
            this.labelSN.Width = 1.517F;
            // 
            // rptValveKpi
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 7.059F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.geLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label150)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label53)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_UNITCONFIGURATION)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label74)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label54)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox88)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label55)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox89)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label56)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox90)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label57)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox91)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label58)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox92)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label59)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox93)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label60)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox94)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label61)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox95)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label62)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox96)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label63)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox97)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label64)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox98)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label65)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox99)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox100)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label67)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox101)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label68)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox102)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label69)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox103)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label70)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox104)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_POSITIONERROR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label71)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox105)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label72)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox106)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label73)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox107)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label75)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox108)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label76)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox109)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label77)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox110)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label78)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox111)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label79)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox112)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label80)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox113)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label81)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox114)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label82)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox115)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label83)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox116)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label84)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox117)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label85)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox118)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label86)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox119)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label87)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox120)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_DEADZONE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label88)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox121)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label89)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox122)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label92)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox123)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox124)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox125)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label93)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox126)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox127)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label94)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox128)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox129)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label95)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox130)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox131)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox132)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label96)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox133)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox134)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label97)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox135)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label98)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox137)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label99)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox138)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label100)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox139)).EndInit();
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
