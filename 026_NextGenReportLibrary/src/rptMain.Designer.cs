namespace NextGenReportLibrary
{
    partial class rptMain
    {
        #region ActiveReport Designer generated code

        private void InitializeComponentPart2()
        {
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_ARTREV)).Left = 3.501F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_ARTREV)).Name = "LABEL_ARTREV";
            this.LABEL_ARTREV.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_ARTREV.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: le" +
    "ft; vertical-align: middle";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_ARTREV)).Tag = "RPT_GI_FIRMWARE_REV";
            this.LABEL_ARTREV.Text = "Firmware Rev";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_ARTREV)).Top = 1.256F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_ARTREV)).Width = 2.334F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_DEVTYPEREV)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_DEVTYPEREV)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_DEVTYPEREV)).Height = 0.24F;
            this.LABEL_DEVTYPEREV.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_DEVTYPEREV)).Left = 3.352761E-08F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_DEVTYPEREV)).Name = "LABEL_DEVTYPEREV";
            this.LABEL_DEVTYPEREV.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_DEVTYPEREV.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 0";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_DEVTYPEREV)).Tag = "RPT_GI_DEV_TYPE_REV";
            this.LABEL_DEVTYPEREV.Text = "Dev. Type/Rev";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_DEVTYPEREV)).Top = 0.78F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_DEVTYPEREV)).Width = 1.167F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_MFGDATE)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_MFGDATE)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_MFGDATE)).Height = 0.24F;
            this.LABEL_MFGDATE.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_MFGDATE)).Left = 4.667F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_MFGDATE)).Name = "LABEL_MFGDATE";
            this.LABEL_MFGDATE.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_MFGDATE.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 0";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_MFGDATE)).Tag = "LABEL_DATE";
            this.LABEL_MFGDATE.Text = "Date";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_MFGDATE)).Top = 0.78F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_MFGDATE)).Width = 1.167F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.PARA_DESCRIPTOR)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.PARA_DESCRIPTOR)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.PARA_DESCRIPTOR)).Height = 0.24F;
            this.PARA_DESCRIPTOR.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.PARA_DESCRIPTOR)).Left = 0F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.PARA_DESCRIPTOR)).Name = "PARA_DESCRIPTOR";
            this.PARA_DESCRIPTOR.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.PARA_DESCRIPTOR.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 0";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.PARA_DESCRIPTOR)).Tag = "PARA_DESCRIPTOR";
            this.PARA_DESCRIPTOR.Text = "Descriptor";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.PARA_DESCRIPTOR)).Top = 1.262F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.PARA_DESCRIPTOR)).Width = 1.167F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DEVICEMODEL)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DEVICEMODEL)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DEVICEMODEL)).Height = 0.24F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DEVICEMODEL)).Left = 1.169F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DEVICEMODEL)).Name = "TEXTBOX_DEVICEMODEL";
            this.TEXTBOX_DEVICEMODEL.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.TEXTBOX_DEVICEMODEL.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DEVICEMODEL)).Tag = "Diagnostics Level";
            this.TEXTBOX_DEVICEMODEL.Text = "Diagnostics Level";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DEVICEMODEL)).Top = 1.022F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DEVICEMODEL)).Width = 2.334F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DEVICESN)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DEVICESN)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DEVICESN)).Height = 0.24F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DEVICESN)).Left = 3.503F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DEVICESN)).Name = "TEXTBOX_DEVICESN";
            this.TEXTBOX_DEVICESN.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.TEXTBOX_DEVICESN.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DEVICESN)).Tag = "";
            this.TEXTBOX_DEVICESN.Text = "Serial Number";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DEVICESN)).Top = 0.302F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DEVICESN)).Width = 1.779F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DEVTYPEREV)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DEVTYPEREV)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DEVTYPEREV)).Height = 0.24F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DEVTYPEREV)).Left = 1.17F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DEVTYPEREV)).Name = "TEXTBOX_DEVTYPEREV";
            this.TEXTBOX_DEVTYPEREV.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.TEXTBOX_DEVTYPEREV.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DEVTYPEREV)).Tag = "";
            this.TEXTBOX_DEVTYPEREV.Text = "Device TypeRev";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DEVTYPEREV)).Top = 0.78F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DEVTYPEREV)).Width = 1.167F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DESCRIPTOR)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DESCRIPTOR)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DESCRIPTOR)).Height = 0.24F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DESCRIPTOR)).Left = 1.17F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DESCRIPTOR)).Name = "TEXTBOX_DESCRIPTOR";
            this.TEXTBOX_DESCRIPTOR.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.TEXTBOX_DESCRIPTOR.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DESCRIPTOR)).Tag = "";
            this.TEXTBOX_DESCRIPTOR.Text = "Descriptor";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DESCRIPTOR)).Top = 1.256F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.TEXTBOX_DESCRIPTOR)).Width = 2.333F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_MODULENAME)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_MODULENAME)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_MODULENAME)).Height = 0.24F;
            this.LABEL_MODULENAME.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_MODULENAME)).Left = 3.72529E-09F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_MODULENAME)).Name = "LABEL_MODULENAME";
            this.LABEL_MODULENAME.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_MODULENAME.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_MODULENAME)).Tag = "RPT_PHI_MODULE_NAME";
            this.LABEL_MODULENAME.Text = "Module Name";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_MODULENAME)).Top = 2.038F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_MODULENAME)).Width = 1.75F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_SERIALNUMBER)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_SERIALNUMBER)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_SERIALNUMBER)).Height = 0.24F;
            this.LABEL_SERIALNUMBER.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_SERIALNUMBER)).Left = 1.75F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_SERIALNUMBER)).Name = "LABEL_SERIALNUMBER";
            this.LABEL_SERIALNUMBER.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_SERIALNUMBER.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_SERIALNUMBER)).Tag = "PARA_SerialNumber.Text";
            this.LABEL_SERIALNUMBER.Text = "Serial Number";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_SERIALNUMBER)).Top = 2.038F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_SERIALNUMBER)).Width = 1.75F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_FIRMWAREVERSION)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_FIRMWAREVERSION)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_FIRMWAREVERSION)).Height = 0.24F;
            this.LABEL_FIRMWAREVERSION.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_FIRMWAREVERSION)).Left = 3.5F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_FIRMWAREVERSION)).Name = "LABEL_FIRMWAREVERSION";
            this.LABEL_FIRMWAREVERSION.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_FIRMWAREVERSION.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_FIRMWAREVERSION)).Tag = "RPT_PHI_FIRMWARE_REVISION";
            this.LABEL_FIRMWAREVERSION.Text = "Firmware Revision";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_FIRMWAREVERSION)).Top = 2.038F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_FIRMWAREVERSION)).Width = 1.75F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox3)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox3)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox3)).Height = 0.24F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox3)).Left = 3.501F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox3)).Name = "textBox3";
            this.textBox3.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox3.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox3)).Tag = "";
            this.textBox3.Text = "PNEUMATIC board FW";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox3)).Top = 2.278F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox3)).Width = 1.75F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox4)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox4)).Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox4)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox4)).Height = 0.24F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox4)).Left = 1.751F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox4)).Name = "textBox4";
            this.textBox4.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox4.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox4)).Tag = "";
            this.textBox4.Text = "PNEUMATIC board SN";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox4)).Top = 2.278F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox4)).Width = 1.75F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_PNEUMATICSMODULE)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_PNEUMATICSMODULE)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_PNEUMATICSMODULE)).Height = 0.24F;
            this.LABEL_PNEUMATICSMODULE.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_PNEUMATICSMODULE)).Left = 3.72529E-09F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_PNEUMATICSMODULE)).Name = "LABEL_PNEUMATICSMODULE";
            this.LABEL_PNEUMATICSMODULE.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_PNEUMATICSMODULE.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_PNEUMATICSMODULE)).Tag = "LABEL_PNEUMATICS_MODULE";
            this.LABEL_PNEUMATICSMODULE.Text = "Pneumatics Module";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_PNEUMATICSMODULE)).Top = 2.278F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_PNEUMATICSMODULE)).Width = 1.75F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox5)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox5)).Border.RightStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox5)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox5)).Height = 0.24F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox5)).Left = 3.499F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox5)).Name = "textBox5";
            this.textBox5.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox5.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox5)).Tag = "";
            this.textBox5.Text = "OPTION board FW";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox5)).Top = 2.518F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox5)).Width = 1.75F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox6)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox6)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox6)).Height = 0.24F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox6)).Left = 1.751F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox6)).Name = "textBox6";
            this.textBox6.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox6.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox6)).Tag = "";
            this.textBox6.Text = "OPTION board SN";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox6)).Top = 2.518F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox6)).Width = 1.75F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_OPTIONMODULE)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_OPTIONMODULE)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_OPTIONMODULE)).Height = 0.24F;
            this.LABEL_OPTIONMODULE.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_OPTIONMODULE)).Left = 3.72529E-09F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_OPTIONMODULE)).Name = "LABEL_OPTIONMODULE";
            this.LABEL_OPTIONMODULE.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_OPTIONMODULE.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_OPTIONMODULE)).Tag = "LABEL_OPTION_MODULE";
            this.LABEL_OPTIONMODULE.Text = "Option Module";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_OPTIONMODULE)).Top = 2.518F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_OPTIONMODULE)).Width = 1.75F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox8)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox8)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox8)).Height = 0.24F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox8)).Left = 3.498F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox8)).Name = "textBox8";
            this.textBox8.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox8.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox8)).Tag = "";
            this.textBox8.Text = "UI board FW";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox8)).Top = 2.758F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox8)).Width = 1.75F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox9)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox9)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox9)).Height = 0.24F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox9)).Left = 1.751F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox9)).Name = "textBox9";
            this.textBox9.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox9.Style = "font-family: Times New Roman; font-size: 9.75pt; text-align: left; vertical-align" +
    ": middle; ddo-char-set: 0";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox9)).Tag = "";
            this.textBox9.Text = "UI board SN";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox9)).Top = 2.758F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox9)).Width = 1.75F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_LCDMODULE)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_LCDMODULE)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_LCDMODULE)).Height = 0.24F;
            this.LABEL_LCDMODULE.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_LCDMODULE)).Left = 1.825392E-07F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_LCDMODULE)).Name = "LABEL_LCDMODULE";
            this.LABEL_LCDMODULE.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_LCDMODULE.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 0; ddo-font-vertical: none";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_LCDMODULE)).Tag = "RPT_PHI_USER_INTERFACE_MODULE";
            this.LABEL_LCDMODULE.Text = "User Interface Module";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_LCDMODULE)).Top = 2.758F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_LCDMODULE)).Width = 1.75F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_P_ENABLED)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_P_ENABLED)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_P_ENABLED)).Height = 0.24F;
            this.LABEL_P_ENABLED.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_P_ENABLED)).Left = 3.72529E-09F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_P_ENABLED)).Name = "LABEL_P_ENABLED";
            this.LABEL_P_ENABLED.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_P_ENABLED.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 1";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_P_ENABLED)).Tag = "CTL_POSITION_ERROR";
            this.LABEL_P_ENABLED.Text = "Position Error";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_P_ENABLED)).Top = 3.778F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_P_ENABLED)).Width = 1.3F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_ERRORBAND)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_ERRORBAND)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_ERRORBAND)).Height = 0.24F;
            this.LABEL_ERRORBAND.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_ERRORBAND)).Left = 2.336F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_ERRORBAND)).Name = "LABEL_ERRORBAND";
            this.LABEL_ERRORBAND.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_ERRORBAND.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 1";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_ERRORBAND)).Tag = "RPT_CI_ERROR_BAND";
            this.LABEL_ERRORBAND.Text = "Error Band";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_ERRORBAND)).Top = 3.78F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_ERRORBAND)).Width = 1.161F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox10)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox10)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox10)).Height = 0.24F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox10)).Left = 1.302F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox10)).Name = "textBox10";
            this.textBox10.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox10.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-align" +
    ": left; vertical-align: middle; ddo-char-set: 1";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox10)).Tag = "Position Error 1 enable";
            this.textBox10.Text = "Position Error 1 enable";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox10)).Top = 3.778F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox10)).Width = 1.034F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox11)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox11)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox11)).Height = 0.24F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox11)).Left = 3.498F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox11)).Name = "textBox11";
            this.textBox11.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox11.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-align" +
    ": left; vertical-align: middle; ddo-char-set: 1";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox11)).Tag = "Position Error Band";
            this.textBox11.Text = "Position Error Band";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox11)).Top = 3.78F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox11)).Width = 1.305001F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_LCDLANGUAGE)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_LCDLANGUAGE)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_LCDLANGUAGE)).Height = 0.24F;
            this.LABEL_LCDLANGUAGE.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_LCDLANGUAGE)).Left = 1.301F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_LCDLANGUAGE)).Name = "LABEL_LCDLANGUAGE";
            this.LABEL_LCDLANGUAGE.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_LCDLANGUAGE.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 1";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_LCDLANGUAGE)).Tag = "RPT_CI_LANGUAGE";
            this.LABEL_LCDLANGUAGE.Text = "Language";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_LCDLANGUAGE)).Top = 4.021999F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_LCDLANGUAGE)).Width = 1.294F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox22)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox22)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox22)).Height = 0.24F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox22)).Left = 2.597F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox22)).Name = "textBox22";
            this.textBox22.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox22.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-align" +
    ": left; vertical-align: middle; ddo-char-set: 1";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox22)).Tag = "";
            this.textBox22.Text = "LanguageLED";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox22)).Top = 4.022F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox22)).Width = 2.206F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_INPUTSIGNALRANGE)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_INPUTSIGNALRANGE)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_INPUTSIGNALRANGE)).Height = 0.48F;
            this.LABEL_INPUTSIGNALRANGE.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_INPUTSIGNALRANGE)).Left = 3.72529E-09F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_INPUTSIGNALRANGE)).Name = "LABEL_INPUTSIGNALRANGE";
            this.LABEL_INPUTSIGNALRANGE.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_INPUTSIGNALRANGE.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 1";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_INPUTSIGNALRANGE)).Tag = "RPT_CI_INPUT_SIGNAL_RANGE";
            this.LABEL_INPUTSIGNALRANGE.Text = "Input Signal Range";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_INPUTSIGNALRANGE)).Top = 3.299001F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_INPUTSIGNALRANGE)).Width = 1.3F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_LOWER)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_LOWER)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_LOWER)).Height = 0.24F;
            this.LABEL_LOWER.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_LOWER)).Left = 1.302F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_LOWER)).Name = "LABEL_LOWER";
            this.LABEL_LOWER.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_LOWER.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 1";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_LOWER)).Tag = "LABEL_VALVEKPI_LOWER";
            this.LABEL_LOWER.Text = "Lower";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_LOWER)).Top = 3.299F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_LOWER)).Width = 1.034F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_HIGHER)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_HIGHER)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_HIGHER)).Height = 0.24F;
            this.LABEL_HIGHER.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_HIGHER)).Left = 1.303F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_HIGHER)).Name = "LABEL_HIGHER";
            this.LABEL_HIGHER.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_HIGHER.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 1";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_HIGHER)).Tag = "RPT_CI_ISR_HIGHER";
            this.LABEL_HIGHER.Text = "Higher";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_HIGHER)).Top = 3.539F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_HIGHER)).Width = 1.034F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox21)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox21)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox21)).Height = 0.24F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox21)).Left = 2.336F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox21)).Name = "textBox21";
            this.textBox21.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox21.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-align" +
    ": left; vertical-align: middle; ddo-char-set: 1";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox21)).Tag = "Low Signal";
            this.textBox21.Text = "Low Signal";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox21)).Top = 3.299F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox21)).Width = 1.167F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox23)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox23)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox23)).Height = 0.24F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox23)).Left = 2.336F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox23)).Name = "textBox23";
            this.textBox23.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox23.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-align" +
    ": left; vertical-align: middle; ddo-char-set: 1";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox23)).Tag = "High Signal";
            this.textBox23.Text = "High Signal";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox23)).Top = 3.54F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox23)).Width = 1.167F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_P_LOWER)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_P_LOWER)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_P_LOWER)).Height = 0.24F;
            this.LABEL_P_LOWER.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_P_LOWER)).Left = 3.496F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_P_LOWER)).Name = "LABEL_P_LOWER";
            this.LABEL_P_LOWER.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_P_LOWER.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 1";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_P_LOWER)).Tag = "LABEL_COMMISSION_AORANGE_RANGE_LOW";
            this.LABEL_P_LOWER.Text = "retransmitter Range Low";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_P_LOWER)).Top = 3.299F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_P_LOWER)).Width = 2.45F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_P_HIGHER)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_P_HIGHER)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_P_HIGHER)).Height = 0.24F;
            this.LABEL_P_HIGHER.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_P_HIGHER)).Left = 3.496F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_P_HIGHER)).Name = "LABEL_P_HIGHER";
            this.LABEL_P_HIGHER.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_P_HIGHER.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 1";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_P_HIGHER)).Tag = "LABEL_COMMISSION_AORANGE_RANGE_HIGH";
            this.LABEL_P_HIGHER.Text = "retransmitter Range High";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_P_HIGHER)).Top = 3.539F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_P_HIGHER)).Width = 2.45F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_BUTTONLOCKLEVEL)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_BUTTONLOCKLEVEL)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_BUTTONLOCKLEVEL)).Height = 0.24F;
            this.LABEL_BUTTONLOCKLEVEL.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_BUTTONLOCKLEVEL)).Left = 1.302F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_BUTTONLOCKLEVEL)).Name = "LABEL_BUTTONLOCKLEVEL";
            this.LABEL_BUTTONLOCKLEVEL.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_BUTTONLOCKLEVEL.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 1";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_BUTTONLOCKLEVEL)).Tag = "RPT_CI_BUTTON_LOCK_LEVEL";
            this.LABEL_BUTTONLOCKLEVEL.Text = "Button Lock Level";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_BUTTONLOCKLEVEL)).Top = 4.258F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_BUTTONLOCKLEVEL)).Width = 1.293F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox28)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox28)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox28)).Height = 0.24F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox28)).Left = 2.595F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox28)).Name = "textBox28";
            this.textBox28.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox28.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-align" +
    ": left; vertical-align: middle; ddo-char-set: 1";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox28)).Tag = "";
            this.textBox28.Text = "BITARR_Config Flags_16|17";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox28)).Top = 4.258F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox28)).Width = 2.206F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label7)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label7)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label7)).Height = 0.24F;
            this.label7.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label7)).Left = 4.802F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label7)).Name = "label7";
            this.label7.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label7.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 1";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label7)).Tag = "RPT_CI_PRESSURE_UNIT";
            this.label7.Text = "Pressure Unit";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label7)).Top = 4.022F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label7)).Width = 1.143F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label8)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label8)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label8)).Height = 0.24F;
            this.label8.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label8)).Left = 4.802F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label8)).Name = "label8";
            this.label8.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label8.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 1";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label8)).Tag = "RPT_CI_DIGITAL_INPUT";
            this.label8.Text = "Digital Input";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label8)).Top = 4.258F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label8)).Width = 1.143F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label9)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label9)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label9)).Height = 0.24F;
            this.label9.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label9)).Left = 4.803F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label9)).Name = "label9";
            this.label9.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label9.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 1";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label9)).Tag = "LABEL_AEL_DEVIATION_TIME";
            this.label9.Text = "Deviation Time";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label9)).Top = 3.78F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label9)).Width = 1.143F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label10)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label10)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label10)).Height = 0.4780004F;
            this.label10.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label10)).Left = 3.72529E-09F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label10)).Name = "label10";
            this.label10.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.label10.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 1";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label10)).Tag = "RPT_CI_USER_INTERFACE";
            this.label10.Text = "User Interface";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label10)).Top = 4.02F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.label10)).Width = 1.3F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_DOSWITCH1)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_DOSWITCH1)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_DOSWITCH1)).Height = 0.48F;
            this.LABEL_DOSWITCH1.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_DOSWITCH1)).Left = 0F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_DOSWITCH1)).Name = "LABEL_DOSWITCH1";
            this.LABEL_DOSWITCH1.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_DOSWITCH1.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 1";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_DOSWITCH1)).Tag = "RPT_CI_SW1";
            this.LABEL_DOSWITCH1.Text = "SW #1";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_DOSWITCH1)).Top = 4.747F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_DOSWITCH1)).Width = 1F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_FUNCTION)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_FUNCTION)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_FUNCTION)).Height = 0.48F;
            this.LABEL_FUNCTION.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_FUNCTION)).Left = 1.001F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_FUNCTION)).Name = "LABEL_FUNCTION";
            this.LABEL_FUNCTION.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_FUNCTION.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 1";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_FUNCTION)).Tag = "RPT_CI_SW1_FUNCTION";
            this.LABEL_FUNCTION.Text = "Function";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_FUNCTION)).Top = 4.747F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_FUNCTION)).Width = 1F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_VALUE)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_VALUE)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_VALUE)).Height = 0.48F;
            this.LABEL_VALUE.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_VALUE)).Left = 5.002F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_VALUE)).Name = "LABEL_VALUE";
            this.LABEL_VALUE.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_VALUE.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 1";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_VALUE)).Tag = "LABEL_VALVEKPI_VALUE";
            this.LABEL_VALUE.Text = "Value";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_VALUE)).Top = 4.747F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_VALUE)).Width = 1F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox12)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox12)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox12)).Height = 0.48F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox12)).Left = 2.004F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox12)).Name = "textBox12";
            this.textBox12.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox12.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-align" +
    ": left; vertical-align: middle; ddo-char-set: 1";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox12)).Tag = "DO1 Function";
            this.textBox12.Text = "DO1 Function";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox12)).Top = 4.747F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox12)).Width = 1F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_NORMALLY)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_NORMALLY)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_NORMALLY)).Height = 0.48F;
            this.LABEL_NORMALLY.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_NORMALLY)).Left = 3F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_NORMALLY)).Name = "LABEL_NORMALLY";
            this.LABEL_NORMALLY.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_NORMALLY.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 1";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_NORMALLY)).Tag = "LABEL_COMMISSION_DOSWITCH_DO1NORMALLY";
            this.LABEL_NORMALLY.Text = "Normally";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_NORMALLY)).Top = 4.747F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_NORMALLY)).Width = 1F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox14)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox14)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox14)).Height = 0.48F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox14)).Left = 4.002F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox14)).Name = "textBox14";
            this.textBox14.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.textBox14.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: normal; text-align" +
    ": left; vertical-align: middle; ddo-char-set: 1";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox14)).Tag = "DO1 Normal State";
            this.textBox14.Text = "DO1 Normal State";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox14)).Top = 4.747F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.textBox14)).Width = 1F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_DOSWITCH2)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_DOSWITCH2)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_DOSWITCH2)).Height = 0.48F;
            this.LABEL_DOSWITCH2.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_DOSWITCH2)).Left = 3.72529E-09F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_DOSWITCH2)).Name = "LABEL_DOSWITCH2";
            this.LABEL_DOSWITCH2.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_DOSWITCH2.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 1";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_DOSWITCH2)).Tag = "RPT_CI_SW2";
            this.LABEL_DOSWITCH2.Text = "SW #2";
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_DOSWITCH2)).Top = 5.227F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_DOSWITCH2)).Width = 1F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_D2_FUNCTION)).Border.LeftStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_D2_FUNCTION)).Border.TopStyle = GrapeCity.ActiveReports.BorderLineStyle.Solid;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_D2_FUNCTION)).Height = 0.48F;
            this.LABEL_D2_FUNCTION.HyperLink = null;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_D2_FUNCTION)).Left = 1F;
            ((GrapeCity.ActiveReports.SectionReportModel.ARControl)(this.LABEL_D2_FUNCTION)).Name = "LABEL_D2_FUNCTION";
            this.LABEL_D2_FUNCTION.Padding = new GrapeCity.ActiveReports.PaddingEx(2, 0, 2, 0);
            this.LABEL_D2_FUNCTION.Style = "font-family: Times New Roman; font-size: 9.75pt; font-weight: bold; text-align: l" +
    "eft; vertical-align: middle; ddo-char-set: 1";
        }

        #endregion
    }
}
