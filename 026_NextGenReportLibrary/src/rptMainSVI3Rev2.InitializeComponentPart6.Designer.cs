#pragma warning disable 1591

namespace NextGenReportLibrary
{
    /// <summary>
    /// Summary description for rptMainSVI3Rev2.
    /// </summary>
    partial class rptMainSVI3Rev2
    {
        private void InitializeComponentPart6()
        {

            // 
            // label163
            // 
            this.label163.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label163.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.label163.Tag = "LABEL_CONTDATA_TIME_CLOSED_HOURS";
            this.label163.Text = "Time Closed (hours)";
            this.label163.Top = 16.41F;
            this.label163.Width = 2.010001F;

            // 
            // label165
            // 
            this.label165.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label165.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label165.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label165.Height = 0.24F;
            this.label165.HyperLink = null;
            this.label165.Left = 9.313226E-10F;
            this.label165.Name = "label165";
            this.label165.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label165.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.label165.Tag = "LABEL_CONTDATA_TIME_NEAR_CLOSED_HOURS";
            this.label165.Text = "Time Near Closed (hours)";
            this.label165.Top = 16.65F;
            this.label165.Width = 2F;

            // 
            // textBox186
            // 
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
            this.textBox186.Top = 16.17F;
            this.textBox186.Width = 1.49F;

            // 
            // textBox198
            // 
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
            this.textBox198.Top = 16.65F;
            this.textBox198.Width = 1.497F;

            // 
            // label28
            // 
            this.label28.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label28.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label28.Height = 0.24F;
            this.label28.HyperLink = null;
            this.label28.Left = 4.669F;
            this.label28.Name = "label28";
            this.label28.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label28.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 0";
            this.label28.Tag = "LABEL_OFFSET_USER";
            this.label28.Text = "Offset User";
            this.label28.Top = 10.26F;
            this.label28.Width = 1.261F;

            // 
            // label43
            // 
            this.label43.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label43.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label43.Height = 0.24F;
            this.label43.HyperLink = null;
            this.label43.Left = 4.669F;
            this.label43.Name = "label43";
            this.label43.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label43.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 0";
            this.label43.Tag = "LABEL_BOOST_USER";
            this.label43.Text = "Boost User";
            this.label43.Top = 10.02F;
            this.label43.Width = 1.261F;

            // 
            // textBox37
            // 
            this.textBox37.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox37.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox37.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox37.Height = 0.24F;
            this.textBox37.Left = 5.93F;
            this.textBox37.Name = "textBox37";
            this.textBox37.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox37.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            this.textBox37.Tag = "PIDData OFFSET_USER";
            this.textBox37.Text = "PIDData OFFSET_USER";
            this.textBox37.Top = 10.26F;
            this.textBox37.Width = 1.073F;

            // 
            // textBox45
            // 
            this.textBox45.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox45.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox45.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox45.Height = 0.24F;
            this.textBox45.Left = 5.93F;
            this.textBox45.Name = "textBox45";
            this.textBox45.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox45.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            this.textBox45.Tag = "PIDData BOOST_USER";
            this.textBox45.Text = "PIDData BOOST_USER";
            this.textBox45.Top = 10.02F;
            this.textBox45.Width = 1.073F;

            // 
            // textBox34
            // 
            this.textBox34.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox34.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox34.Height = 0.24F;
            this.textBox34.Left = 1.787F;
            this.textBox34.Name = "textBox34";
            this.textBox34.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox34.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical" +
    "-align: middle; ddo-char-set: 0";
            this.textBox34.Tag = "";
            this.textBox34.Text = "Custom Data_Y20";
            this.textBox34.Top = 11.50383F;
            this.textBox34.Width = 0.58F;

            // 
            // textBox35
            // 
            this.textBox35.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox35.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox35.Height = 0.24F;
            this.textBox35.Left = 2.372F;
            this.textBox35.Name = "textBox35";
            this.textBox35.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox35.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical" +
    "-align: middle; ddo-char-set: 0";
            this.textBox35.Tag = "";
            this.textBox35.Text = "Custom Data_Y30";
            this.textBox35.Top = 11.50383F;
            this.textBox35.Width = 0.58F;

            // 
            // textBox38
            // 
            this.textBox38.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox38.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox38.Height = 0.24F;
            this.textBox38.Left = 1.212F;
            this.textBox38.Name = "textBox38";
            this.textBox38.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox38.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical" +
    "-align: middle; ddo-char-set: 0";
            this.textBox38.Tag = "";
            this.textBox38.Text = "Custom Data_Y10";
            this.textBox38.Top = 11.50383F;
            this.textBox38.Width = 0.58F;

            // 
            // textBox39
            // 
            this.textBox39.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox39.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox39.Height = 0.24F;
            this.textBox39.Left = 3.532F;
            this.textBox39.Name = "textBox39";
            this.textBox39.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox39.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical" +
    "-align: middle; ddo-char-set: 0";
            this.textBox39.Tag = "";
            this.textBox39.Text = "Custom Data_Y50";
            this.textBox39.Top = 11.50383F;
            this.textBox39.Width = 0.58F;

            // 
            // textBox40
            // 
            this.textBox40.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox40.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox40.Height = 0.24F;
            this.textBox40.Left = 4.112F;
            this.textBox40.Name = "textBox40";
            this.textBox40.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox40.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical" +
    "-align: middle; ddo-char-set: 0";
            this.textBox40.Tag = "";
            this.textBox40.Text = "Custom Data_Y60";
            this.textBox40.Top = 11.50383F;
            this.textBox40.Width = 0.58F;

            // 
            // textBox41
            // 
            this.textBox41.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox41.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox41.Height = 0.24F;
            this.textBox41.Left = 2.952F;
            this.textBox41.Name = "textBox41";
            this.textBox41.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox41.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical" +
    "-align: middle; ddo-char-set: 0";
            this.textBox41.Tag = "";
            this.textBox41.Text = "Custom Data_Y40";
            this.textBox41.Top = 11.50383F;
            this.textBox41.Width = 0.58F;

            // 
            // textBox42
            // 
            this.textBox42.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox42.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox42.Height = 0.24F;
            this.textBox42.Left = 5.282F;
            this.textBox42.Name = "textBox42";
            this.textBox42.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox42.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical" +
    "-align: middle; ddo-char-set: 0";
            this.textBox42.Tag = "";
            this.textBox42.Text = "Custom Data_Y80";
            this.textBox42.Top = 11.50383F;
            this.textBox42.Width = 0.58F;

            // 
            // textBox43
            // 
            this.textBox43.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox43.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox43.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox43.Height = 0.24F;
            this.textBox43.Left = 5.862F;
            this.textBox43.Name = "textBox43";
            this.textBox43.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox43.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical" +
    "-align: middle; ddo-char-set: 0";
            this.textBox43.Tag = "";
            this.textBox43.Text = "Custom Data_Y90";
            this.textBox43.Top = 11.50401F;
            this.textBox43.Width = 0.58F;

            // 
            // textBox44
            // 
            this.textBox44.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox44.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox44.Height = 0.24F;
            this.textBox44.Left = 4.694F;
            this.textBox44.Name = "textBox44";
            this.textBox44.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox44.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical" +
    "-align: middle; ddo-char-set: 0";
            this.textBox44.Tag = "";
            this.textBox44.Text = "Custom Data_Y70";
            this.textBox44.Top = 11.50383F;
            this.textBox44.Width = 0.58F;

            // 
            // textBox57
            // 
            this.textBox57.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox57.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox57.Height = 0.24F;
            this.textBox57.Left = 1.787F;
            this.textBox57.Name = "textBox57";
            this.textBox57.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox57.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical" +
    "-align: middle; ddo-char-set: 0";
            this.textBox57.Tag = "";
            this.textBox57.Text = "Custom Data_x20";
            this.textBox57.Top = 11.26383F;
            this.textBox57.Width = 0.58F;

            // 
            // textBox71
            // 
            this.textBox71.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox71.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox71.Height = 0.24F;
            this.textBox71.Left = 2.372F;
            this.textBox71.Name = "textBox71";
            this.textBox71.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox71.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical" +
    "-align: middle; ddo-char-set: 0";
            this.textBox71.Tag = "";
            this.textBox71.Text = "Custom Data_x30";
            this.textBox71.Top = 11.26383F;
            this.textBox71.Width = 0.58F;

            // 
            // textBox76
            // 
            this.textBox76.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox76.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox76.Height = 0.24F;
            this.textBox76.Left = 1.212F;
            this.textBox76.Name = "textBox76";
            this.textBox76.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox76.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical" +
    "-align: middle; ddo-char-set: 0";
            this.textBox76.Tag = "";
            this.textBox76.Text = "Custom Data_X10";
            this.textBox76.Top = 11.26383F;
            this.textBox76.Width = 0.58F;

            // 
            // textBox87
            // 
            this.textBox87.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox87.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox87.Height = 0.24F;
            this.textBox87.Left = 3.532F;
            this.textBox87.Name = "textBox87";
            this.textBox87.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox87.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical" +
    "-align: middle; ddo-char-set: 0";
            this.textBox87.Tag = "";
            this.textBox87.Text = "Custom Data_X50";
            this.textBox87.Top = 11.26383F;
            this.textBox87.Width = 0.58F;

            // 
            // textBox88
            // 
            this.textBox88.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox88.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox88.Height = 0.24F;
            this.textBox88.Left = 4.112F;
            this.textBox88.Name = "textBox88";
            this.textBox88.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox88.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical" +
    "-align: middle; ddo-char-set: 0";
            this.textBox88.Tag = "";
            this.textBox88.Text = "Custom Data_X60";
            this.textBox88.Top = 11.26383F;
            this.textBox88.Width = 0.58F;

            // 
            // textBox89
            // 
            this.textBox89.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox89.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox89.Height = 0.24F;
            this.textBox89.Left = 2.952F;
            this.textBox89.Name = "textBox89";
            this.textBox89.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox89.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical" +
    "-align: middle; ddo-char-set: 0";
            this.textBox89.Tag = "";
            this.textBox89.Text = "Custom Data_X40";
            this.textBox89.Top = 11.26383F;
            this.textBox89.Width = 0.58F;

            // 
            // textBox90
            // 
            this.textBox90.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox90.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox90.Height = 0.24F;
            this.textBox90.Left = 5.282F;
            this.textBox90.Name = "textBox90";
            this.textBox90.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox90.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical" +
    "-align: middle; ddo-char-set: 0";
            this.textBox90.Tag = "";
            this.textBox90.Text = "Custom Data_X80";
            this.textBox90.Top = 11.26383F;
            this.textBox90.Width = 0.58F;

            // 
            // textBox91
            // 
            this.textBox91.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox91.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox91.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox91.Height = 0.24F;
            this.textBox91.Left = 5.862F;
            this.textBox91.Name = "textBox91";
            this.textBox91.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox91.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical" +
    "-align: middle; ddo-char-set: 0";
            this.textBox91.Tag = "";
            this.textBox91.Text = "Custom Data_X90";
            this.textBox91.Top = 11.264F;
            this.textBox91.Width = 0.58F;

            // 
            // textBox92
            // 
            this.textBox92.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox92.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox92.Height = 0.24F;
            this.textBox92.Left = 4.694F;
            this.textBox92.Name = "textBox92";
            this.textBox92.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox92.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical" +
    "-align: middle; ddo-char-set: 0";
            this.textBox92.Tag = "";
            this.textBox92.Text = "Custom Data_X70";
            this.textBox92.Top = 11.26383F;
            this.textBox92.Width = 0.58F;

            // 
            // textBox93
            // 
            this.textBox93.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox93.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox93.Height = 0.24F;
            this.textBox93.Left = 0.6200001F;
            this.textBox93.Name = "textBox93";
            this.textBox93.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox93.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical" +
    "-align: middle; ddo-char-set: 0";
            this.textBox93.Tag = "";
            this.textBox93.Text = "Custom Data_X0";
            this.textBox93.Top = 11.26383F;
            this.textBox93.Width = 0.585F;

            // 
            // textBox94
            // 
            this.textBox94.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox94.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox94.Height = 0.24F;
            this.textBox94.Left = 0.6200001F;
            this.textBox94.Name = "textBox94";
            this.textBox94.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox94.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical" +
    "-align: middle; ddo-char-set: 0";
            this.textBox94.Tag = "";
            this.textBox94.Text = "Custom Data_Y0";
            this.textBox94.Top = 11.50383F;
            this.textBox94.Width = 0.58F;

            // 
            // textBox95
            // 
            this.textBox95.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox95.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox95.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox95.Height = 0.24F;
            this.textBox95.Left = 6.442F;
            this.textBox95.Name = "textBox95";
            this.textBox95.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox95.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical" +
    "-align: middle; ddo-char-set: 0";
            this.textBox95.Tag = "";
            this.textBox95.Text = "Custom Data_X100";
            this.textBox95.Top = 11.26383F;
            this.textBox95.Width = 0.5549998F;

            // 
            // textBox96
            // 
            this.textBox96.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox96.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox96.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox96.Height = 0.24F;
            this.textBox96.Left = 6.442F;
            this.textBox96.Name = "textBox96";
            this.textBox96.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox96.Style = "font-family: Microsoft Sans Serif; font-size: 8.25pt; text-align: center; vertical" +
    "-align: middle; ddo-char-set: 0";
            this.textBox96.Tag = "";
            this.textBox96.Text = "Custom Data_Y100";
            this.textBox96.Top = 11.50383F;
            this.textBox96.Width = 0.5550004F;

            // 
            // label13
            // 
            this.label13.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label13.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label13.Height = 0.24F;
            this.label13.HyperLink = null;
            this.label13.Left = 2.323F;
            this.label13.Name = "label13";
            this.label13.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label13.Style = "font-family: Times New Roman; font-size: 6.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.label13.Tag = "LABEL_FULL_OPENABOVE";
            this.label13.Text = "Full Open Above";
            this.label13.Top = 10.743F;
            this.label13.Width = 1.18F;

            // 
            // textBox97
            // 
            this.textBox97.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox97.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox97.Height = 0.24F;
            this.textBox97.Left = 3.503F;
            this.textBox97.Name = "textBox97";
            this.textBox97.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox97.Style = "font-family: Times New Roman; font-size: 6.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            this.textBox97.Tag = "";
            this.textBox97.Text = "FullOpenAbove";
            this.textBox97.Top = 10.743F;
            this.textBox97.Width = 1.166F;

            // 
            // label14
            // 
            this.label14.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label14.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label14.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label14.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label14.Height = 0.24F;
            this.label14.HyperLink = null;
            this.label14.Left = 2.004F;
            this.label14.Name = "label14";
            this.label14.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label14.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 1";
            this.label14.Tag = "LABEL_FAIL_STATE1";
            this.label14.Text = "AO Fail State";
            this.label14.Top = 6.187F;
            this.label14.Width = 1.002F;

            // 
            // textBox98
            // 
            this.textBox98.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox98.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox98.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox98.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox98.Height = 0.24F;
            this.textBox98.Left = 3.006F;
            this.textBox98.Name = "textBox98";
            this.textBox98.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox98.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-align" +
    ": left; vertical-align: middle; ddo-char-set: 1";
            this.textBox98.Tag = " ";
            this.textBox98.Text = "Fail State";
            this.textBox98.Top = 6.187F;
            this.textBox98.Width = 1.998F;

            // 
            // label15
            // 
            this.label15.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label15.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label15.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label15.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label15.Height = 0.24F;
            this.label15.HyperLink = null;
            this.label15.Left = 0F;
            this.label15.Name = "label15";
            this.label15.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label15.Style = "font-family: Times New Roman; font-size: 8.25pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 0";
            this.label15.Tag = "LABEL_FAIL_CONFIG_OPTION1";
            this.label15.Text = "AO Config Option";
            this.label15.Top = 6.187F;
            this.label15.Width = 1.428F;

            // 
            // textBox99
            // 
            this.textBox99.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox99.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox99.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox99.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox99.Height = 0.24F;
            this.textBox99.Left = 1.428F;
            this.textBox99.Name = "textBox99";
            this.textBox99.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox99.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-align" +
    ": left; vertical-align: middle; ddo-char-set: 1";
            this.textBox99.Tag = " ";
            this.textBox99.Text = "NE43 Enable";
            this.textBox99.Top = 6.187F;
            this.textBox99.Width = 0.5719999F;

            // 
            // textBox100
            // 
            this.textBox100.Border.BottomStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox100.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox100.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox100.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox100.Height = 0.24F;
            this.textBox100.Left = 5.004F;
            this.textBox100.Name = "textBox100";
            this.textBox100.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox100.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-align" +
    ": left; vertical-align: middle; ddo-char-set: 1";
            this.textBox100.Tag = " ";
            this.textBox100.Text = null;
            this.textBox100.Top = 6.187F;
            this.textBox100.Width = 1.993F;

            // 
            // textBox101
            // 
            this.textBox101.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox101.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox101.Height = 0.24F;
            this.textBox101.Left = 1.179F;
            this.textBox101.Name = "textBox101";
            this.textBox101.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox101.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            this.textBox101.Tag = "";
            this.textBox101.Text = "Position Rate Limit Enable";
            this.textBox101.Top = 10.5F;
            this.textBox101.Width = 1.15F;

            // 
            // label16
            // 
            this.label16.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label16.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label16.Height = 0.2401688F;
            this.label16.HyperLink = null;
            this.label16.Left = 0.01600015F;
            this.label16.Name = "label16";
            this.label16.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label16.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.label16.Tag = "LABEL_SUPPLY_PRESSURE";
            this.label16.Text = "Supply Pressure";
            this.label16.Top = 15.63F;
            this.label16.Width = 1.167F;

            // 
            // textBox102
            // 
            this.textBox102.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox102.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox102.Height = 0.2401688F;
            this.textBox102.Left = 1.183F;
            this.textBox102.Name = "textBox102";
            this.textBox102.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox102.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            this.textBox102.Tag = "eadc_sc_PressureSupply";
            this.textBox102.Text = "eadc_sc_PressureSupply";
            this.textBox102.Top = 15.63F;
            this.textBox102.Width = 1.167F;

            // 
            // label17
            // 
            this.label17.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label17.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label17.Height = 0.24F;
            this.label17.HyperLink = null;
            this.label17.Left = 2.347F;
            this.label17.Name = "label17";
            this.label17.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label17.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.label17.Tag = "LABEL_IOCONFIG_PRESS_PILOT_PRESS";
            this.label17.Text = "Pilot Pressure";
            this.label17.Top = 15.63F;
            this.label17.Width = 1.167F;

            // 
            // textBox103
            // 
            this.textBox103.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox103.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox103.Height = 0.24F;
            this.textBox103.Left = 3.512F;
            this.textBox103.Name = "textBox103";
            this.textBox103.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox103.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            this.textBox103.Tag = "eadc_sc_PressurePilot";
            this.textBox103.Text = "eadc_sc_PressurePilot";
            this.textBox103.Top = 15.63F;
            this.textBox103.Width = 1.167F;

            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 4.67F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 15.63F;
            this.line1.Width = 2.327F;
            this.line1.X1 = 4.67F;
            this.line1.X2 = 6.997F;
            this.line1.Y1 = 15.63F;
            this.line1.Y2 = 15.63F;

            // 
            // line2
            // 
            this.line2.Height = 0.2430601F;
            this.line2.Left = 4.677F;
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.Top = 15.63F;
            this.line2.Width = 0F;
            this.line2.X1 = 4.677F;
            this.line2.X2 = 4.677F;
            this.line2.Y1 = 15.63F;
            this.line2.Y2 = 15.87306F;

            // 
            // label18
            // 
            this.label18.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label18.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label18.Height = 0.24F;
            this.label18.HyperLink = null;
            this.label18.Left = 4.803F;
            this.label18.Name = "label18";
            this.label18.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label18.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 1";
            this.label18.Tag = "LABEL_WRITEPROTECTED";
            this.label18.Text = "Write Protect";
            this.label18.Top = 4.498F;
            this.label18.Width = 1.143F;

            // 
            // textBox104
            // 
            this.textBox104.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox104.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox104.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox104.Height = 0.24F;
            this.textBox104.Left = 5.945F;
            this.textBox104.Name = "textBox104";
            this.textBox104.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox104.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-align" +
    ": left; vertical-align: middle; ddo-char-set: 1";
            this.textBox104.Tag = "";
            this.textBox104.Text = "Write Protect Code";
            this.textBox104.Top = 4.498F;
            this.textBox104.Width = 1.052F;

            // 
            // label19
            // 
            this.label19.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label19.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.label19.Height = 0.24F;
            this.label19.HyperLink = null;
            this.label19.Left = 0.01F;
            this.label19.Name = "label19";
            this.label19.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label19.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle";
            this.label19.Tag = "LABEL_CTRL_ACTUATOR_SIZE";
            this.label19.Text = "Actuator Size";
            this.label19.Top = 9.301001F;
            this.label19.Width = 1.167F;

            // 
            // LABEL_OPERATINGDATA
            // 
            this.LABEL_OPERATINGDATA.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_OPERATINGDATA.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_OPERATINGDATA.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_OPERATINGDATA.Height = 0.3F;
            this.LABEL_OPERATINGDATA.HyperLink = null;
            this.LABEL_OPERATINGDATA.Left = 0.011F;
            this.LABEL_OPERATINGDATA.Name = "LABEL_OPERATINGDATA";
            this.LABEL_OPERATINGDATA.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 3, 2, 0);
            this.LABEL_OPERATINGDATA.Style = "background-color: SteelBlue; color: White; font-family: Times New Roman; font-si" +
    "ze: 12pt; font-weight: bold; text-align: center; ddo-char-set: 0";
            this.LABEL_OPERATINGDATA.Tag = "RPT_CP_CONTROL_PARAMETERS";
            this.LABEL_OPERATINGDATA.Text = "Control Parameters";
            this.LABEL_OPERATINGDATA.Top = 8.761001F;
            this.LABEL_OPERATINGDATA.Width = 7F;

            // 
            // textBox105
            // 
            this.textBox105.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox105.Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox105.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.textBox105.Height = 0.24F;
        }
    }
}
