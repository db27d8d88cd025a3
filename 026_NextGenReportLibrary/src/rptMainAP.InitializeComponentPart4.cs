/*
 * Sets position, size, borders, font style, tag and default text of report labels, text boxes and
 * one picture.
 */
using GrapeCity.ActiveReports;

namespace NextGenReportLibrary
{
	/// <summary>
	/// Summary description for rptMainAP.
	/// </summary>
	public partial class rptMainAP : GrapeCity.ActiveReports.SectionReport
	{
        private void InitializeComponentPart4()
		{
            this.textBox69.Top = ((float)(12.003f));
            this.textBox69.Width = ((float)(1.167f));

            this.textBox70.Border.LeftStyle = BorderLineStyle.Solid;
            this.textBox70.Border.TopStyle = BorderLineStyle.Solid;
            this.textBox70.Height = ((float)(0.24f));
            this.textBox70.Left = ((float)(3.501f));
            this.textBox70.Name = "textBox70";
            this.textBox70.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox70.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align:" +
                " middle; ddo-char-set: 0";
            this.textBox70.Tag = "IPCurrentMA";
            this.textBox70.Text = "IPCurrentMA";
            this.textBox70.Top = ((float)(12.003f));
            this.textBox70.Width = ((float)(1.167f));

            this.LABEL_HISTORICALFAULTS.Border.LeftStyle = BorderLineStyle.Solid;
            this.LABEL_HISTORICALFAULTS.Border.TopStyle = BorderLineStyle.Solid;
            this.LABEL_HISTORICALFAULTS.Height = ((float)(1.313831f));
            this.LABEL_HISTORICALFAULTS.HyperLink = null;
            this.LABEL_HISTORICALFAULTS.Left = ((float)(0f));
            this.LABEL_HISTORICALFAULTS.Name = "LABEL_HISTORICALFAULTS";
            this.LABEL_HISTORICALFAULTS.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_HISTORICALFAULTS.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: le" +
                "ft; vertical-align: middle";
            this.LABEL_HISTORICALFAULTS.Tag = "RPT_OD_HISTORICAL_FAULTS";
            this.LABEL_HISTORICALFAULTS.Text = "Historical Faults";
            this.LABEL_HISTORICALFAULTS.Top = ((float)(13.68317f));
            this.LABEL_HISTORICALFAULTS.Width = ((float)(1.167f));

            this.LABEL_PADJ.Border.LeftStyle = BorderLineStyle.Solid;
            this.LABEL_PADJ.Border.TopStyle = BorderLineStyle.Solid;
            this.LABEL_PADJ.Height = ((float)(0.2398312f));
            this.LABEL_PADJ.HyperLink = null;
            this.LABEL_PADJ.Left = ((float)(2.356999f));
            this.LABEL_PADJ.Name = "LABEL_PADJ";
            this.LABEL_PADJ.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_PADJ.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: le" +
                "ft; vertical-align: middle";
            this.LABEL_PADJ.Tag = "LABEL_CHECK_RAW_POSITION";
            this.LABEL_PADJ.Text = "Raw Position";
            this.LABEL_PADJ.Top = ((float)(15.369f));
            this.LABEL_PADJ.Width = ((float)(1.167f));

            this.textBox77.Border.LeftStyle = BorderLineStyle.Solid;
            this.textBox77.Border.TopStyle = BorderLineStyle.Solid;
            this.textBox77.Height = ((float)(0.2398312f));
            this.textBox77.Left = ((float)(3.523f));
            this.textBox77.Name = "textBox77";
            this.textBox77.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox77.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
                ": middle; ddo-char-set: 0";
            this.textBox77.Tag = "Raw Position";
            this.textBox77.Text = "Raw Position";
            this.textBox77.Top = ((float)(15.369f));
            this.textBox77.Width = ((float)(1.167f));

            this.LABEL_I.Border.LeftStyle = BorderLineStyle.Solid;
            this.LABEL_I.Border.TopStyle = BorderLineStyle.Solid;
            this.LABEL_I.Height = ((float)(0.2401688f));
            this.LABEL_I.HyperLink = null;
            this.LABEL_I.Left = ((float)(0.02199952f));
            this.LABEL_I.Name = "LABEL_I";
            this.LABEL_I.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_I.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: le" +
                "ft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.LABEL_I.Tag = "LABEL_BIAS";
            this.LABEL_I.Text = "Bias";
            this.LABEL_I.Top = ((float)(15.609f));
            this.LABEL_I.Width = ((float)(1.167f));

            this.LABEL_BETA.Border.LeftStyle = BorderLineStyle.Solid;
            this.LABEL_BETA.Border.TopStyle = BorderLineStyle.Solid;
            this.LABEL_BETA.Height = ((float)(0.24f));
            this.LABEL_BETA.HyperLink = null;
            this.LABEL_BETA.Left = ((float)(0.02099952f));
            this.LABEL_BETA.Name = "LABEL_BETA";
            this.LABEL_BETA.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_BETA.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: le" +
                "ft; vertical-align: middle";
            this.LABEL_BETA.Tag = "LABEL_CHECK_RAW_SIGNAL";
            this.LABEL_BETA.Text = "Raw Signal";
            this.LABEL_BETA.Top = ((float)(15.369f));
            this.LABEL_BETA.Width = ((float)(1.167f));

            this.textBox78.Border.LeftStyle = BorderLineStyle.Solid;
            this.textBox78.Border.TopStyle = BorderLineStyle.Solid;
            this.textBox78.Height = ((float)(0.2401688f));
            this.textBox78.Left = ((float)(1.191f));
            this.textBox78.Name = "textBox78";
            this.textBox78.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox78.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
                ": middle; ddo-char-set: 0";
            this.textBox78.Tag = "";
            this.textBox78.Text = "Bias";
            this.textBox78.Top = ((float)(15.609f));
            this.textBox78.Width = ((float)(1.167f));

            this.textBox79.Border.LeftStyle = BorderLineStyle.Solid;
            this.textBox79.Border.TopStyle = BorderLineStyle.Solid;
            this.textBox79.Height = ((float)(0.24f));
            this.textBox79.Left = ((float)(1.189f));
            this.textBox79.Name = "textBox79";
            this.textBox79.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox79.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
                ": middle; ddo-char-set: 0";
            this.textBox79.Tag = "Raw Signal";
            this.textBox79.Text = "Raw Signal";
            this.textBox79.Top = ((float)(15.369f));
            this.textBox79.Width = ((float)(1.167f));

            this.label48.Border.LeftStyle = BorderLineStyle.Solid;
            this.label48.Border.TopStyle = BorderLineStyle.Solid;
            this.label48.Height = ((float)(0.24f));
            this.label48.HyperLink = null;
            this.label48.Left = ((float)(4.686999f));
            this.label48.Name = "label48";
            this.label48.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label48.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: le" +
                "ft; vertical-align: middle";
            this.label48.Tag = "LABEL_CHECK_IP_CURRENT";
            this.label48.Text = "I/P Current";
            this.label48.Top = ((float)(15.609f));
            this.label48.Width = ((float)(1.167001f));

            this.label49.Border.LeftStyle = BorderLineStyle.Solid;
            this.label49.Border.TopStyle = BorderLineStyle.Solid;
            this.label49.Height = ((float)(0.2398312f));
            this.label49.HyperLink = null;
            this.label49.Left = ((float)(4.686999f));
            this.label49.Name = "label49";
            this.label49.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label49.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: le" +
                "ft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.label49.Tag = "LABEL_CHECK_RAW_PRESSURE";
            this.label49.Text = "Raw Pressure";
            this.label49.Top = ((float)(15.369f));
            this.label49.Width = ((float)(1.167f));

            this.label50.Border.LeftStyle = BorderLineStyle.Solid;
            this.label50.Border.TopStyle = BorderLineStyle.Solid;
            this.label50.Height = ((float)(0.24f));
            this.label50.HyperLink = null;
            this.label50.Left = ((float)(2.352999f));
            this.label50.Name = "label50";
            this.label50.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label50.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: le" +
                "ft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.label50.Tag = "RPT_RD_BOARD_TEMP";
            this.label50.Text = "Board Temp.";
            this.label50.Top = ((float)(15.609f));
            this.label50.Width = ((float)(1.167f));

            this.label51.Border.LeftStyle = BorderLineStyle.Solid;
            this.label51.Border.TopStyle = BorderLineStyle.Solid;
            this.label51.Height = ((float)(0.24f));
            this.label51.HyperLink = null;
            this.label51.Left = ((float)(2.33f));
            this.label51.Name = "label51";
            this.label51.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label51.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: le" +
                "ft; vertical-align: middle";
            this.label51.Tag = "RPT_OD_MIN_TEMP";
            this.label51.Text = "Min Temp.";
            this.label51.Top = ((float)(12.243f));
            this.label51.Width = ((float)(1.167f));

            this.textBox84.Border.LeftStyle = BorderLineStyle.Solid;
            this.textBox84.Border.TopStyle = BorderLineStyle.Solid;
            this.textBox84.Height = ((float)(0.24f));
            this.textBox84.Left = ((float)(3.521999f));
            this.textBox84.Name = "textBox84";
            this.textBox84.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox84.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
                ": middle; ddo-char-set: 0";
            this.textBox84.Tag = "";
            this.textBox84.Text = "Raw Temperature";
            this.textBox84.Top = ((float)(15.609f));
            this.textBox84.Width = ((float)(1.167f));

            this.textBox85.Border.LeftStyle = BorderLineStyle.Solid;
            this.textBox85.Border.TopStyle = BorderLineStyle.Solid;
            this.textBox85.Height = ((float)(0.24f));
            this.textBox85.Left = ((float)(3.499f));
            this.textBox85.Name = "textBox85";
            this.textBox85.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox85.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
                ": middle; ddo-char-set: 0";
            this.textBox85.Tag = "Scaled Lowest Temperature";
            this.textBox85.Text = "Scaled Lowest Temperature";
            this.textBox85.Top = ((float)(12.243f));
            this.textBox85.Width = ((float)(1.167f));

            this.label52.Border.LeftStyle = BorderLineStyle.Solid;
            this.label52.Border.TopStyle = BorderLineStyle.Solid;
            this.label52.Height = ((float)(0.24f));
            this.label52.HyperLink = null;
            this.label52.Left = ((float)(4.666f));
            this.label52.Name = "label52";
            this.label52.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label52.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: le" +
                "ft; vertical-align: middle";
            this.label52.Tag = "RPT_OD_MAX_TEMP";
            this.label52.Text = "Max Temp.";
            this.label52.Top = ((float)(12.243f));
            this.label52.Width = ((float)(1.167f));

            this.label157.Border.LeftStyle = BorderLineStyle.Solid;
            this.label157.Border.TopStyle = BorderLineStyle.Solid;
            this.label157.Height = ((float)(0.24f));
            this.label157.HyperLink = null;
            this.label157.Left = ((float)(0.02099952f));
            this.label157.Name = "label157";
            this.label157.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label157.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: le" +
                "ft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.label157.Tag = "LABEL_CONTDATA_STROKES_COUNTS";
            this.label157.Text = "Strokes (counts)";
            this.label157.Top = ((float)(16.149f));
            this.label157.Width = ((float)(2f));

            this.textBox189.Border.LeftStyle = BorderLineStyle.Solid;
            this.textBox189.Border.TopStyle = BorderLineStyle.Solid;
            this.textBox189.Height = ((float)(0.24f));
            this.textBox189.Left = ((float)(2.020999f));
            this.textBox189.Name = "textBox189";
            this.textBox189.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox189.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
                ": middle; ddo-char-set: 0";
            this.textBox189.Tag = "";
            this.textBox189.Text = "Total Travel";
            this.textBox189.Top = ((float)(16.149f));
            this.textBox189.Width = ((float)(1.497f));

            this.label159.Border.LeftStyle = BorderLineStyle.Solid;
            this.label159.Border.TopStyle = BorderLineStyle.Solid;
            this.label159.Height = ((float)(0.24f));
            this.label159.HyperLink = null;
            this.label159.Left = ((float)(3.517999f));
            this.label159.Name = "label159";
            this.label159.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label159.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: le" +
                "ft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.label159.Tag = "LABEL_CONTDATA_CYCLES_COUNTS";
            this.label159.Text = "Cycles (counts)";
            this.label159.Top = ((float)(16.149f));
            this.label159.Width = ((float)(2.010001f));

            this.textBox192.Border.BottomStyle = BorderLineStyle.Solid;
            this.textBox192.Border.LeftStyle = BorderLineStyle.Solid;
            this.textBox192.Border.TopStyle = BorderLineStyle.Solid;
            this.textBox192.Height = ((float)(0.24f));
            this.textBox192.Left = ((float)(2.020999f));
            this.textBox192.Name = "textBox192";
            this.textBox192.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox192.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
                ": middle; ddo-char-set: 0";
            this.textBox192.Tag = "";
            this.textBox192.Text = "Time Open";
            this.textBox192.Top = ((float)(16.389f));
            this.textBox192.Width = ((float)(1.497f));

            this.label161.Border.BottomStyle = BorderLineStyle.Solid;
            this.label161.Border.LeftStyle = BorderLineStyle.Solid;
            this.label161.Border.TopStyle = BorderLineStyle.Solid;
            this.label161.Height = ((float)(0.24f));
            this.label161.HyperLink = null;
            this.label161.Left = ((float)(0.02599952f));
            this.label161.Name = "label161";
            this.label161.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label161.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: le" +
                "ft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.label161.Tag = "LABEL_CONTDATA_TIME_OPEN_HOURS";
            this.label161.Text = "Time Open (hours)";
            this.label161.Top = ((float)(16.389f));
            this.label161.Width = ((float)(2f));

            this.textBox195.Border.BottomStyle = BorderLineStyle.Solid;
            this.textBox195.Border.LeftStyle = BorderLineStyle.Solid;
            this.textBox195.Border.RightStyle = BorderLineStyle.Solid;
            this.textBox195.Border.TopStyle = BorderLineStyle.Solid;
            this.textBox195.Height = ((float)(0.24f));
            this.textBox195.Left = ((float)(5.527999f));
            this.textBox195.Name = "textBox195";
            this.textBox195.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox195.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
                ": middle; ddo-char-set: 0";
            this.textBox195.Tag = "";
            this.textBox195.Text = "Time Closed";
            this.textBox195.Top = ((float)(16.389f));
            this.textBox195.Width = ((float)(1.497f));

            this.label163.Border.BottomStyle = BorderLineStyle.Solid;
            this.label163.Border.LeftStyle = BorderLineStyle.Solid;
            this.label163.Border.TopStyle = BorderLineStyle.Solid;
            this.label163.Height = ((float)(0.24f));
            this.label163.HyperLink = null;
            this.label163.Left = ((float)(3.517999f));
            this.label163.Name = "label163";
            this.label163.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label163.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: le" +
                "ft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.label163.Tag = "LABEL_CONTDATA_TIME_CLOSED_HOURS";
            this.label163.Text = "Time Closed (hours)";
            this.label163.Top = ((float)(16.389f));
            this.label163.Width = ((float)(2.010001f));

            this.label165.Border.BottomStyle = BorderLineStyle.Solid;
            this.label165.Border.LeftStyle = BorderLineStyle.Solid;
            this.label165.Border.TopStyle = BorderLineStyle.Solid;
            this.label165.Height = ((float)(0.24f));
            this.label165.HyperLink = null;
            this.label165.Left = ((float)(0.02099952f));
            this.label165.Name = "label165";
            this.label165.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label165.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: le" +
                "ft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.label165.Tag = "LABEL_CONTDATA_TIME_NEAR_CLOSED_HOURS";
            this.label165.Text = "Time Near Closed (hours)";
            this.label165.Top = ((float)(16.629f));
            this.label165.Width = ((float)(2f));

            this.LABEL_O.Border.LeftStyle = BorderLineStyle.Solid;
            this.LABEL_O.Border.TopStyle = BorderLineStyle.Solid;
            this.LABEL_O.Height = ((float)(0.24f));
            this.LABEL_O.HyperLink = null;
            this.LABEL_O.Left = ((float)(0f));
            this.LABEL_O.Name = "LABEL_O";
            this.LABEL_O.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_O.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: le" +
                "ft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.LABEL_O.Tag = "RPT_CP_LOWER_STOP";
            this.LABEL_O.Text = "Lower Stop";
            this.LABEL_O.Top = ((float)(10.26317f));
            this.LABEL_O.Width = ((float)(1.167f));

            this.LABEL_BOOST.Border.LeftStyle = BorderLineStyle.Solid;
            this.LABEL_BOOST.Border.TopStyle = BorderLineStyle.Solid;
            this.LABEL_BOOST.Height = ((float)(0.24f));
            this.LABEL_BOOST.HyperLink = null;
            this.LABEL_BOOST.Left = ((float)(2.333f));
            this.LABEL_BOOST.Name = "LABEL_BOOST";
            this.LABEL_BOOST.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_BOOST.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: le" +
                "ft; vertical-align: middle";
            this.LABEL_BOOST.Tag = "RPT_CP_UPPER_STOP";
            this.LABEL_BOOST.Text = "Upper Stop";
            this.LABEL_BOOST.Top = ((float)(10.261f));
            this.LABEL_BOOST.Width = ((float)(1.167f));

            this.textBox80.Border.LeftStyle = BorderLineStyle.Solid;
            this.textBox80.Border.TopStyle = BorderLineStyle.Solid;
            this.textBox80.Height = ((float)(0.24f));
            this.textBox80.Left = ((float)(1.169f));
            this.textBox80.Name = "textBox80";
            this.textBox80.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox80.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
                ": middle; ddo-char-set: 0";
            this.textBox80.Tag = "Lower Position Stop";
            this.textBox80.Text = "Lower Position Stop";
            this.textBox80.Top = ((float)(10.26f));
            this.textBox80.Width = ((float)(1.167f));

            this.textBox81.Border.LeftStyle = BorderLineStyle.Solid;
            this.textBox81.Border.TopStyle = BorderLineStyle.Solid;
            this.textBox81.Height = ((float)(0.24f));
            this.textBox81.Left = ((float)(3.501f));
            this.textBox81.Name = "textBox81";
            this.textBox81.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox81.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
                ": middle; ddo-char-set: 0";
            this.textBox81.Tag = "Upper Position Stop";
            this.textBox81.Text = "Upper Position Stop";
            this.textBox81.Top = ((float)(10.261f));
            this.textBox81.Width = ((float)(1.167f));

            this.label43.Border.LeftStyle = BorderLineStyle.Solid;
            this.label43.Border.TopStyle = BorderLineStyle.Solid;
            this.label43.Height = ((float)(0.24f));
            this.label43.HyperLink = null;
            this.label43.Left = ((float)(4.663f));
            this.label43.Name = "label43";
            this.label43.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label43.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: le" +
                "ft; vertical-align: middle";
            this.label43.Tag = "";
            this.label43.Text = "";
            this.label43.Top = ((float)(10.26f));
            this.label43.Width = ((float)(1.261f));

            this.LABEL_DOSW2STATE.Border.LeftStyle = BorderLineStyle.Solid;
            this.LABEL_DOSW2STATE.Border.TopStyle = BorderLineStyle.Solid;
            this.LABEL_DOSW2STATE.Height = ((float)(0.24f));
            this.LABEL_DOSW2STATE.HyperLink = null;
            this.LABEL_DOSW2STATE.Left = ((float)(2.334f));
            this.LABEL_DOSW2STATE.Name = "LABEL_DOSW2STATE";
            this.LABEL_DOSW2STATE.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_DOSW2STATE.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: le" +
                "ft; vertical-align: middle";
            this.LABEL_DOSW2STATE.Tag = "RPT_OD_DO_SW2_STATE";
            this.LABEL_DOSW2STATE.Text = "DO SW 2# State";
            this.LABEL_DOSW2STATE.Top = ((float)(12.96317f));
            this.LABEL_DOSW2STATE.Width = ((float)(1.167f));

            this.label44.Border.LeftStyle = BorderLineStyle.Solid;
            this.label44.Border.TopStyle = BorderLineStyle.Solid;
            this.label44.Height = ((float)(0.24f));
            this.label44.HyperLink = null;
            this.label44.Left = ((float)(0f));
            this.label44.Name = "label44";
            this.label44.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label44.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: le" +
                "ft; vertical-align: middle";
            this.label44.Tag = "RPT_OD_DEVICE_MODE";
            this.label44.Text = "Device Mode";
            this.label44.Top = ((float)(12.24317f));
            this.label44.Width = ((float)(1.167f));

            this.textBox73.Border.LeftStyle = BorderLineStyle.Solid;
            this.textBox73.Border.TopStyle = BorderLineStyle.Solid;
            this.textBox73.Height = ((float)(0.24f));
            this.textBox73.Left = ((float)(3.496f));
            this.textBox73.Name = "textBox73";
            this.textBox73.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox73.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
                ": middle; ddo-char-set: 0";
            this.textBox73.Tag = "Switch2";
            this.textBox73.Text = "Switch2";
            this.textBox73.Top = ((float)(12.96317f));
            this.textBox73.Width = ((float)(1.167f));

            this.LABEL_DOSW1STATE.Border.LeftStyle = BorderLineStyle.Solid;
            this.LABEL_DOSW1STATE.Border.TopStyle = BorderLineStyle.Solid;
            this.LABEL_DOSW1STATE.Height = ((float)(0.24f));
            this.LABEL_DOSW1STATE.HyperLink = null;
            this.LABEL_DOSW1STATE.Left = ((float)(0f));
            this.LABEL_DOSW1STATE.Name = "LABEL_DOSW1STATE";
            this.LABEL_DOSW1STATE.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_DOSW1STATE.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: le" +
                "ft; vertical-align: middle";
            this.LABEL_DOSW1STATE.Tag = "RPT_OD_DO_SW1_STATE";
            this.LABEL_DOSW1STATE.Text = "DO SW 1# State\r\n";
            this.LABEL_DOSW1STATE.Top = ((float)(12.96317f));
            this.LABEL_DOSW1STATE.Width = ((float)(1.167f));

            this.textBox74.Border.LeftStyle = BorderLineStyle.Solid;
            this.textBox74.Border.TopStyle = BorderLineStyle.Solid;
            this.textBox74.Height = ((float)(0.24f));
            this.textBox74.Left = ((float)(1.167f));
            this.textBox74.Name = "textBox74";
            this.textBox74.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox74.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
                ": middle; ddo-char-set: 0";
            this.textBox74.Tag = "Device Mode";
            this.textBox74.Text = "Device Mode";
            this.textBox74.Top = ((float)(12.24317f));
            this.textBox74.Width = ((float)(1.167f));

            this.textBox75.Border.LeftStyle = BorderLineStyle.Solid;
            this.textBox75.Border.TopStyle = BorderLineStyle.Solid;
            this.textBox75.Height = ((float)(0.24f));
            this.textBox75.Left = ((float)(1.167f));
            this.textBox75.Name = "textBox75";
            this.textBox75.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox75.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
                ": middle; ddo-char-set: 0";
            this.textBox75.Tag = "";
            this.textBox75.Text = "Switch1";
            this.textBox75.Top = ((float)(12.96317f));
            this.textBox75.Width = ((float)(1.167f));

            this.label45.Border.LeftStyle = BorderLineStyle.Solid;
            this.label45.Border.TopStyle = BorderLineStyle.Solid;
            this.label45.Height = ((float)(0.24f));
            this.label45.HyperLink = null;
            this.label45.Left = ((float)(4.663f));
            this.label45.Name = "label45";
            this.label45.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label45.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: le" +
                "ft; vertical-align: middle";
            this.label45.Tag = "RPT_OD_DI_SW_STATE";
            this.label45.Text = "DI SW State";
            this.label45.Top = ((float)(12.963f));
            this.label45.Width = ((float)(1.167f));



            this.picture2.Height = ((float)(0.1879997f));
            this.picture2.HyperLink = null;
            this.picture2.ImageData = null;
            this.picture2.Left = ((float)(0.005f));
            this.picture2.Name = "picture2";
            this.picture2.Top = ((float)(17.812f));
            this.picture2.Width = ((float)(6.999f));

            this.label6.Border.LeftStyle = BorderLineStyle.Solid;
            this.label6.Border.TopStyle = BorderLineStyle.Solid;
            this.label6.Height = ((float)(0.24f));
            this.label6.HyperLink = null;
            this.label6.Left = ((float)(0f));
            this.label6.Name = "label6";
            this.label6.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label6.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: le" +
                "ft; vertical-align: middle; ddo-char-set: 1";
            this.label6.Tag = "LABEL_IOCONFIG_POSI_SEMSPR";
            this.label6.Text = "Position Sensor";
            this.label6.Top = ((float)(3.89f));
            this.label6.Width = ((float)(1.3f));

            this.textBox30.Border.LeftStyle = BorderLineStyle.Solid;
            this.textBox30.Border.RightStyle = BorderLineStyle.Solid;
            this.textBox30.Border.TopStyle = BorderLineStyle.Solid;
            this.textBox30.Height = ((float)(0.24f));
            this.textBox30.Left = ((float)(5.945f));
            this.textBox30.Name = "textBox30";
            this.textBox30.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox30.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-align" +
                ": left; vertical-align: middle; ddo-char-set: 1";
            this.textBox30.Tag = "";
            this.textBox30.Text = "Input Switch Flag";
            this.textBox30.Top = ((float)(3.635f));
            this.textBox30.Width = ((float)(1.052f));

            this.textBox18.Border.BottomStyle = BorderLineStyle.Solid;
            this.textBox18.Border.LeftStyle = BorderLineStyle.Solid;
            this.textBox18.Border.RightStyle = BorderLineStyle.Solid;
            this.textBox18.Border.TopStyle = BorderLineStyle.Solid;
            this.textBox18.Height = ((float)(2.439f));
            this.textBox18.Left = ((float)(1.301f));
            this.textBox18.Name = "textBox18";
            this.textBox18.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox18.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-align" +
                ": left; vertical-align: top; ddo-char-set: 1";
            this.textBox18.Tag = "";
            this.textBox18.Text = "Fault Code Mask In Status";
            this.textBox18.Top = ((float)(5.564f));
            this.textBox18.Width = ((float)(5.702f));

            this.LABEL_GENERALINFORMATION.Border.LeftStyle = BorderLineStyle.Solid;
            this.LABEL_GENERALINFORMATION.Border.RightStyle = BorderLineStyle.Solid;
            this.LABEL_GENERALINFORMATION.Border.TopStyle = BorderLineStyle.Solid;
            this.LABEL_GENERALINFORMATION.Height = ((float)(0.3f));
            this.LABEL_GENERALINFORMATION.HyperLink = null;
            this.LABEL_GENERALINFORMATION.Left = ((float)(-2.220446E-16f));
            this.LABEL_GENERALINFORMATION.Name = "LABEL_GENERALINFORMATION";
            this.LABEL_GENERALINFORMATION.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 3, 2, 0);
            this.LABEL_GENERALINFORMATION.Style = "background-color: SteelBlue; color: White; font-family: Times New Roman; font-siz" +
                "e: 12pt; font-weight: bold; text-align: center; ddo-char-set: 0";
            this.LABEL_GENERALINFORMATION.Tag = "RPT_GI_GENERAL_INFORMATION";
            this.LABEL_GENERALINFORMATION.Text = "General Information";
            this.LABEL_GENERALINFORMATION.Top = ((float)(0f));
            this.LABEL_GENERALINFORMATION.Width = ((float)(7f));

            this.TEXTBOX_DEVICEID.Border.LeftStyle = BorderLineStyle.Solid;
            this.TEXTBOX_DEVICEID.Border.RightStyle = BorderLineStyle.Solid;
            this.TEXTBOX_DEVICEID.Border.TopStyle = BorderLineStyle.Solid;
            this.TEXTBOX_DEVICEID.Height = ((float)(0.24f));
            this.TEXTBOX_DEVICEID.Left = ((float)(6.197001f));
            this.TEXTBOX_DEVICEID.Name = "TEXTBOX_DEVICEID";
            this.TEXTBOX_DEVICEID.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.TEXTBOX_DEVICEID.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
                ": middle; ddo-char-set: 0";
            this.TEXTBOX_DEVICEID.Tag = "DeviceID";
            this.TEXTBOX_DEVICEID.Text = "DeviceID";
            this.TEXTBOX_DEVICEID.Top = ((float)(0.302f));
            this.TEXTBOX_DEVICEID.Width = ((float)(0.7999992f));

            this.TEXTBOX_DTMVERSION.Border.LeftStyle = BorderLineStyle.Solid;
            this.TEXTBOX_DTMVERSION.Border.RightStyle = BorderLineStyle.Solid;
            this.TEXTBOX_DTMVERSION.Border.TopStyle = BorderLineStyle.Solid;
            this.TEXTBOX_DTMVERSION.Height = ((float)(0.24f));
            this.TEXTBOX_DTMVERSION.Left = ((float)(4.663f));
            this.TEXTBOX_DTMVERSION.Name = "TEXTBOX_DTMVERSION";
            this.TEXTBOX_DTMVERSION.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.TEXTBOX_DTMVERSION.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
                ": middle; ddo-char-set: 0";
            this.TEXTBOX_DTMVERSION.Tag = "";
            this.TEXTBOX_DTMVERSION.Text = "DTM Version";
            this.TEXTBOX_DTMVERSION.Top = ((float)(1.022f));
            this.TEXTBOX_DTMVERSION.Width = ((float)(2.334f));

            this.TEXTBOX_MESSAGE.Border.LeftStyle = BorderLineStyle.Solid;
            this.TEXTBOX_MESSAGE.Border.RightStyle = BorderLineStyle.Solid;
            this.TEXTBOX_MESSAGE.Border.TopStyle = BorderLineStyle.Solid;
            this.TEXTBOX_MESSAGE.Height = ((float)(0.24f));
            this.TEXTBOX_MESSAGE.Left = ((float)(1.166f));
            this.TEXTBOX_MESSAGE.Name = "TEXTBOX_MESSAGE";
            this.TEXTBOX_MESSAGE.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.TEXTBOX_MESSAGE.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
                ": middle; ddo-char-set: 0";
            this.TEXTBOX_MESSAGE.Tag = "Message";
            this.TEXTBOX_MESSAGE.Text = "Message";
            this.TEXTBOX_MESSAGE.Top = ((float)(1.498f));
            this.TEXTBOX_MESSAGE.Width = ((float)(5.833001f));

            this.TEXTBOX_ARTREV.Border.LeftStyle = BorderLineStyle.Solid;
            this.TEXTBOX_ARTREV.Border.RightStyle = BorderLineStyle.Solid;
            this.TEXTBOX_ARTREV.Border.TopStyle = BorderLineStyle.Solid;
            this.TEXTBOX_ARTREV.Height = ((float)(0.24f));
            this.TEXTBOX_ARTREV.Left = ((float)(5.83f));
            this.TEXTBOX_ARTREV.Name = "TEXTBOX_ARTREV";
            this.TEXTBOX_ARTREV.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.TEXTBOX_ARTREV.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
                ": middle; ddo-char-set: 0";
            this.TEXTBOX_ARTREV.Tag = "";
            this.TEXTBOX_ARTREV.Text = "Firmware";
            this.TEXTBOX_ARTREV.Top = ((float)(1.256f));
            this.TEXTBOX_ARTREV.Width = ((float)(1.167f));

            this.TEXTBOX_MFGDATE.Border.LeftStyle = BorderLineStyle.Solid;
            this.TEXTBOX_MFGDATE.Border.RightStyle = BorderLineStyle.Solid;
            this.TEXTBOX_MFGDATE.Border.TopStyle = BorderLineStyle.Solid;
            this.TEXTBOX_MFGDATE.Height = ((float)(0.24f));
            this.TEXTBOX_MFGDATE.Left = ((float)(5.83f));
            this.TEXTBOX_MFGDATE.Name = "TEXTBOX_MFGDATE";
            this.TEXTBOX_MFGDATE.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.TEXTBOX_MFGDATE.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
                ": middle; ddo-char-set: 0";
            this.TEXTBOX_MFGDATE.Tag = "";
            this.TEXTBOX_MFGDATE.Text = "Date";
            this.TEXTBOX_MFGDATE.Top = ((float)(0.78f));
            this.TEXTBOX_MFGDATE.Width = ((float)(1.167f));

            this.TEXTBOX_POLLINGADDR.Border.LeftStyle = BorderLineStyle.Solid;
            this.TEXTBOX_POLLINGADDR.Border.RightStyle = BorderLineStyle.Solid;
            this.TEXTBOX_POLLINGADDR.Border.TopStyle = BorderLineStyle.Solid;
            this.TEXTBOX_POLLINGADDR.Height = ((float)(0.24f));
            this.TEXTBOX_POLLINGADDR.Left = ((float)(4.67f));
            this.TEXTBOX_POLLINGADDR.Name = "TEXTBOX_POLLINGADDR";
            this.TEXTBOX_POLLINGADDR.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.TEXTBOX_POLLINGADDR.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
                ": middle; ddo-char-set: 0";
            this.TEXTBOX_POLLINGADDR.Tag = "ModelID";
            this.TEXTBOX_POLLINGADDR.Text = "Model code";
            this.TEXTBOX_POLLINGADDR.Top = ((float)(0.5420001f));
            this.TEXTBOX_POLLINGADDR.Width = ((float)(2.333f));

            this.LABEL_CONFIGURATIONINFORMATION.Border.LeftStyle = BorderLineStyle.Solid;
            this.LABEL_CONFIGURATIONINFORMATION.Border.RightStyle = BorderLineStyle.Solid;
            this.LABEL_CONFIGURATIONINFORMATION.Border.TopStyle = BorderLineStyle.Solid;
            this.LABEL_CONFIGURATIONINFORMATION.Height = ((float)(0.3f));
            this.LABEL_CONFIGURATIONINFORMATION.HyperLink = null;
            this.LABEL_CONFIGURATIONINFORMATION.Left = ((float)(-3.552714E-15f));
        }
	}
}
