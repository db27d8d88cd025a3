/*
 * Sets the position, size, borders, padding, font style, tag and text of each report label and
 * text box.
 */
using System.Windows.Forms;
using GrapeCity.ActiveReports;

namespace NextGenReportLibrary
{
    /// <summary>
    /// Summary description for rptMain.
    /// </summary> 
    public partial class rptMain : SectionReport
    {
        private void InitializeComponentPart3()
        {
            #region ARLayout Designer code
            this.LABEL_D2_FUNCTION.Tag = "RPT_CI_SW1_FUNCTION";
            this.LABEL_D2_FUNCTION.Text = "Function";
            this.LABEL_D2_FUNCTION.Top = 5.227F;
            this.LABEL_D2_FUNCTION.Width = 1F;
            this.LABEL_D2_VALUE.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_D2_VALUE.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_D2_VALUE.Height = 0.48F;
            this.LABEL_D2_VALUE.HyperLink = null;
            this.LABEL_D2_VALUE.Left = 5.004F;
            this.LABEL_D2_VALUE.Name = "LABEL_D2_VALUE";
            this.LABEL_D2_VALUE.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_D2_VALUE.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
                "eft; vertical-align: middle; ddo-char-set: 1";
            this.LABEL_D2_VALUE.Tag = "LABEL_VALVEKPI_VALUE";
            this.LABEL_D2_VALUE.Text = "Value";
            this.LABEL_D2_VALUE.Top = 5.227F;
            this.LABEL_D2_VALUE.Width = 1F;
            this.textBox15.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox15.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox15.Height = 0.48F;
            this.textBox15.Left = 2.004F;
            this.textBox15.Name = "textBox15";
            this.textBox15.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox15.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-alig" +
                "n: left; vertical-align: middle; ddo-char-set: 1";
            this.textBox15.Tag = "DO2 Function";
            this.textBox15.Text = "DO2 Function";
            this.textBox15.Top = 5.227F;
            this.textBox15.Width = 1F;
            this.LABEL_D2_NORMALLY.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_D2_NORMALLY.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_D2_NORMALLY.Height = 0.48F;
            this.LABEL_D2_NORMALLY.HyperLink = null;
            this.LABEL_D2_NORMALLY.Left = 3F;
            this.LABEL_D2_NORMALLY.Name = "LABEL_D2_NORMALLY";
            this.LABEL_D2_NORMALLY.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_D2_NORMALLY.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle; ddo-char-set: 1";
            this.LABEL_D2_NORMALLY.Tag = "LABEL_COMMISSION_DOSWITCH_DO1NORMALLY";
            this.LABEL_D2_NORMALLY.Text = "Normally";
            this.LABEL_D2_NORMALLY.Top = 5.227F;
            this.LABEL_D2_NORMALLY.Width = 1F;
            this.textBox17.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox17.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox17.Height = 0.48F;
            this.textBox17.Left = 4.002F;
            this.textBox17.Name = "textBox17";
            this.textBox17.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox17.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-alig" +
                "n: left; vertical-align: middle; ddo-char-set: 1";
            this.textBox17.Tag = "DO2 Normal State";
            this.textBox17.Text = "DO2 Normal State";
            this.textBox17.Top = 5.227F;
            this.textBox17.Width = 1F;
            this.LABEL_POSITIONLIMITS.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_POSITIONLIMITS.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_POSITIONLIMITS.Height = 0.48F;
            this.LABEL_POSITIONLIMITS.HyperLink = null;
            this.LABEL_POSITIONLIMITS.Left = 2.980232E-08F;
            this.LABEL_POSITIONLIMITS.Name = "LABEL_POSITIONLIMITS";
            this.LABEL_POSITIONLIMITS.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_POSITIONLIMITS.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle; ddo-char-set: 1";
            this.LABEL_POSITIONLIMITS.Tag = "LABEL_POSITION_LIMITS";
            this.LABEL_POSITIONLIMITS.Text = "Position Limits";
            this.LABEL_POSITIONLIMITS.Top = 5.707001F;
            this.LABEL_POSITIONLIMITS.Width = 1.3F;
            this.LABEL_NEARCLOSED.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_NEARCLOSED.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_NEARCLOSED.Height = 0.24F;
            this.LABEL_NEARCLOSED.HyperLink = null;
            this.LABEL_NEARCLOSED.Left = 5.002F;
            this.LABEL_NEARCLOSED.Name = "LABEL_NEARCLOSED";
            this.LABEL_NEARCLOSED.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_NEARCLOSED.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle; ddo-char-set: 1";
            this.LABEL_NEARCLOSED.Tag = "LABEL_AEL_NEAR_CLOSED_VALUE";
            this.LABEL_NEARCLOSED.Text = "Near Closed Value";
            this.LABEL_NEARCLOSED.Top = 5.707F;
            this.LABEL_NEARCLOSED.Width = 1.315F;
            this.LABEL_UPPERLIMIT.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_UPPERLIMIT.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_UPPERLIMIT.Height = 0.24F;
            this.LABEL_UPPERLIMIT.HyperLink = null;
            this.LABEL_UPPERLIMIT.Left = 5.004F;
            this.LABEL_UPPERLIMIT.Name = "LABEL_UPPERLIMIT";
            this.LABEL_UPPERLIMIT.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_UPPERLIMIT.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle; ddo-char-set: 1";
            this.LABEL_UPPERLIMIT.Tag = "RPT_CI_UPPER_LIMIT";
            this.LABEL_UPPERLIMIT.Text = "Upper Limit";
            this.LABEL_UPPERLIMIT.Top = 5.947001F;
            this.LABEL_UPPERLIMIT.Width = 1.31F;
            this.LABEL_LOWERLIMIT.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_LOWERLIMIT.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_LOWERLIMIT.Height = 0.24F;
            this.LABEL_LOWERLIMIT.HyperLink = null;
            this.LABEL_LOWERLIMIT.Left = 1.301F;
            this.LABEL_LOWERLIMIT.Name = "LABEL_LOWERLIMIT";
            this.LABEL_LOWERLIMIT.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_LOWERLIMIT.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle; ddo-char-set: 1";
            this.LABEL_LOWERLIMIT.Tag = "RPT_CI_LOWER_LIMIT";
            this.LABEL_LOWERLIMIT.Text = "Lower Limit";
            this.LABEL_LOWERLIMIT.Top = 5.947001F;
            this.LABEL_LOWERLIMIT.Width = 1.7F;
            this.LABEL_MASKEDFAULTS.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_MASKEDFAULTS.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_MASKEDFAULTS.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_MASKEDFAULTS.Height = 2.521001F;
            this.LABEL_MASKEDFAULTS.HyperLink = null;
            this.LABEL_MASKEDFAULTS.Left = 0.001F;
            this.LABEL_MASKEDFAULTS.Name = "LABEL_MASKEDFAULTS";
            this.LABEL_MASKEDFAULTS.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_MASKEDFAULTS.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle; ddo-char-set: 1";
            this.LABEL_MASKEDFAULTS.Tag = "RPT_CI_MASKED_FAULTS";
            this.LABEL_MASKEDFAULTS.Text = "Masked Faults";
            this.LABEL_MASKEDFAULTS.Top = 6.187F;
            this.LABEL_MASKEDFAULTS.Width = 1.3F;
            this.textBox20.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox20.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox20.Height = 0.24F;
            this.textBox20.Left = 3.006F;
            this.textBox20.Name = "textBox20";
            this.textBox20.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox20.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-alig" +
                "n: left; vertical-align: middle; ddo-char-set: 1";
            this.textBox20.Tag = "";
            this.textBox20.Text = "Lower Position Limit";
            this.textBox20.Top = 5.947001F;
            this.textBox20.Width = 1.998F;
            this.LABEL_ALLOWDIAGNOSTICSTUNETOOVERRIDELIMITSENABLED.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_ALLOWDIAGNOSTICSTUNETOOVERRIDELIMITSENABLED.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_ALLOWDIAGNOSTICSTUNETOOVERRIDELIMITSENABLED.Height = 0.24F;
            this.LABEL_ALLOWDIAGNOSTICSTUNETOOVERRIDELIMITSENABLED.HyperLink = null;
            this.LABEL_ALLOWDIAGNOSTICSTUNETOOVERRIDELIMITSENABLED.Left = 1.301F;
            this.LABEL_ALLOWDIAGNOSTICSTUNETOOVERRIDELIMITSENABLED.Name = "LABEL_ALLOWDIAGNOSTICSTUNETOOVERRIDELIMITSENABLED";
            this.LABEL_ALLOWDIAGNOSTICSTUNETOOVERRIDELIMITSENABLED.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_ALLOWDIAGNOSTICSTUNETOOVERRIDELIMITSENABLED.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle; ddo-char-set: 1";
            this.LABEL_ALLOWDIAGNOSTICSTUNETOOVERRIDELIMITSENABLED.Tag = "LABEL_P_ALLOW_DIAG";
            this.LABEL_ALLOWDIAGNOSTICSTUNETOOVERRIDELIMITSENABLED.Text = "Allow Diag/Tune to Override Limits";
            this.LABEL_ALLOWDIAGNOSTICSTUNETOOVERRIDELIMITSENABLED.Top = 5.707F;
            this.LABEL_ALLOWDIAGNOSTICSTUNETOOVERRIDELIMITSENABLED.Width = 3.022F;
            this.textBox31.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox31.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox31.Height = 0.24F;
            this.textBox31.Left = 4.323F;
            this.textBox31.Name = "textBox31";
            this.textBox31.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox31.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-alig" +
                "n: left; vertical-align: middle; ddo-char-set: 1";
            this.textBox31.Tag = "";
            this.textBox31.Text = "BIT_Config Flags_9";
            this.textBox31.Top = 5.707F;
            this.textBox31.Width = 0.6789994F;
            this.label11.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label11.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label11.Height = 0.4128306F;
            this.label11.HyperLink = null;
            this.label11.Left = 3.72529E-09F;
            this.label11.Name = "label11";
            this.label11.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label11.Style = "font-family: Times New Roman; font-size: 8.25pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.label11.Tag = "LABEL_VALVEKPI_TIGHT_SHUTOFF";
            this.label11.Text = "Tight Shutoff";
            this.label11.Top = 10.74317F;
            this.label11.Width = 1.212F;
            this.textBox33.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox33.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox33.Height = 0.4130003F;
            this.textBox33.Left = 1.212F;
            this.textBox33.Name = "textBox33";
            this.textBox33.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox33.Style = "font-family: Times New Roman; font-size: 6.75pt; text-align: left; vertical-alig" +
                "n: middle; ddo-char-set: 0";
            this.textBox33.Tag = "";
            this.textBox33.Text = "TightShutoff";
            this.textBox33.Top = 10.743F;
            this.textBox33.Width = 1.117F;
            this.label12.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label12.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label12.Height = 0.2880003F;
            this.label12.HyperLink = null;
            this.label12.Left = 0F;
            this.label12.Name = "label12";
            this.label12.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label12.Style = "font-family: Times New Roman; font-size: 8.25pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.label12.Tag = "LABEL_CTRL_CHAR_GROUP_LBL";
            this.label12.Text = "Characterization";
            this.label12.Top = 11.156F;
            this.label12.Width = 1.639F;
            this.label23.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label23.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label23.Height = 0.24F;
            this.label23.HyperLink = null;
            this.label23.Left = 0.011F;
            this.label23.Name = "label23";
            this.label23.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label23.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.label23.Tag = "RPT_CP_X";
            this.label23.Text = "X(%)";
            this.label23.Top = 11.444F;
            this.label23.Width = 0.62F;
            this.label24.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label24.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label24.Height = 0.24F;
            this.label24.HyperLink = null;
            this.label24.Left = 0.011F;
            this.label24.Name = "label24";
            this.label24.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label24.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.label24.Tag = "RPT_CP_Y";
            this.label24.Text = "Y(%)";
            this.label24.Top = 11.68383F;
            this.label24.Width = 0.62F;
            this.LABEL_BOARDTEMP.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_BOARDTEMP.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_BOARDTEMP.Height = 0.24F;
            this.LABEL_BOARDTEMP.HyperLink = null;
            this.LABEL_BOARDTEMP.Left = 4.653001F;
            this.LABEL_BOARDTEMP.Name = "LABEL_BOARDTEMP";
            this.LABEL_BOARDTEMP.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_BOARDTEMP.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle; ddo-char-set: 0";
            this.LABEL_BOARDTEMP.Tag = "RPT_CP_OPEN_STOP_ADJ";
            this.LABEL_BOARDTEMP.Text = "Open Stop Adj.";
            this.LABEL_BOARDTEMP.Top = 9.061167F;
            this.LABEL_BOARDTEMP.Width = 1.261F;
            this.LABEL_INPUTSIGNAL.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_INPUTSIGNAL.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_INPUTSIGNAL.Height = 0.24F;
            this.LABEL_INPUTSIGNAL.HyperLink = null;
            this.LABEL_INPUTSIGNAL.Left = 0F;
            this.LABEL_INPUTSIGNAL.Name = "LABEL_INPUTSIGNAL";
            this.LABEL_INPUTSIGNAL.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_INPUTSIGNAL.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle";
            this.LABEL_INPUTSIGNAL.Tag = "LABEL_CTRL_ACTUATOR_SIZE";
            this.LABEL_INPUTSIGNAL.Text = "Actuator Size";
            this.LABEL_INPUTSIGNAL.Top = 9.301001F;
            this.LABEL_INPUTSIGNAL.Width = 1.167F;
            this.LABEL_SUPPLYPRESSURE.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_SUPPLYPRESSURE.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_SUPPLYPRESSURE.Height = 0.24F;
            this.LABEL_SUPPLYPRESSURE.HyperLink = null;
            this.LABEL_SUPPLYPRESSURE.Left = 2.980232E-08F;
            this.LABEL_SUPPLYPRESSURE.Name = "LABEL_SUPPLYPRESSURE";
            this.LABEL_SUPPLYPRESSURE.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_SUPPLYPRESSURE.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle; ddo-char-set: 0";
            this.LABEL_SUPPLYPRESSURE.Tag = "LABEL_TUNE_PADJ";
            this.LABEL_SUPPLYPRESSURE.Text = "Padj";
            this.LABEL_SUPPLYPRESSURE.Top = 9.781167F;
            this.LABEL_SUPPLYPRESSURE.Width = 1.167F;
            this.LABEL_ACTPRES1.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_ACTPRES1.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_ACTPRES1.Height = 0.24F;
            this.LABEL_ACTPRES1.HyperLink = null;
            this.LABEL_ACTPRES1.Left = 2.334F;
            this.LABEL_ACTPRES1.Name = "LABEL_ACTPRES1";
            this.LABEL_ACTPRES1.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_ACTPRES1.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle; ddo-char-set: 1";
            this.LABEL_ACTPRES1.Tag = "LABEL_TUNE_BETA";
            this.LABEL_ACTPRES1.Text = "Beta";
            this.LABEL_ACTPRES1.Top = 9.781167F;
            this.LABEL_ACTPRES1.Width = 1.167F;
            this.LABEL_ACTPRES2.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_ACTPRES2.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_ACTPRES2.Height = 0.24F;
            this.LABEL_ACTPRES2.HyperLink = null;
            this.LABEL_ACTPRES2.Left = 4.663F;
            this.LABEL_ACTPRES2.Name = "LABEL_ACTPRES2";
            this.LABEL_ACTPRES2.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_ACTPRES2.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle; ddo-char-set: 0";
            this.LABEL_ACTPRES2.Tag = "LABEL_TUNE_DEAD_ZONE";
            this.LABEL_ACTPRES2.Text = "Dead Zone";
            this.LABEL_ACTPRES2.Top = 9.781F;
            this.LABEL_ACTPRES2.Width = 1.261F;
            this.LABEL_IPOUTPUT.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_IPOUTPUT.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_IPOUTPUT.Height = 0.24F;
            this.LABEL_IPOUTPUT.HyperLink = null;
            this.LABEL_IPOUTPUT.Left = 4.663F;
            this.LABEL_IPOUTPUT.Name = "LABEL_IPOUTPUT";
            this.LABEL_IPOUTPUT.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_IPOUTPUT.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle; ddo-char-set: 0";
            this.LABEL_IPOUTPUT.Tag = "LABEL_TUNE_D";
            this.LABEL_IPOUTPUT.Text = "D";
            this.LABEL_IPOUTPUT.Top = 9.541F;
            this.LABEL_IPOUTPUT.Width = 1.261F;
            this.textBox49.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox49.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox49.Height = 0.24F;
            this.textBox49.Left = 1.168F;
            this.textBox49.Name = "textBox49";
            this.textBox49.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox49.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-ali" +
                "gn: middle; ddo-char-set: 0";
            this.textBox49.Tag = "Padj";
            this.textBox49.Text = "Padj";
            this.textBox49.Top = 9.781F;
            this.textBox49.Width = 1.167F;
            this.textBox50.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox50.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox50.Height = 0.24F;
            this.textBox50.Left = 3.502F;
            this.textBox50.Name = "textBox50";
            this.textBox50.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox50.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-ali" +
                "gn: middle; ddo-char-set: 0";
            this.textBox50.Tag = "Beta";
            this.textBox50.Text = "Beta";
            this.textBox50.Top = 9.780001F;
            this.textBox50.Width = 1.167F;
            this.LABEL_IPCURRENT.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_IPCURRENT.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_IPCURRENT.Height = 0.24F;
            this.LABEL_IPCURRENT.HyperLink = null;
            this.LABEL_IPCURRENT.Left = 2.334F;
            this.LABEL_IPCURRENT.Name = "LABEL_IPCURRENT";
            this.LABEL_IPCURRENT.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_IPCURRENT.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle";
            this.LABEL_IPCURRENT.Tag = "LABEL_TUNE_I";
            this.LABEL_IPCURRENT.Text = "I";
            this.LABEL_IPCURRENT.Top = 9.541167F;
            this.LABEL_IPCURRENT.Width = 1.167F;
            this.textBox53.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox53.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox53.Height = 0.24F;
            this.textBox53.Left = 1.168F;
            this.textBox53.Name = "textBox53";
            this.textBox53.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox53.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-ali" +
                "gn: middle; ddo-char-set: 0";
            this.textBox53.Tag = "P";
            this.textBox53.Text = "P";
            this.textBox53.Top = 9.541F;
            this.textBox53.Width = 1.167F;
            this.textBox54.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox54.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox54.Height = 0.24F;
            this.textBox54.Left = 3.502F;
            this.textBox54.Name = "textBox54";
            this.textBox54.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox54.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-ali" +
                "gn: middle; ddo-char-set: 0";
            this.textBox54.Tag = "I";
            this.textBox54.Text = "I";
            this.textBox54.Top = 9.541F;
            this.textBox54.Width = 1.167F;
            this.label26.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label26.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label26.Height = 0.24F;
            this.label26.HyperLink = null;
            this.label26.Left = 0F;
            this.label26.Name = "label26";
            this.label26.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label26.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle; ddo-char-set: 0";
            this.label26.Tag = "LABEL_TUNE_REF_TEMP";
            this.label26.Text = "PIDData BAND";
            this.label26.Top = 10.02117F;
            this.label26.Width = 2.011F;
            this.label27.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label27.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label27.Height = 0.24F;
            this.label27.HyperLink = null;
            this.label27.Left = 2.333F;
            this.label27.Name = "label27";
            this.label27.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label27.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle; ddo-char-set: 1";
            this.label27.Tag = "RPT_CP_POS_COMP_COEF";
            this.label27.Text = "Pos. Comp. Coef.";
            this.label27.Top = 10.021F;
            this.label27.Width = 1.167F;
            this.textBox55.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox55.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox55.Height = 0.24F;
            this.textBox55.Left = 2.011F;
            this.textBox55.Name = "textBox55";
            this.textBox55.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox55.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-ali" +
                "gn: middle; ddo-char-set: 0";
            this.textBox55.Tag = "PIDData BAND";
            this.textBox55.Text = "PIDData BAND";
            this.textBox55.Top = 10.023F;
            this.textBox55.Width = 0.3180001F;
            this.textBox56.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox56.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox56.Height = 0.24F;
            this.textBox56.Left = 3.5F;
            this.textBox56.Name = "textBox56";
            this.textBox56.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox56.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-ali" +
                "gn: middle; ddo-char-set: 0";
            this.textBox56.Tag = "Position Compensation";
            this.textBox56.Text = "Position Compensation";
            this.textBox56.Top = 10.02F;
            this.textBox56.Width = 1.167F;
            this.label29.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label29.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label29.Height = 0.4130003F;
            this.label29.HyperLink = null;
            this.label29.Left = 2.329F;
            this.label29.Name = "label29";
            this.label29.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label29.Style = "font-family: Times New Roman; font-size: 8.25pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle; ddo-char-set: 0";
            this.label29.Tag = "LABEL_CTRL_OPTI_GROUP_LBL";
            this.label29.Text = "Bumpless Transfer";
            this.label29.Top = 10.74F;
            this.label29.Width = 1.177F;
            this.textBox58.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox58.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox58.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox58.Height = 0.4160006F;
            this.textBox58.Left = 3.497F;
            this.textBox58.Name = "textBox58";
            this.textBox58.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox58.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-ali" +
                "gn: middle; ddo-char-set: 0";
            this.textBox58.Tag = "";
            this.textBox58.Text = "Bumpless Speed";
            this.textBox58.Top = 10.755F;
            this.textBox58.Width = 3.501999F;
            this.label30.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label30.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label30.Height = 0.24F;
            this.label30.HyperLink = null;
            this.label30.Left = 0F;
            this.label30.Name = "label30";
            this.label30.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label30.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle; ddo-char-set: 0";
            this.label30.Tag = "LABEL_CTRL_OPTI_GROUP2_LBL";
            this.label30.Text = "Position Rate Limit";
            this.label30.Top = 10.50317F;
            this.label30.Width = 1.303F;
            this.label31.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label31.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label31.Height = 0.24F;
            this.label31.HyperLink = null;
            this.label31.Left = 2.329F;
            this.label31.Name = "label31";
            this.label31.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label31.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle; ddo-char-set: 1";
            this.label31.Tag = "LABEL_ST_DIRECTION";
            this.label31.Text = "Direction";
            this.label31.Top = 10.503F;
            this.label31.Width = 1.173F;
            this.textBox59.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox59.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox59.Height = 0.24F;
            this.textBox59.Left = 3.501F;
            this.textBox59.Name = "textBox59";
            this.textBox59.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox59.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-ali" +
                "gn: middle; ddo-char-set: 0";
            this.textBox59.Tag = "";
            this.textBox59.Text = "Stroke Time_Direction";
            this.textBox59.Top = 10.503F;
            this.textBox59.Width = 1.167F;
            this.label32.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label32.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label32.Height = 0.24F;
            this.label32.HyperLink = null;
            this.label32.Left = 4.663F;
            this.label32.Name = "label32";
            this.label32.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label32.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle";
            this.label32.Tag = "LABEL_VALVEKPI_VALUE";
            this.label32.Text = "Value";
            this.label32.Top = 10.5F;
            this.label32.Width = 1.261F;
            this.label34.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label34.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label34.Height = 0.24F;
            this.label34.HyperLink = null;
            this.label34.Left = 0.011F;
            this.label34.Name = "label34";
            this.label34.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label34.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.label34.Tag = "CTL_VALVE_POSITION";
            this.label34.Text = "Valve Position";
            this.label34.Top = 12.224F;
            this.label34.Width = 1.167F;
            this.label35.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label35.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label35.Height = 0.48F;
            this.label35.HyperLink = null;
            this.label35.Left = 0.011F;
            this.label35.Name = "label35";
            this.label35.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label35.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle; ddo-char-set: 0";
            this.label35.Tag = "LABEL_CHECK_BOARD_TEMPERATURE";
            this.label35.Text = "Board Temperature";
            this.label35.Top = 12.944F;
            this.label35.Width = 1.167F;
            this.label36.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label36.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label36.Height = 0.24F;
            this.label36.HyperLink = null;
            this.label36.Left = 2.345F;
            this.label36.Name = "label36";
            this.label36.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label36.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle";
            this.label36.Tag = "TR_BTN_MANUAL_SETPOINT";
            this.label36.Text = "Manual Setpoint";
            this.label36.Top = 12.224F;
            this.label36.Width = 1.167F;
            this.textBox61.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox61.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox61.Height = 0.24F;
            this.textBox61.Left = 1.178F;
            this.textBox61.Name = "textBox61";
            this.textBox61.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox61.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-ali" +
                "gn: middle; ddo-char-set: 0";
            this.textBox61.Tag = "Position";
            this.textBox61.Text = "Position";
            this.textBox61.Top = 12.224F;
            this.textBox61.Width = 1.167F;
            this.label37.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label37.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label37.Height = 0.24F;
            this.label37.HyperLink = null;
            this.label37.Left = 0.011F;
            this.label37.Name = "label37";
            this.label37.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label37.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle";
            this.label37.Tag = "LABEL_IOCFGT_INPUT_SIGNAL";
            this.label37.Text = "Input Signal";
            this.label37.Top = 12.464F;
            this.label37.Width = 1.167F;
            this.label38.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label38.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label38.Height = 0.24F;
            this.label38.HyperLink = null;
            this.label38.Left = 4.677998F;
            this.label38.Name = "label38";
            this.label38.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label38.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle; ddo-char-set: 0";
            this.label38.Tag = "LABEL_SUPPLY_PRESSURE";
            this.label38.Text = "Supply Pressure";
            this.label38.Top = 12.224F;
            this.label38.Width = 1.167F;
            this.label39.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label39.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label39.Height = 0.48F;
            this.label39.HyperLink = null;
            this.label39.Left = 2.347F;
            this.label39.Name = "label39";
            this.label39.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label39.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle; ddo-char-set: 1";
            this.label39.Tag = "LABEL_DEVICEVARABLES_ACTUATOR_PRESSURE1";
            this.label39.Text = "Actuator Pressure";
            this.label39.Top = 12.94383F;
            this.label39.Width = 1.167F;
            this.label40.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label40.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label40.Height = 0.48F;
            this.label40.HyperLink = null;
            this.label40.Left = 4.677F;
            this.label40.Name = "label40";
            this.label40.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label40.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle; ddo-char-set: 0";
            this.label40.Tag = "LABEL_DEVICEVARABLES_ACTUATOR_PRESSURE2";
            this.label40.Text = "Actuator Pressure2";
            this.label40.Top = 12.94383F;
            this.label40.Width = 1.167F;
            this.label41.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label41.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label41.Height = 0.24F;
            this.label41.HyperLink = null;
            this.label41.Left = 4.675999F;
            this.label41.Name = "label41";
            this.label41.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label41.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align:" +
                " left; vertical-align: middle; ddo-char-set: 0";
            #endregion
        }
    }
}
