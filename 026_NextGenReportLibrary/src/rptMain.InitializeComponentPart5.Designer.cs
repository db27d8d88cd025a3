namespace NextGenReportLibrary
{
    /// <summary>
    /// Summary description for rptMain.
    /// </summary>
    public partial class rptMain
    {
        #region ActiveReport Designer generated code

        private void InitializeComponentPart5()
        {
            this.LABEL_CONFIGURATIONINFORMATION.Name = "LABEL_CONFIGURATIONINFORMATION";
            this.LABEL_CONFIGURATIONINFORMATION.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 3, 2, 0);
            this.LABEL_CONFIGURATIONINFORMATION.Style = "background-color: SteelBlue; color: White; font-family: Times New Roman; font-size:" +
    " 12pt; font-weight: bold; text-align: center; ddo-char-set: 0";
            this.LABEL_CONFIGURATIONINFORMATION.Tag = "RPT_CI_CONFIGURATION_INFORMATION";
            this.LABEL_CONFIGURATIONINFORMATION.Text = "Configuration Information";
            this.LABEL_CONFIGURATIONINFORMATION.Top = 2.998F;
            this.LABEL_CONFIGURATIONINFORMATION.Width = 7F;
            this.textBox24.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox24.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox24.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox24.Height = 0.24F;
            this.textBox24.Left = 5.945F;
            this.textBox24.Name = "textBox24";
            this.textBox24.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox24.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-align:" +
    " left; vertical-align: middle; ddo-char-set: 1";
            this.textBox24.Tag = "";
            this.textBox24.Text = "PV_LRV";
            this.textBox24.Top = 3.299F;
            this.textBox24.Width = 1.052F;
            this.textBox25.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox25.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox25.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox25.Height = 0.24F;
            this.textBox25.Left = 5.945F;
            this.textBox25.Name = "textBox25";
            this.textBox25.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox25.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-align:" +
    " left; vertical-align: middle; ddo-char-set: 1";
            this.textBox25.Tag = "";
            this.textBox25.Text = "PV_URV";
            this.textBox25.Top = 3.539F;
            this.textBox25.Width = 1.052F;
            this.textBox26.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox26.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox26.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox26.Height = 0.24F;
            this.textBox26.Left = 1.303F;
            this.textBox26.Name = "textBox26";
            this.textBox26.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox26.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-align:" +
    " left; vertical-align: middle; ddo-char-set: 1";
            this.textBox26.Tag = "Position Source";
            this.textBox26.Text = "Position Source";
            this.textBox26.Top = 4.513F;
            this.textBox26.Width = 3.5F;
            this.textBox29.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox29.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox29.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox29.Height = 0.24F;
            this.textBox29.Left = 5.945F;
            this.textBox29.Name = "textBox29";
            this.textBox29.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox29.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-align:" +
    " left; vertical-align: middle; ddo-char-set: 1";
            this.textBox29.Tag = "";
            this.textBox29.Text = "Pressure Units";
            this.textBox29.Top = 4.022F;
            this.textBox29.Width = 1.052F;
            this.textBox30.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox30.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox30.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox30.Height = 0.24F;
            this.textBox30.Left = 5.945F;
            this.textBox30.Name = "textBox30";
            this.textBox30.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox30.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-align:" +
    " left; vertical-align: middle; ddo-char-set: 1";
            this.textBox30.Tag = "";
            this.textBox30.Text = "Input Switch Flag";
            this.textBox30.Top = 4.258F;
            this.textBox30.Width = 1.052F;
            this.textBox32.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox32.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox32.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox32.Height = 0.24F;
            this.textBox32.Left = 5.945F;
            this.textBox32.Name = "textBox32";
            this.textBox32.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox32.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-align:" +
    " left; vertical-align: middle; ddo-char-set: 1";
            this.textBox32.Tag = "";
            this.textBox32.Text = "Position Error 1 time";
            this.textBox32.Top = 3.78F;
            this.textBox32.Width = 1.052F;
            this.textBox13.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox13.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox13.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox13.Height = 0.48F;
            this.textBox13.Left = 5.997F;
            this.textBox13.Name = "textBox13";
            this.textBox13.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox13.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-align:" +
    " left; vertical-align: middle; ddo-char-set: 1";
            this.textBox13.Tag = "DO1 Value";
            this.textBox13.Text = "DO1 Value";
            this.textBox13.Top = 4.747F;
            this.textBox13.Width = 1F;
            this.textBox16.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox16.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox16.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox16.Height = 0.48F;
            this.textBox16.Left = 5.997F;
            this.textBox16.Name = "textBox16";
            this.textBox16.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox16.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-align:" +
    " left; vertical-align: middle; ddo-char-set: 1";
            this.textBox16.Tag = "DO2 Value";
            this.textBox16.Text = "DO2 Value";
            this.textBox16.Top = 5.227F;
            this.textBox16.Width = 1F;
            this.textBox19.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox19.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox19.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox19.Height = 0.24F;
            this.textBox19.Left = 6.309F;
            this.textBox19.Name = "textBox19";
            this.textBox19.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox19.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-align:" +
    " left; vertical-align: middle; ddo-char-set: 1";
            this.textBox19.Tag = "";
            this.textBox19.Text = "Upper Position Limit";
            this.textBox19.Top = 5.947001F;
            this.textBox19.Width = 0.6899996F;
            this.textBox27.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox27.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox27.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox27.Height = 0.24F;
            this.textBox27.Left = 6.309F;
            this.textBox27.Name = "textBox27";
            this.textBox27.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox27.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-align:" +
    " left; vertical-align: middle; ddo-char-set: 1";
            this.textBox27.Tag = "Near Position";
            this.textBox27.Text = "Near Position";
            this.textBox27.Top = 5.707F;
            this.textBox27.Width = 0.6899996F;
            this.picture1.Height = 0.1879997F;
            this.picture1.HyperLink = null;
            this.picture1.ImageData = null;
            this.picture1.Left = 3.72529E-09F;
            this.picture1.Name = "picture1";
            this.picture1.Top = 8.812F;
            this.picture1.Width = 6.999F;
            this.textBox36.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox36.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox36.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox36.Height = 0.2730009F;
            this.textBox36.Left = 1.639F;
            this.textBox36.Name = "textBox36";
            this.textBox36.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox36.Style = "font-family: Times New Roman; font-size: 6pt; text-align: left; vertical-align: m" +
    "iddle; ddo-char-set: 0";
            this.textBox36.Tag = "";
            this.textBox36.Text = "BITARR_Config Flags_12|14";
            this.textBox36.Top = 11.171F;
            this.textBox36.Width = 5.361001F;
            this.LABEL_OPERATINGDATA.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_OPERATINGDATA.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_OPERATINGDATA.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_OPERATINGDATA.Height = 0.3530005F;
            this.LABEL_OPERATINGDATA.HyperLink = null;
            this.LABEL_OPERATINGDATA.Left = 0.001F;
            this.LABEL_OPERATINGDATA.Name = "LABEL_OPERATINGDATA";
            this.LABEL_OPERATINGDATA.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 3, 2, 0);
            this.LABEL_OPERATINGDATA.Style = "background-color: SteelBlue; color: White; font-family: Times New Roman; font-si" +
    "ze: 12pt; font-weight: bold; text-align: center; ddo-char-set: 0";
            this.LABEL_OPERATINGDATA.Tag = "RPT_CP_CONTROL_PARAMETERS";
            this.LABEL_OPERATINGDATA.Text = "Control Parameters";
            this.LABEL_OPERATINGDATA.Top = 8.708F;
            this.LABEL_OPERATINGDATA.Width = 7F;
            this.textBox47.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox47.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox47.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox47.Height = 0.24F;
            this.textBox47.Left = 5.914001F;
            this.textBox47.Name = "textBox47";
            this.textBox47.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox47.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            this.textBox47.Tag = "";
            this.textBox47.Text = "Open Stop Adjustment";
            this.textBox47.Top = 9.061001F;
            this.textBox47.Width = 1.083F;
            this.textBox51.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox51.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox51.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox51.Height = 0.24F;
            this.textBox51.Left = 5.924F;
            this.textBox51.Name = "textBox51";
            this.textBox51.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox51.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            this.textBox51.Tag = "DeadZone";
            this.textBox51.Text = "DeadZone";
            this.textBox51.Top = 9.781F;
            this.textBox51.Width = 1.073F;
            this.textBox52.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox52.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox52.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox52.Height = 0.24F;
            this.textBox52.Left = 5.924F;
            this.textBox52.Name = "textBox52";
            this.textBox52.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox52.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            this.textBox52.Tag = "D";
            this.textBox52.Text = "D";
            this.textBox52.Top = 9.541F;
            this.textBox52.Width = 1.073F;
            this.textBox60.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox60.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox60.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox60.Height = 0.24F;
            this.textBox60.Left = 5.924F;
            this.textBox60.Name = "textBox60";
            this.textBox60.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox60.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            this.textBox60.Tag = "";
            this.textBox60.Text = "Stroke Time_R";
            this.textBox60.Top = 10.503F;
            this.textBox60.Width = 1.073F;
            this.textBox62.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox62.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox62.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox62.Height = 0.48F;
            this.textBox62.Left = 1.178F;
            this.textBox62.Name = "textBox62";
            this.textBox62.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox62.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": top; ddo-char-set: 0";
            this.textBox62.Text = "CurrentStatus";
            this.textBox62.Top = 13.664F;
            this.textBox62.Width = 5.833001F;
            this.textBox65.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox65.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox65.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox65.Height = 0.24F;
            this.textBox65.Left = 5.840999F;
            this.textBox65.Name = "textBox65";
            this.textBox65.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox65.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            this.textBox65.Tag = "Supply Pressure";
            this.textBox65.Text = "Supply Pressure";
            this.textBox65.Top = 12.224F;
            this.textBox65.Width = 1.167F;
            this.textBox67.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox67.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox67.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox67.Height = 0.48F;
            this.textBox67.Left = 5.840999F;
            this.textBox67.Name = "textBox67";
            this.textBox67.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox67.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            this.textBox67.Tag = "Actuator Pressure 2";
            this.textBox67.Text = "Actuator Pressure 2";
            this.textBox67.Top = 12.94383F;
            this.textBox67.Width = 1.167F;
            this.textBox68.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox68.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox68.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox68.Height = 0.24F;
            this.textBox68.Left = 5.840999F;
            this.textBox68.Name = "textBox68";
            this.textBox68.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox68.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            this.textBox68.Tag = "";
            this.textBox68.Text = "PWM Counts";
            this.textBox68.Top = 12.46383F;
            this.textBox68.Width = 1.167F;
            this.textBox72.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox72.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox72.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox72.Height = 0.8789997F;
            this.textBox72.Left = 1.178F;
            this.textBox72.Name = "textBox72";
            this.textBox72.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox72.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": top; ddo-char-set: 0";
            this.textBox72.Text = "HistoryStatus";
            this.textBox72.Top = 14.144F;
            this.textBox72.Width = 5.833001F;
            this.textBox82.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox82.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox82.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox82.Height = 0.24F;
            this.textBox82.Left = 5.841F;
            this.textBox82.Name = "textBox82";
            this.textBox82.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox82.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            this.textBox82.Tag = "";
            this.textBox82.Text = "IPCurrent";
            this.textBox82.Top = 15.563F;
            this.textBox82.Width = 1.167F;
            this.textBox83.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox83.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox83.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox83.Height = 0.2400009F;
            this.textBox83.Left = 5.841F;
            this.textBox83.Name = "textBox83";
            this.textBox83.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox83.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            this.textBox83.Tag = "Raw Pressure1";
            this.textBox83.Text = "Raw Pressure1";
            this.textBox83.Top = 15.323F;
            this.textBox83.Width = 1.167F;
            this.textBox86.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox86.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox86.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox86.Height = 0.24F;
            this.textBox86.Left = 5.840999F;
            this.textBox86.Name = "textBox86";
            this.textBox86.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox86.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            this.textBox86.Tag = "Scaled Highest Temperature";
            this.textBox86.Text = "Scaled Highest Temperature";
            this.textBox86.Top = 12.70383F;
            this.textBox86.Width = 1.167F;
            this.label46.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label46.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label46.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label46.Height = 0.3F;
            this.label46.HyperLink = null;
            this.label46.Left = 0.011F;
            this.label46.Name = "label46";
            this.label46.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 3, 2, 0);
            this.label46.Style = "background-color: SteelBlue; color: White; font-family: Times New Roman; font-siz" +
    "e: 12pt; font-weight: bold; text-align: center; ddo-char-set: 0";
            this.label46.Tag = "RPT_RD_RAW_DATA";
            this.label46.Text = "Raw Data";
            this.label46.Top = 15.023F;
            this.label46.Width = 7F;
            this.label151.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label151.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label151.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label151.Height = 0.3F;
            this.label151.HyperLink = null;
            this.label151.Left = 0F;
            this.label151.Name = "label151";
            this.label151.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 3, 2, 0);
            this.label151.Style = "background-color: SteelBlue; color: White; font-family: Times New Roman; font-siz" +
    "e: 12pt; font-weight: bold; text-align: center; ddo-char-set: 0";
            this.label151.Tag = "RPT_CD_CONTINUOUS_DIAGNOSTICS";
            this.label151.Text = "Continuous Diagnostics";
            this.label151.Top = 16.074F;
            this.label151.Width = 7F;
            this.textBox199.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox199.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox199.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox199.Height = 0.24F;
            this.textBox199.Left = 5.840999F;
            this.textBox199.Name = "textBox199";
            this.textBox199.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox199.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            this.textBox199.Tag = "";
            this.textBox199.Text = "Input Switch";
            this.textBox199.Top = 13.42383F;
            this.textBox199.Width = 1.167F;
            this.pageBreak2.Height = 0.01F;
            this.pageBreak2.Left = 0F;
            this.pageBreak2.Name = "pageBreak2";
            this.pageBreak2.Size = new System.Drawing.SizeF(6.5F, 0.01F);
            this.pageBreak2.Top = 8.708F;
            this.pageBreak2.Width = 6.5F;
            this.label4.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label4.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label4.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label4.Height = 0.3F;
            this.label4.HyperLink = null;
            this.label4.Left = 0.011F;
            this.label4.Name = "label4";
            this.label4.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 3, 2, 0);
            this.label4.Style = "background-color: SteelBlue; color: White; font-family: Times New Roman; font-siz" +
    "e: 12pt; font-weight: bold; text-align: center; ddo-char-set: 0";
            this.label4.Tag = "RPT_OD_OPERATING_DATA";
            this.label4.Text = "Operation Data";
            this.label4.Top = 11.92383F;
            this.label4.Width = 6.997F;
            this.LABEL_ASSEMBLY.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_ASSEMBLY.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_ASSEMBLY.Height = 0.24F;
            this.LABEL_ASSEMBLY.HyperLink = null;
            this.LABEL_ASSEMBLY.Left = 2.338F;
            this.LABEL_ASSEMBLY.Name = "LABEL_ASSEMBLY";
            this.LABEL_ASSEMBLY.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_ASSEMBLY.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 1";
            this.LABEL_ASSEMBLY.Tag = "LABEL_POLLING_ADDRESS";
            this.LABEL_ASSEMBLY.Text = "Polling Address";
            this.LABEL_ASSEMBLY.Top = 0.7779998F;
            this.LABEL_ASSEMBLY.Width = 1.167F;
            this.LABEL_POLLINGADDR.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_POLLINGADDR.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_POLLINGADDR.Height = 0.24F;
            this.LABEL_POLLINGADDR.HyperLink = null;
            this.LABEL_POLLINGADDR.Left = 3.497F;
            this.LABEL_POLLINGADDR.Name = "LABEL_POLLINGADDR";
            this.LABEL_POLLINGADDR.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_POLLINGADDR.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: " +
    "left; vertical-align: middle";
            this.LABEL_POLLINGADDR.Tag = "LABEL_GI_MODEL_CODE";
            this.LABEL_POLLINGADDR.Text = "Model Code";
            this.LABEL_POLLINGADDR.Top = 0.538F;
            this.LABEL_POLLINGADDR.Width = 1.167F;
            this.TEXTBOX_LONGTAG.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.TEXTBOX_LONGTAG.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.TEXTBOX_LONGTAG.Height = 0.24F;
            this.TEXTBOX_LONGTAG.Left = 1.168F;
            this.TEXTBOX_LONGTAG.Name = "TEXTBOX_LONGTAG";
            this.TEXTBOX_LONGTAG.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.TEXTBOX_LONGTAG.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-alig" +
    "n: middle; ddo-char-set: 0";
            this.TEXTBOX_LONGTAG.Tag = "Long Tag";
            this.TEXTBOX_LONGTAG.Text = "Long Tag";
            this.TEXTBOX_LONGTAG.Top = 0.538F;
            this.TEXTBOX_LONGTAG.Width = 2.338F;
            this.TEXTBOX_ASSEMBLY.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.TEXTBOX_ASSEMBLY.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.TEXTBOX_ASSEMBLY.Height = 0.24F;
            this.TEXTBOX_ASSEMBLY.Left = 3.502F;
            this.TEXTBOX_ASSEMBLY.Name = "TEXTBOX_ASSEMBLY";
            this.TEXTBOX_ASSEMBLY.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.TEXTBOX_ASSEMBLY.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-alig" +
    "n: middle; ddo-char-set: 0";
            this.TEXTBOX_ASSEMBLY.Tag = "SlaveAddress";
            this.TEXTBOX_ASSEMBLY.Text = "SlaveAddress";
            this.TEXTBOX_ASSEMBLY.Top = 0.7779998F;
            this.TEXTBOX_ASSEMBLY.Width = 1.167F;
            this.TEXTBOX_POLLINGADDR.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.TEXTBOX_POLLINGADDR.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.TEXTBOX_POLLINGADDR.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.TEXTBOX_POLLINGADDR.Height = 0.24F;
            this.TEXTBOX_POLLINGADDR.Left = 4.67F;
            this.TEXTBOX_POLLINGADDR.Name = "TEXTBOX_POLLINGADDR";
            this.TEXTBOX_POLLINGADDR.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.TEXTBOX_POLLINGADDR.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-alig" +
    "n: middle; ddo-char-set: 0";
            this.TEXTBOX_POLLINGADDR.Tag = "ModelID";
            this.TEXTBOX_POLLINGADDR.Text = "Model code";
            this.TEXTBOX_POLLINGADDR.Top = 0.538F;
            this.TEXTBOX_POLLINGADDR.Width = 2.329F;
            this.label157.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label157.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label157.Height = 0.24F;
            this.label157.HyperLink = null;
            this.label157.Left = 0F;
            this.label157.Name = "label157";
            this.label157.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label157.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: " +
    "left; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.label157.Tag = "LABEL_CONTDATA_STROKES_COUNTS";
            this.label157.Text = "Strokes (counts)";
            this.label157.Top = 16.374F;
            this.label157.Width = 2F;
            this.textBox189.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox189.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox189.Height = 0.24F;
            this.textBox189.Left = 2F;
            this.textBox189.Name = "textBox189";
            this.textBox189.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox189.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            this.textBox189.Tag = "";
            this.textBox189.Text = "Total Travel";
            this.textBox189.Top = 16.374F;
            this.textBox189.Width = 1.497F;
            this.label159.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label159.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label159.Height = 0.24F;
            this.label159.HyperLink = null;
            this.label159.Left = 3.497F;
            this.label159.Name = "label159";
            this.label159.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label159.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: " +
    "left; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.label159.Tag = "LABEL_CONTDATA_CYCLES_COUNTS";
            this.label159.Text = "Cycles (counts)";
            this.label159.Top = 16.374F;
            this.label159.Width = 2.010001F;
            this.textBox192.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox192.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox192.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox192.Height = 0.24F;
            this.textBox192.Left = 2F;
            this.textBox192.Name = "textBox192";
            this.textBox192.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox192.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            this.textBox192.Tag = "";
            this.textBox192.Text = "Time Open";
            this.textBox192.Top = 16.614F;
            this.textBox192.Width = 1.497F;
            this.label161.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label161.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label161.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label161.Height = 0.24F;
            this.label161.HyperLink = null;
            this.label161.Left = 0.005000001F;
            this.label161.Name = "label161";
            this.label161.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label161.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: " +
    "left; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.label161.Tag = "LABEL_CONTDATA_TIME_OPEN_HOURS";
            this.label161.Text = "Time Open (hours)";
            this.label161.Top = 16.614F;
            this.label161.Width = 2F;
            this.textBox195.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox195.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox195.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox195.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox195.Height = 0.24F;
            this.textBox195.Left = 5.507F;
            this.textBox195.Name = "textBox195";
            this.textBox195.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox195.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            this.textBox195.Tag = "";
            this.textBox195.Text = "Time Closed";
            this.textBox195.Top = 16.614F;
            this.textBox195.Width = 1.49F;
            this.label163.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label163.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label163.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label163.Height = 0.24F;
            this.label163.HyperLink = null;
            this.label163.Left = 3.497F;
            this.label163.Name = "label163";
            this.label163.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label163.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: " +
    "left; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.label163.Tag = "LABEL_CONTDATA_TIME_CLOSED_HOURS";
            this.label163.Text = "Time Closed (hours)";
            this.label163.Top = 16.614F;
            this.label163.Width = 2.010001F;
            this.label165.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label165.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label165.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label165.Height = 0.24F;
            this.label165.HyperLink = null;
            this.label165.Left = 0F;
            this.label165.Name = "label165";
            this.label165.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label165.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: " +
    "left; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.label165.Tag = "LABEL_CONTDATA_TIME_NEAR_CLOSED_HOURS";
            this.label165.Text = "Time Near Closed (hours)";
            this.label165.Top = 16.854F;
            this.label165.Width = 2F;
            this.textBox186.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox186.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox186.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox186.Height = 0.24F;
            this.textBox186.Left = 5.507F;
            this.textBox186.Name = "textBox186";
            this.textBox186.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox186.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            this.textBox186.Tag = "";
            this.textBox186.Text = "Number of Cycles";
            this.textBox186.Top = 16.374F;
            this.textBox186.Width = 1.49F;
            this.textBox198.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox198.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox198.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox198.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox198.Height = 0.24F;
            this.textBox198.Left = 2F;
            this.textBox198.Name = "textBox198";
            this.textBox198.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox198.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            this.textBox198.Tag = " ";
            this.textBox198.Text = "Time Near";
        }

        #endregion
    }
}
