using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DorsaRel
{
	public partial class ImportDiagnosticDialogForm
	{
		private IContainer components;
		
		private ListView             testsGrid;
        private ColumnHeader         checkColumn;        
        private ColumnHeader         testType;        
        private ColumnHeader         timeStamp;   
        private ColumnHeader         condition;
        private ColumnHeader         user;
        private ColumnHeader         Comment;
		private Button btnImport;
		private Button btnCancel;
		private Label label4;
        private Label lblTestsCount;
        private Label label1;
        private SytaNix.PageListViewCtrl pageDiagnostic;

		private void InitializeComponent()
		{
            this.testsGrid = new System.Windows.Forms.ListView();
            this.checkColumn = new System.Windows.Forms.ColumnHeader();
            this.testType = new System.Windows.Forms.ColumnHeader();
            this.timeStamp = new System.Windows.Forms.ColumnHeader();
            this.condition = new System.Windows.Forms.ColumnHeader();
            this.user = new System.Windows.Forms.ColumnHeader();
            this.Comment = new System.Windows.Forms.ColumnHeader();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.lblTestsCount = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pageDiagnostic = new SytaNix.PageListViewCtrl();
            this.SuspendLayout();
            // 
            // testsGrid
            // 
            this.testsGrid.CheckBoxes = true;
            this.testsGrid.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.checkColumn,
            this.testType,
            this.timeStamp,
            this.condition,
            this.user,
            this.Comment});
            this.testsGrid.FullRowSelect = true;
            this.testsGrid.GridLines = true;
            this.testsGrid.Location = new System.Drawing.Point(3, 3);
            this.testsGrid.Name = "testsGrid";
            this.testsGrid.ShowItemToolTips = true;
            this.testsGrid.Size = new System.Drawing.Size(774, 239);
            this.testsGrid.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.testsGrid.TabIndex = 4;
            this.testsGrid.UseCompatibleStateImageBehavior = false;
            this.testsGrid.View = System.Windows.Forms.View.Details;
            this.testsGrid.DoubleClick += new System.EventHandler(this.testsGrid_DoubleClick);
            // 
            // checkColumn
            // 
            this.checkColumn.Tag = " ";
            this.checkColumn.Text = "";
            this.checkColumn.Width = 30;
            // 
            // testType
            // 
            this.testType.Tag = "LABEL_MDM_TYPE";
            this.testType.Text = "Type";
            this.testType.Width = 120;
            // 
            // timeStamp
            // 
            this.timeStamp.Tag = "LABEL_MDM_TIME_STAMP";
            this.timeStamp.Text = "Time Stamp";
            this.timeStamp.Width = 150;
            // 
            // condition
            // 
            this.condition.Tag = "LABEL_MDM_CONDITION";
            this.condition.Text = "Condition";
            this.condition.Width = 150;
            // 
            // user
            // 
            this.user.Tag = "LABEL_MDM_USER";
            this.user.Text = "User";
            this.user.Width = 100;
            // 
            // Comment
            // 
            this.Comment.Tag = "LABEL_MDM_COMMENT";
            this.Comment.Text = "Comment";
            this.Comment.Width = 280;
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(280, 293);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(92, 21);
            this.btnImport.TabIndex = 18;
            this.btnImport.Tag = "LABEL_DATAMNG_IMPORT";
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(424, 293);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 21);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Tag = "CTL_STD_SIG_CONFIG_CANCEL";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(0, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 13);
            this.label4.TabIndex = 22;
            // 
            // lblTestsCount
            // 
            this.lblTestsCount.AutoSize = true;
            this.lblTestsCount.Location = new System.Drawing.Point(122, 297);
            this.lblTestsCount.Name = "lblTestsCount";
            this.lblTestsCount.Size = new System.Drawing.Size(24, 13);
            this.lblTestsCount.TabIndex = 31;
            this.lblTestsCount.Text = "0/0";
            this.lblTestsCount.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(0, 297);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 13);
            this.label1.TabIndex = 32;
            this.label1.Tag = "LABEL_MDM_CHECKED_TOTAL_COUNT";
            this.label1.Text = "Checked/Total Count: ";
            this.label1.Visible = false;
            // 
            // pageDiagnostic
            // 
            this.pageDiagnostic.BackColor = System.Drawing.SystemColors.Control;
            this.pageDiagnostic.Location = new System.Drawing.Point(166, 246);
            this.pageDiagnostic.Name = "pageDiagnostic";
            this.pageDiagnostic.Size = new System.Drawing.Size(609, 48);
            this.pageDiagnostic.TabIndex = 33;
            // 
            // ImportDiagnosticDialogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(777, 321);
            this.ControlBox = false;
            this.Controls.Add(this.pageDiagnostic);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblTestsCount);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.testsGrid);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportDiagnosticDialogForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "LABEL_DATAMNG_DIAGNOSTIC_RESULTS_FROM_FILE";
            this.Text = "Diagnostic Results From File";
            this.Load += new System.EventHandler(this.ImportDiagnosticDialogForm_Load);
            this.SizeChanged += new System.EventHandler(this.ImportDiagnosticDialogForm_SizeChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
