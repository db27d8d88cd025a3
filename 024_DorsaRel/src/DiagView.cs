/*
 * Shows one Test in a form filled by a ViewDiagResult chart. The constructor turns the pressure
 * unit text into EPressureUnitType and serializes the test to XML. It reads the test back as
 * SignatureData with the given comment attached, then passes it to the chart with several
 * right-click commands disabled. Chart texts are then localized from
 * DataManageConfig.LanguageMapDic.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Xml;
using DataAnalysisModule;
using SytaNix.Signature;

namespace DorsaRel
{
    public class DiagView : Form
    {
        private readonly Test test;
        private System.ComponentModel.IContainer components = null;
        private SytaNix.ViewDiagResult c1Chart1;

        public DiagView(Test test, String comment, String pressureUnit)
        {
            // Starts as psi, and any unit text other than "psi", "bar" or "kPa" (null included)
            // leaves it as psi.
            EPressureUnitType pressureUnitType = EPressureUnitType.psi;
            switch (pressureUnit)
            {
                case "psi":
                    pressureUnitType = EPressureUnitType.psi;
                    break;
                case "bar":
                    pressureUnitType = EPressureUnitType.bar;
                    break;
                case "kPa":
                    pressureUnitType = EPressureUnitType.kPa;
                    break;
            }
            this.test = test;
            // This must run before the chart is used, because it creates c1Chart1.
            this.InitializeComponent();
            // The test is wrapped in a one-element list, and the XPath query below expects an
            // ArrayOfTest root with Test children.
            var strXML = XmlUtil.ToXmlString(new List<Test>() {test});
            // A null XmlResolver keeps LoadXml from fetching any external resources.
            var xmlDoc = new XmlDocument {XmlResolver = null};
            xmlDoc.LoadXml(strXML);
            var nodeList = xmlDoc.SelectNodes("//ArrayOfTest/Test");
            SignatureData testData = null;
            if (nodeList.Count > 0)
            {
                // If several nodes match, each one overwrites testData and only the last is shown.
                foreach (XmlNode node in nodeList)
                {
                    testData = SignatureInformationExtractUtil.SignatureFromXML(node);
                    testData.Comment = comment;
                }
                // The chart gets data only when at least one Test node was found.
                this.c1Chart1.DisplayDataManagementTest(pressureUnitType, testData);
                this.c1Chart1.DisableRightClickMenu(new List<string>
                {
                    "DGT_LOAD_DATA_FROM",
                    "DGT_HIDE_THIS_GRAPH",
                    "DGT_SHOW_THIS_GRAPH_ONLY",
                    "DGT_ZOOM_OUT",
                    "DGT_REMOVE_SELECTED_CURVE",
                    "DGT_EXPORT_TO_EXCEL",
                    "LABEL_SW_TR_CLEAR"
                });
                this.c1Chart1.ContextMenuStrip = null;
            }
            // Runs whether or not any data was shown.
            c1Chart1.UpdateCtrlTexts(DataManageConfig.LanguageMapDic);
        }

        /// <summary>
        /// Returns the X-axis label and also sets the window caption. STEP gives time and SIG-POS
        /// gives setpoint; any other type gives pressure, so "bar" yields "Pressure(bar)".
        /// </summary>
        private String GetAxisXText(String pressUnit)
        {
            switch (this.test.Type)
            {
                case "STEP":
                    this.Text = "Step Test";
                    return "Time(s)";
                case "SIG-POS":
                    this.Text = "Ramp Test";
                    return "Setpoint(%)";
                case "SIG-EXT":
                    this.Text = "Extended Signature";
                    return "Pressure(" + pressUnit + ")";
                default:
                    this.Text = "Standard Signature";
                    return "Pressure(" + pressUnit + ")";
            }
        }

        private String GetAxisYText()
        {
            return "Position(%)";
        }

        private void DiagView_Load(object sender, EventArgs e)
        {
        }

        private void c1Chart1_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Designer components are released only on explicit disposal, and the base form is always
        /// disposed afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The chart is docked to fill the 624x441 client area, and the form opens centred with no
        /// icon or minimize box.
        /// </summary>
        private void InitializeComponent()
        {
            this.c1Chart1 = new SytaNix.ViewDiagResult();
            this.SuspendLayout();
            this.c1Chart1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.c1Chart1.BackColor = System.Drawing.Color.Transparent;
            this.c1Chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1Chart1.ForeColor = System.Drawing.Color.Black;
            this.c1Chart1.Location = new System.Drawing.Point(0, 0);
            this.c1Chart1.Name = "c1Chart1";
            this.c1Chart1.Size = new System.Drawing.Size(624, 441);
            this.c1Chart1.TabIndex = 2;
            this.c1Chart1.Load += new System.EventHandler(this.c1Chart1_Load);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 441);
            this.Controls.Add(this.c1Chart1);
            this.MinimizeBox = false;
            this.Name = "DiagView";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.DiagView_Load);
            this.ResumeLayout(false);
        }
    }
}
