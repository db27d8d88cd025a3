namespace DorsaRel
{
    partial class ImportConfigDialogForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnUpdateConfig = new System.Windows.Forms.Button();
            this.btnUndo = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDownload = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.currentDataGrid = new DorsaRel.Utils.ScrollListView();
            this.checkCurrentColumn = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.fileDataGrid = new DorsaRel.Utils.ScrollListView();
            this.checkFileColumn = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // btnUpdateConfig
            // 
            this.btnUpdateConfig.Location = new System.Drawing.Point(304, 96);
            this.btnUpdateConfig.Name = "btnUpdateConfig";
            this.btnUpdateConfig.Size = new System.Drawing.Size(52, 35);
            this.btnUpdateConfig.TabIndex = 6;
            this.btnUpdateConfig.Text = ">>";
            this.btnUpdateConfig.UseVisualStyleBackColor = true;
            this.btnUpdateConfig.Click += new System.EventHandler(this.btnUpdateConfig_Click);
            // 
            // btnUndo
            // 
            this.btnUndo.Location = new System.Drawing.Point(304, 182);
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.Size = new System.Drawing.Size(52, 35);
            this.btnUndo.TabIndex = 7;
            this.btnUndo.Text = "<<";
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(-2, -26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 13);
            this.label2.TabIndex = 13;
            this.label2.Text = "File Data";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(539, -26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(71, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "DTM UI Data";
            // 
            // btnImport
            // 
            this.btnImport.Enabled = false;
            this.btnImport.Location = new System.Drawing.Point(393, 305);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(92, 30);
            this.btnImport.TabIndex = 17;
            this.btnImport.Text = "Apply";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(668, 305);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(105, 30);
            this.btnCancel.TabIndex = 18;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDownload
            // 
            this.btnDownload.Enabled = false;
            this.btnDownload.Location = new System.Drawing.Point(514, 305);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(128, 30);
            this.btnDownload.TabIndex = 19;
            this.btnDownload.Text = "Apply and Download";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(378, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "Configuration in DTM";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 4);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 13);
            this.label4.TabIndex = 21;
            this.label4.Text = "Configuration in File";
            // 
            // currentDataGrid
            // 
            this.currentDataGrid.CheckBoxes = true;
            this.currentDataGrid.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.checkCurrentColumn,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.currentDataGrid.FullRowSelect = true;
            this.currentDataGrid.GridLines = true;
            this.currentDataGrid.Location = new System.Drawing.Point(362, 20);
            this.currentDataGrid.Name = "currentDataGrid";
            this.currentDataGrid.OwnerDraw = true;
            this.currentDataGrid.ScrollPosition = 0;
            this.currentDataGrid.ShowItemToolTips = true;
            this.currentDataGrid.Size = new System.Drawing.Size(411, 279);
            this.currentDataGrid.TabIndex = 16;
            this.currentDataGrid.UseCompatibleStateImageBehavior = false;
            this.currentDataGrid.View = System.Windows.Forms.View.Details;
            this.currentDataGrid.onScroll += new System.Windows.Forms.ScrollEventHandler(this.currentGrid_Scroll);
            this.currentDataGrid.MouseLeave += new System.EventHandler(this.currentDataGrid_MouseLeave);
            // 
            // checkCurrentColumn
            // 
            this.checkCurrentColumn.Text = "";
            this.checkCurrentColumn.Width = 30;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Parameter Name";
            this.columnHeader3.Width = 150;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "DTM UI Data";
            this.columnHeader4.Width = 150;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Imported Data";
            this.columnHeader5.Width = 150;
            // 
            // fileDataGrid
            // 
            this.fileDataGrid.CheckBoxes = true;
            this.fileDataGrid.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.checkFileColumn,
            this.columnHeader1,
            this.columnHeader2});
            this.fileDataGrid.FullRowSelect = true;
            this.fileDataGrid.GridLines = true;
            this.fileDataGrid.Location = new System.Drawing.Point(12, 20);
            this.fileDataGrid.Name = "fileDataGrid";
            this.fileDataGrid.OwnerDraw = true;
            this.fileDataGrid.ScrollPosition = 0;
            this.fileDataGrid.ShowItemToolTips = true;
            this.fileDataGrid.Size = new System.Drawing.Size(286, 279);
            this.fileDataGrid.TabIndex = 15;
            this.fileDataGrid.UseCompatibleStateImageBehavior = false;
            this.fileDataGrid.View = System.Windows.Forms.View.Details;
            this.fileDataGrid.onScroll += new System.Windows.Forms.ScrollEventHandler(this.fileGrid_Scroll);
            // 
            // checkFileColumn
            // 
            this.checkFileColumn.Text = "";
            this.checkFileColumn.Width = 30;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Parameter Name";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "File Data";
            this.columnHeader2.Width = 150;
            // 
            // ImportConfigDialogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(787, 338);
            this.ControlBox = false;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.currentDataGrid);
            this.Controls.Add(this.fileDataGrid);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btnUndo);
            this.Controls.Add(this.btnUpdateConfig);
            this.Name = "ImportConfigDialogForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ImportConfigDialogForm_Load);
            this.SizeChanged += new System.EventHandler(this.ImportConfigDialogForm_SizeChanged);
            this.Resize += new System.EventHandler(this.ImportConfigDialogForm_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btnUpdateConfig;
        private System.Windows.Forms.Button btnUndo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private DorsaRel.Utils.ScrollListView fileDataGrid;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private DorsaRel.Utils.ScrollListView currentDataGrid;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.ColumnHeader checkFileColumn;
        private System.Windows.Forms.ColumnHeader checkCurrentColumn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
    }
}
