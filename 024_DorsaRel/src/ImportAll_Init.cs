/*
 * Builds the wizard's step label and the panel that hosts each stage's dialog, and wires Load.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace DorsaRel
{
    public partial class ImportAll
    {
        private IContainer components;
        private Panel plImport;
        private Label lbImportStep;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            plImport = new Panel();
            lbImportStep = new Label();
            SuspendLayout();
            // 
            // plImport
            // 
            plImport.Location = new System.Drawing.Point(0, 55);
            plImport.Name = "plImport";
            plImport.Size = new System.Drawing.Size(785, 420);
            plImport.TabIndex = 0;
            // 
            // lbImportStep
            // 
            lbImportStep.AutoSize = true;
            lbImportStep.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular,
                                                        System.Drawing.GraphicsUnit.Point, 0);
            lbImportStep.Location = new System.Drawing.Point(12, 17);
            lbImportStep.Name = "lbImportStep";
            lbImportStep.Size = new System.Drawing.Size(241, 24);
            lbImportStep.TabIndex = 1;
            lbImportStep.Text = "Step 1 :Import Configuration";
            // 
            // ImportAll
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(785, 475);
            Controls.Add(lbImportStep);
            Controls.Add(plImport);
            MaximizeBox = false;
            Name = "ImportAll";
            Text = "Import Data Wizard";
            Load += ImportAll_Load;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
