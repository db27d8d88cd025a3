/*
 * Builds the report's header and detail controls, then completes setup through six follow-on
 * methods.
 */
namespace NextGenReportLibrary
{
	public partial class rptMainSVI3Rev2 : GrapeCity.ActiveReports.SectionReport
	{
        #region ActiveReport Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rptMainSVI3Rev2));
            this.pageHeader = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.geLogo = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.lblReportTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label150 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.LABEL_DEVICETAG = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_DEVICEID = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_DEVICEMODEL = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_DEVICESN = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.TEXTBOX_DEVICETAG = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.LABEL_LONGTAG = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_DTMVERSION = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_MESSAGE = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_ARTREV = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_DEVTYPEREV = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_MFGDATE = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.PARA_DESCRIPTOR = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.TEXTBOX_DEVICEMODEL = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.TEXTBOX_DEVICESN = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.TEXTBOX_DEVTYPEREV = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.TEXTBOX_DESCRIPTOR = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.LABEL_MODULENAME = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_SERIALNUMBER = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_FIRMWAREVERSION = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox3 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox4 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.LABEL_PNEUMATICSMODULE = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox5 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox6 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.LABEL_OPTIONMODULE = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox8 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox9 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.LABEL_LCDMODULE = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_P_ENABLED = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_ERRORBAND = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox10 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox11 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.LABEL_LCDLANGUAGE = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox22 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.LABEL_INPUTSIGNALRANGE = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_LOWER = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_HIGHER = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox21 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox23 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.LABEL_P_LOWER = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_P_HIGHER = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_BUTTONLOCKLEVEL = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox28 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label7 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label8 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label9 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label10 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_DOSWITCH1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_FUNCTION = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_VALUE = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox12 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.LABEL_NORMALLY = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox14 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.LABEL_DOSWITCH2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_D2_FUNCTION = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_D2_VALUE = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox15 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.LABEL_D2_NORMALLY = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox17 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.LABEL_POSITIONLIMITS = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_NEARCLOSED = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_UPPERLIMIT = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_LOWERLIMIT = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_MASKEDFAULTS = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox20 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.LABEL_ALLOWDIAGNOSTICSTUNETOOVERRIDELIMITSENABLED = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox31 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label11 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox33 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label12 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label23 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label24 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_VALVEPOSITION = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_BOARDTEMP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_MANUALSP = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox46 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.LABEL_INPUTSIGNAL = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_SUPPLYPRESSURE = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_ACTPRES1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_ACTPRES2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_IPOUTPUT = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox48 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox49 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox50 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.LABEL_IPCURRENT = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox53 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox54 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label26 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label27 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox55 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox56 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label29 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox58 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label30 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label31 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox59 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label32 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label34 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label35 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label36 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox61 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label37 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label38 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label39 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label40 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label41 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox63 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox64 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox66 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.LABEL_ACTIVEFAULTS = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label42 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox69 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox70 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.LABEL_HISTORICALFAULTS = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_PADJ = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox77 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.LABEL_I = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_BETA = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox78 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox79 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label48 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label49 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label50 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label51 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox84 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox85 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label52 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_O = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_BOOST = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox80 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox81 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.LABEL_DOSW2STATE = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label44 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox73 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.LABEL_DOSW1STATE = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox74 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox75 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label45 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.picture2 = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.label6 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.TEXTBOX_DEVICEID = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.LABEL_GENERALINFORMATION = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_POSITIONERHARDWAREINFORMATION = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox18 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.TEXTBOX_DTMVERSION = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.TEXTBOX_MESSAGE = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.TEXTBOX_ARTREV = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.TEXTBOX_MFGDATE = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.LABEL_HARDWAREREVISION = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox2 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox1 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox7 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.LABEL_CONFIGURATIONINFORMATION = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox24 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox25 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox26 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox29 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox30 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox32 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox13 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox16 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox19 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox27 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.picture1 = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.textBox36 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox47 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox51 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox52 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox60 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox62 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox65 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox67 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox68 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox72 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox82 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox83 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox86 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label46 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label151 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox199 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.pageBreak2 = new GrapeCity.ActiveReports.SectionReportModel.PageBreak();
            this.label4 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_ASSEMBLY = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_POLLINGADDR = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.TEXTBOX_LONGTAG = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.TEXTBOX_ASSEMBLY = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.TEXTBOX_POLLINGADDR = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label157 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox189 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label159 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox192 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label161 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox195 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label163 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label165 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox186 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox198 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label28 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label43 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox37 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox45 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox34 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox35 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox38 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox39 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox40 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox41 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox42 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox43 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox44 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox57 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox71 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox76 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox87 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox88 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox89 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox90 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox91 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox92 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox93 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox94 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox95 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox96 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label13 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox97 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label14 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox98 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label15 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox99 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox100 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox101 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label16 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox102 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label17 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox103 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.line2 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.label18 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox104 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.label19 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.LABEL_OPERATINGDATA = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox105 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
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
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_DEVICETAG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_DEVICEID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_DEVICEMODEL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_DEVICESN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_DEVICETAG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_LONGTAG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_DTMVERSION)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_MESSAGE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_ARTREV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_DEVTYPEREV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_MFGDATE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PARA_DESCRIPTOR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_DEVICEMODEL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_DEVICESN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_DEVTYPEREV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_DESCRIPTOR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_MODULENAME)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_SERIALNUMBER)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_FIRMWAREVERSION)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_PNEUMATICSMODULE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_OPTIONMODULE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_LCDMODULE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_P_ENABLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_ERRORBAND)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_LCDLANGUAGE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_INPUTSIGNALRANGE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_LOWER)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_HIGHER)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_P_LOWER)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_P_HIGHER)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_BUTTONLOCKLEVEL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_DOSWITCH1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_FUNCTION)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_VALUE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_NORMALLY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_DOSWITCH2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_D2_FUNCTION)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_D2_VALUE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_D2_NORMALLY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_POSITIONLIMITS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_NEARCLOSED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_UPPERLIMIT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_LOWERLIMIT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_MASKEDFAULTS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_ALLOWDIAGNOSTICSTUNETOOVERRIDELIMITSENABLED)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_VALVEPOSITION)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_BOARDTEMP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_MANUALSP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_INPUTSIGNAL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_SUPPLYPRESSURE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_ACTPRES1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_ACTPRES2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_IPOUTPUT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_IPCURRENT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox53)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox54)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox55)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox56)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox58)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox59)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox61)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox63)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox64)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_ACTIVEFAULTS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox69)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox70)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_HISTORICALFAULTS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_PADJ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox77)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_I)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_BETA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox78)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox79)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label48)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label49)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label50)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox84)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox85)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_O)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_BOOST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox80)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox81)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_DOSW2STATE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox73)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_DOSW1STATE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox74)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox75)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_DEVICEID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_GENERALINFORMATION)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_POSITIONERHARDWAREINFORMATION)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_DTMVERSION)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_MESSAGE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_ARTREV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_MFGDATE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_HARDWAREREVISION)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_CONFIGURATIONINFORMATION)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox27)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picture1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox47)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox51)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox52)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox60)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox62)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox65)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox67)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox68)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox72)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox82)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox83)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox86)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label46)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label151)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox199)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_ASSEMBLY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_POLLINGADDR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_LONGTAG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_ASSEMBLY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TEXTBOX_POLLINGADDR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label157)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox189)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label159)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox192)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label161)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox195)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label163)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label165)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox186)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox198)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox45)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox57)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox71)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox76)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox87)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox88)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox89)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox90)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox91)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox92)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox93)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox94)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox95)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox96)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox97)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox98)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox99)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox100)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox101)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox102)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox103)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox104)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LABEL_OPERATINGDATA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox105)).BeginInit();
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
            this.label150.Left = 3F;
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
            this.LABEL_DEVICETAG,
            this.LABEL_DEVICEID,
            this.LABEL_DEVICEMODEL,
            this.LABEL_DEVICESN,
            this.TEXTBOX_DEVICETAG,
            this.LABEL_LONGTAG,
            this.LABEL_DTMVERSION,
            this.LABEL_MESSAGE,
            this.LABEL_ARTREV,
            this.LABEL_DEVTYPEREV,
            this.LABEL_MFGDATE,
            this.PARA_DESCRIPTOR,
            this.TEXTBOX_DEVICEMODEL,
            this.TEXTBOX_DEVICESN,
            this.TEXTBOX_DEVTYPEREV,
            this.TEXTBOX_DESCRIPTOR,
            this.LABEL_MODULENAME,
            this.LABEL_SERIALNUMBER,
            this.LABEL_FIRMWAREVERSION,
            this.textBox3,
            this.textBox4,
            this.LABEL_PNEUMATICSMODULE,
            this.textBox5,
            this.textBox6,
            this.LABEL_OPTIONMODULE,
            this.textBox8,
            this.textBox9,
            this.LABEL_LCDMODULE,
            this.LABEL_P_ENABLED,
            this.LABEL_ERRORBAND,
            this.textBox10,
            this.textBox11,
            this.LABEL_LCDLANGUAGE,
            this.textBox22,
            this.LABEL_INPUTSIGNALRANGE,
            this.LABEL_LOWER,
            this.LABEL_HIGHER,
            this.textBox21,
            this.textBox23,
            this.LABEL_P_LOWER,
            this.LABEL_P_HIGHER,
            this.LABEL_BUTTONLOCKLEVEL,
            this.textBox28,
            this.label7,
            this.label8,
            this.label9,
            this.label10,
            this.LABEL_DOSWITCH1,
            this.LABEL_FUNCTION,
            this.LABEL_VALUE,
            this.textBox12,
            this.LABEL_NORMALLY,
            this.textBox14,
            this.LABEL_DOSWITCH2,
            this.LABEL_D2_FUNCTION,
            this.LABEL_D2_VALUE,
            this.textBox15,
            this.LABEL_D2_NORMALLY,
            this.textBox17,
            this.LABEL_POSITIONLIMITS,
            this.LABEL_NEARCLOSED,
            this.LABEL_UPPERLIMIT,
            this.LABEL_LOWERLIMIT,
            this.LABEL_MASKEDFAULTS,
            this.textBox20,
            this.LABEL_ALLOWDIAGNOSTICSTUNETOOVERRIDELIMITSENABLED,
            this.textBox31,
            this.label11,
            this.textBox33,
            this.label12,
            this.label23,
            this.label24,
            this.LABEL_VALVEPOSITION,
            this.LABEL_BOARDTEMP,
            this.LABEL_MANUALSP,
            this.textBox46,
            this.LABEL_INPUTSIGNAL,
            this.LABEL_SUPPLYPRESSURE,
            this.LABEL_ACTPRES1,
            this.LABEL_ACTPRES2,
            this.LABEL_IPOUTPUT,
            this.textBox48,
            this.textBox49,
            this.textBox50,
            this.LABEL_IPCURRENT,
            this.textBox53,
            this.textBox54,
            this.label26,
            this.label27,
            this.textBox55,
            this.textBox56,
            this.label29,
            this.textBox58,
            this.label30,
            this.label31,
            this.textBox59,
            this.label32,
            this.label34,
            this.label35,
            this.label36,
            this.textBox61,
            this.label37,
            this.label38,
            this.label39,
            this.label40,
            this.label41,
            this.textBox63,
            this.textBox64,
            this.textBox66,
            this.LABEL_ACTIVEFAULTS,
            this.label42,
            this.textBox69,
            this.textBox70,
            this.LABEL_HISTORICALFAULTS,
            this.LABEL_PADJ,
            this.textBox77,
            this.LABEL_I,
            this.LABEL_BETA,
            this.textBox78,
            this.textBox79,
            this.label48,
            this.label49,
            this.label50,
            this.label51,
            this.textBox84,
            this.textBox85,
            this.label52,
            this.LABEL_O,
            this.LABEL_BOOST,
            this.textBox80,
            this.textBox81,
            this.LABEL_DOSW2STATE,
            this.label44,
            this.textBox73,
            this.LABEL_DOSW1STATE,
            this.textBox74,
            this.textBox75,
            this.label45,
            this.picture2,
            this.label6,
            this.TEXTBOX_DEVICEID,
            this.LABEL_GENERALINFORMATION,
            this.LABEL_POSITIONERHARDWAREINFORMATION,
            this.textBox18,
            this.TEXTBOX_DTMVERSION,
            this.TEXTBOX_MESSAGE,
            this.TEXTBOX_ARTREV,
            this.TEXTBOX_MFGDATE,
            this.LABEL_HARDWAREREVISION,
            this.textBox2,
            this.textBox1,
            this.textBox7,
            this.LABEL_CONFIGURATIONINFORMATION,
            this.textBox24,
            this.textBox25,
            this.textBox26,
            this.textBox29,
            this.textBox30,
            this.textBox32,
            this.textBox13,
            this.textBox16,
            this.textBox19,
            this.textBox27,
            this.picture1,
            this.textBox36,
            this.textBox47,
            this.textBox51,
            this.textBox52,
            this.textBox60,
            this.textBox62,
            this.textBox65,
            this.textBox67,
            this.textBox68,
            this.textBox72,
            this.textBox82,
            this.textBox83,
            this.textBox86,
            this.label46,
            this.label151,
            this.textBox199,
            this.pageBreak2,
            this.label4,
            this.LABEL_ASSEMBLY,
            this.LABEL_POLLINGADDR,
            this.TEXTBOX_LONGTAG,
            this.TEXTBOX_ASSEMBLY,
            this.TEXTBOX_POLLINGADDR,
            this.label157,
            this.textBox189,
            this.label159,
            this.textBox192,
            this.label161,
            this.textBox195,
            this.label163,
            this.label165,
            this.textBox186,
            this.textBox198,
            this.label28,
            this.label43,
            this.textBox37,
            this.textBox45,
            this.textBox34,
            this.textBox35,
            this.textBox38,
            this.textBox39,
            this.textBox40,
            this.textBox41,
            this.textBox42,
            this.textBox43,
            this.textBox44,
            this.textBox57,
            this.textBox71,
            this.textBox76,
            this.textBox87,
            this.textBox88,
            this.textBox89,
            this.textBox90,
            this.textBox91,
            this.textBox92,
            this.textBox93,
            this.textBox94,
            this.textBox95,
            this.textBox96,
            this.label13,
            this.textBox97,
            this.label14,
            this.textBox98,
            this.label15,
            this.textBox99,
            this.textBox100,
            this.textBox101,
            this.label16,
            this.textBox102,
            this.label17,
            this.textBox103,
            this.line1,
            this.line2,
            this.label18,
            this.textBox104,
            this.label19,
            this.LABEL_OPERATINGDATA,
            this.textBox105});
            this.detail.Height = 17.30833F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // LABEL_DEVICETAG
            // 
            this.LABEL_DEVICETAG.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_DEVICETAG.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_DEVICETAG.Height = 0.24F;
            this.LABEL_DEVICETAG.HyperLink = null;
            this.LABEL_DEVICETAG.Left = 3.72529E-09F;
            this.LABEL_DEVICETAG.Name = "LABEL_DEVICETAG";
            this.LABEL_DEVICETAG.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_DEVICETAG.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            this.LABEL_DEVICETAG.Tag = "LABEL_DEVICE_TAG";
            this.LABEL_DEVICETAG.Text = "Device Tag";
            this.LABEL_DEVICETAG.Top = 0.2999997F;
            this.LABEL_DEVICETAG.Width = 1.167F;
            // 
            // LABEL_DEVICEID
            // 
            this.LABEL_DEVICEID.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_DEVICEID.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_DEVICEID.Height = 0.24F;
            this.LABEL_DEVICEID.HyperLink = null;
            this.LABEL_DEVICEID.Left = 5.282F;
            this.LABEL_DEVICEID.Name = "LABEL_DEVICEID";
            this.LABEL_DEVICEID.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_DEVICEID.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 0";
            this.LABEL_DEVICEID.Tag = "PARA_DEVICEID.Text";
            this.LABEL_DEVICEID.Text = "Device ID";
            this.LABEL_DEVICEID.Top = 0.302F;
            this.LABEL_DEVICEID.Width = 0.8679996F;
            // 
            // LABEL_DEVICEMODEL
            // 
            this.LABEL_DEVICEMODEL.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_DEVICEMODEL.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_DEVICEMODEL.Height = 0.24F;
            this.LABEL_DEVICEMODEL.HyperLink = null;
            this.LABEL_DEVICEMODEL.Left = 3.72529E-09F;
            this.LABEL_DEVICEMODEL.Name = "LABEL_DEVICEMODEL";
            this.LABEL_DEVICEMODEL.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_DEVICEMODEL.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle";
            this.LABEL_DEVICEMODEL.Tag = "LABEL_DIAGNOSTICS_LEVEL";
            this.LABEL_DEVICEMODEL.Text = "Diagnostics Level";
            this.LABEL_DEVICEMODEL.Top = 1.022F;
            this.LABEL_DEVICEMODEL.Width = 1.167F;
            // 
            // LABEL_DEVICESN
            // 
            this.LABEL_DEVICESN.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_DEVICESN.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_DEVICESN.Height = 0.24F;
            this.LABEL_DEVICESN.HyperLink = null;
            this.LABEL_DEVICESN.Left = 2.329F;
            this.LABEL_DEVICESN.Name = "LABEL_DEVICESN";
            this.LABEL_DEVICESN.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_DEVICESN.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle";
            this.LABEL_DEVICESN.Tag = "RPT_GI_DEVICE_SN";
            this.LABEL_DEVICESN.Text = "Device S/N";
            this.LABEL_DEVICESN.Top = 0.302F;
            this.LABEL_DEVICESN.Width = 1.167F;
            // 
            // TEXTBOX_DEVICETAG
            // 
            this.TEXTBOX_DEVICETAG.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.TEXTBOX_DEVICETAG.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.TEXTBOX_DEVICETAG.Height = 0.24F;
            this.TEXTBOX_DEVICETAG.Left = 1.168F;
            this.TEXTBOX_DEVICETAG.Name = "TEXTBOX_DEVICETAG";
            this.TEXTBOX_DEVICETAG.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.TEXTBOX_DEVICETAG.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            this.TEXTBOX_DEVICETAG.Tag = "Tag";
            this.TEXTBOX_DEVICETAG.Text = "Tag";
            this.TEXTBOX_DEVICETAG.Top = 0.3F;
            this.TEXTBOX_DEVICETAG.Width = 1.167F;
            // 
            // LABEL_LONGTAG
            // 
            this.LABEL_LONGTAG.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_LONGTAG.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_LONGTAG.Height = 0.24F;
            this.LABEL_LONGTAG.HyperLink = null;
            this.LABEL_LONGTAG.Left = 3.72529E-09F;
            this.LABEL_LONGTAG.Name = "LABEL_LONGTAG";
            this.LABEL_LONGTAG.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_LONGTAG.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle";
            this.LABEL_LONGTAG.Tag = "LABEL_LONG_TAG";
            this.LABEL_LONGTAG.Text = "Long Tag";
            this.LABEL_LONGTAG.Top = 0.54F;
            this.LABEL_LONGTAG.Width = 1.166F;
            // 
            // LABEL_DTMVERSION
            // 
            this.LABEL_DTMVERSION.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_DTMVERSION.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_DTMVERSION.Height = 0.24F;
            this.LABEL_DTMVERSION.HyperLink = null;
            this.LABEL_DTMVERSION.Left = 3.5F;
            this.LABEL_DTMVERSION.Name = "LABEL_DTMVERSION";
            this.LABEL_DTMVERSION.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_DTMVERSION.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle";
            this.LABEL_DTMVERSION.Tag = "RPT_GI_DTM_REV";
            this.LABEL_DTMVERSION.Text = "DTM Rev";
            this.LABEL_DTMVERSION.Top = 1.022F;
            this.LABEL_DTMVERSION.Width = 1.167F;
            // 
            // LABEL_MESSAGE
            // 
            this.LABEL_MESSAGE.Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_MESSAGE.Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            this.LABEL_MESSAGE.Height = 0.24F;
            this.LABEL_MESSAGE.HyperLink = null;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
            this.InitializeComponentPart6();
            this.InitializeComponentPart7();
        }
        #endregion
    }
}
