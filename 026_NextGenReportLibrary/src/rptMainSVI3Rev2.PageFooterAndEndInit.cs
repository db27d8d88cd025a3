/*
 * Finishes the footer labels, page size, sections, styles and event handlers, then calls EndInit
 * on the listed controls and lastly on the report.
 */
namespace NextGenReportLibrary
{
	public partial class rptMainSVI3Rev2 : GrapeCity.ActiveReports.SectionReport
	{
		private void InitializeComponentPart7()
		{
			this.textBox105.Left = 1.167F;
			this.textBox105.Name = "textBox105";
			this.textBox105.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
			this.textBox105.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
			this.textBox105.Tag = "PIDData Selector";
			this.textBox105.Text = "PIDData Selector";
			this.textBox105.Top = 9.301001F;
			this.textBox105.Width = 5.831F;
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
			this.pageFooter.Format += new System.EventHandler(this.pageFooter_Format);
			// 
			// label1
			// 
			this.label1.Height = 0.2F;
			this.label1.HyperLink = null;
			this.label1.Left = 0.4262497F;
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
			this.labelTag.Left = 1.94725F;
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
			this.label3.Left = 0.4262497F;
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
			this.labelTime.Left = 1.94725F;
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
			this.label5.Left = 3.63675F;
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
			this.labelOper.Left = 5.14475F;
			this.labelOper.Name = "labelOper";
			this.labelOper.Style = "font-size: 9pt; vertical-align: bottom; ddo-char-set: 0";
			this.labelOper.Text = "123456789";
			this.labelOper.Top = 0.315F;
			this.labelOper.Width = 1.517F;
			// 
			// label2
			// 
			this.label2.Height = 0.2F;
			this.label2.HyperLink = null;
			this.label2.Left = 3.35525F;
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
			this.labelSN.Left = 5.14475F;
			this.labelSN.Name = "labelSN";
			this.labelSN.Style = "font-size: 9pt; vertical-align: bottom; ddo-char-set: 0";
			this.labelSN.Text = "0000018";
			this.labelSN.Top = 0F;
			this.labelSN.Width = 1.517F;
			// 
			// rptMainSVI3Rev2
			// 
			this.MasterReport = false;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 7.035F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; " +
                        "font-size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: it" +
                        "alic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.FetchData += new GrapeCity.ActiveReports.SectionReport.FetchEventHandler(this.OnFetchData);
			this.ReportStart += new System.EventHandler(this.rptMainSVI3Rev2_ReportStart);
			this.DataInitialize += new System.EventHandler(this.OnDataInitialize);
			((System.ComponentModel.ISupportInitialize)(this.geLogo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblReportTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label150)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_DEVICETAG)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_DEVICEID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_DEVICEMODEL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_DEVICESN)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_DEVICETAG)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_LONGTAG)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_DTMVERSION)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_MESSAGE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_ARTREV)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_DEVTYPEREV)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_MFGDATE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PARA_DESCRIPTOR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_DEVICEMODEL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_DEVICESN)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_DEVTYPEREV)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_DESCRIPTOR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_MODULENAME)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_SERIALNUMBER)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_FIRMWAREVERSION)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_PNEUMATICSMODULE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_OPTIONMODULE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_LCDMODULE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_P_ENABLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_ERRORBAND)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_LCDLANGUAGE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_INPUTSIGNALRANGE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_LOWER)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_HIGHER)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_P_LOWER)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_P_HIGHER)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_BUTTONLOCKLEVEL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_DOSWITCH1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_FUNCTION)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_VALUE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_NORMALLY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_DOSWITCH2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_D2_FUNCTION)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_D2_VALUE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_D2_NORMALLY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_POSITIONLIMITS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_NEARCLOSED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_UPPERLIMIT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_LOWERLIMIT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_MASKEDFAULTS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_ALLOWDIAGNOSTICSTUNETOOVERRIDELIMITSENABLED)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_VALVEPOSITION)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_BOARDTEMP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_MANUALSP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox46)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_INPUTSIGNAL)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_SUPPLYPRESSURE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_ACTPRES1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_ACTPRES2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_IPOUTPUT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox48)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_IPCURRENT)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox53)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox54)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox55)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox56)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox58)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox59)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label34)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label35)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label36)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox61)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label37)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label38)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label39)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox63)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox64)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox66)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_ACTIVEFAULTS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label42)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox69)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox70)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_HISTORICALFAULTS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_PADJ)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox77)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_I)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_BETA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox78)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox79)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label48)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label49)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label50)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label51)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox84)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox85)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label52)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_O)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_BOOST)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox80)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox81)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_DOSW2STATE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label44)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox73)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_DOSW1STATE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox74)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox75)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label45)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picture2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_DEVICEID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_GENERALINFORMATION)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_POSITIONERHARDWAREINFORMATION)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_DTMVERSION)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_MESSAGE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_ARTREV)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_MFGDATE)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_HARDWAREREVISION)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_CONFIGURATIONINFORMATION)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picture1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox36)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox47)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox51)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox52)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox60)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox62)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox65)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox67)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox68)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox72)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox82)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox83)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox86)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label46)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label151)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox199)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_ASSEMBLY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_POLLINGADDR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_LONGTAG)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_ASSEMBLY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_POLLINGADDR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label157)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox189)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label159)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox192)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label161)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox195)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label163)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label165)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox186)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox198)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label43)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox45)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox34)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox35)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox38)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox39)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox42)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox43)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox44)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox57)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox71)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox76)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox87)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox88)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox89)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox90)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox91)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox92)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox93)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox94)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox95)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox96)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox97)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox98)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox99)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox100)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox101)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox102)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox103)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox104)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LABEL_OPERATINGDATA)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox105)).EndInit();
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
	}
}
