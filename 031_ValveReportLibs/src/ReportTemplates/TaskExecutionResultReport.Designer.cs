#pragma warning disable BL0001

namespace ValveReportLibs.ReportTemplates
{
    /// <summary>
    /// The task execution result query report
    /// </summary>
    partial class TaskExecutionResultReport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private global::System.ComponentModel.IContainer components = null;

        private global::DevExpress.XtraReports.UI.TopMarginBand TopMargin;

        private global::DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;

        private global::DevExpress.XtraReports.UI.DetailBand Detail;

        private global::DevExpress.DataAccess.Sql.SqlDataSource sqlDataSource1;

        private global::DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader1;

        private global::DevExpress.XtraReports.UI.GroupHeaderBand GroupHeader2;

        private global::DevExpress.XtraReports.UI.XRLabel xrLabel2;

        private global::DevExpress.XtraReports.UI.XRLabel xrLabel1;

        private global::DevExpress.XtraReports.UI.XRLabel xrLabel4;

        private global::DevExpress.XtraReports.UI.XRLabel xrLabel6;

        private global::DevExpress.XtraReports.UI.XRLabel xrLabel5;

        private global::DevExpress.XtraReports.UI.GroupFooterBand groupFooterBand1;

        private global::DevExpress.XtraReports.UI.XRLine xrLine1;

        private global::DevExpress.XtraReports.UI.XRSubreport xrSubreport1;

        private global::DevExpress.XtraReports.Parameters.Parameter status;

        private global::DevExpress.XtraReports.UI.XRLabel xrLabel3;

        private global::DevExpress.XtraReports.UI.PageFooterBand PageFooter;

        private global::DevExpress.XtraReports.UI.XRPageInfo xrPageInfo1;

        private global::DevExpress.XtraReports.UI.PageHeaderBand PageHeader;

        private global::DevExpress.XtraReports.UI.XRPictureBox xrPictureBox3;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::ValveReportLibs.ReportTemplates.TaskExecutionResultReport));
            global::DevExpress.DataAccess.Sql.SelectQuery selectQuery1 = new global::DevExpress.DataAccess.Sql.SelectQuery();
            global::DevExpress.DataAccess.Sql.Column column1 = new global::DevExpress.DataAccess.Sql.Column();
            global::DevExpress.DataAccess.Sql.ColumnExpression columnExpression1 = new global::DevExpress.DataAccess.Sql.ColumnExpression();
            global::DevExpress.DataAccess.Sql.Table table1 = new global::DevExpress.DataAccess.Sql.Table();
            global::DevExpress.DataAccess.Sql.Column column2 = new global::DevExpress.DataAccess.Sql.Column();
            global::DevExpress.DataAccess.Sql.ColumnExpression columnExpression2 = new global::DevExpress.DataAccess.Sql.ColumnExpression();
            global::DevExpress.DataAccess.Sql.Column column3 = new global::DevExpress.DataAccess.Sql.Column();
            global::DevExpress.DataAccess.Sql.ColumnExpression columnExpression3 = new global::DevExpress.DataAccess.Sql.ColumnExpression();
            global::DevExpress.DataAccess.Sql.Column column4 = new global::DevExpress.DataAccess.Sql.Column();
            global::DevExpress.DataAccess.Sql.ColumnExpression columnExpression4 = new global::DevExpress.DataAccess.Sql.ColumnExpression();
            global::DevExpress.DataAccess.Sql.Column column5 = new global::DevExpress.DataAccess.Sql.Column();
            global::DevExpress.DataAccess.Sql.ColumnExpression columnExpression5 = new global::DevExpress.DataAccess.Sql.ColumnExpression();
            global::DevExpress.DataAccess.Sql.Column column6 = new global::DevExpress.DataAccess.Sql.Column();
            global::DevExpress.DataAccess.Sql.ColumnExpression columnExpression6 = new global::DevExpress.DataAccess.Sql.ColumnExpression();
            global::DevExpress.DataAccess.Sql.Column column7 = new global::DevExpress.DataAccess.Sql.Column();
            global::DevExpress.DataAccess.Sql.ColumnExpression columnExpression7 = new global::DevExpress.DataAccess.Sql.ColumnExpression();
            global::DevExpress.XtraReports.Parameters.StaticListLookUpSettings staticListLookUpSettings1 = new global::DevExpress.XtraReports.Parameters.StaticListLookUpSettings();
            TopMargin = new global::DevExpress.XtraReports.UI.TopMarginBand();
            BottomMargin = new global::DevExpress.XtraReports.UI.BottomMarginBand();
            Detail = new global::DevExpress.XtraReports.UI.DetailBand();
            xrLabel6 = new global::DevExpress.XtraReports.UI.XRLabel();
            xrLabel5 = new global::DevExpress.XtraReports.UI.XRLabel();
            sqlDataSource1 = new global::DevExpress.DataAccess.Sql.SqlDataSource(components);
            GroupHeader1 = new global::DevExpress.XtraReports.UI.GroupHeaderBand();
            xrLabel4 = new global::DevExpress.XtraReports.UI.XRLabel();
            GroupHeader2 = new global::DevExpress.XtraReports.UI.GroupHeaderBand();
            xrLabel3 = new global::DevExpress.XtraReports.UI.XRLabel();
            xrSubreport1 = new global::DevExpress.XtraReports.UI.XRSubreport();
            status = new global::DevExpress.XtraReports.Parameters.Parameter();
            xrLabel2 = new global::DevExpress.XtraReports.UI.XRLabel();
            xrLabel1 = new global::DevExpress.XtraReports.UI.XRLabel();
            groupFooterBand1 = new global::DevExpress.XtraReports.UI.GroupFooterBand();
            xrLine1 = new global::DevExpress.XtraReports.UI.XRLine();
            PageFooter = new global::DevExpress.XtraReports.UI.PageFooterBand();
            xrPageInfo1 = new global::DevExpress.XtraReports.UI.XRPageInfo();
            PageHeader = new global::DevExpress.XtraReports.UI.PageHeaderBand();
            xrPictureBox3 = new global::DevExpress.XtraReports.UI.XRPictureBox();
            ((global::System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // TopMargin
            // 
            this.TopMargin.HeightF = 22.91667F;
            this.TopMargin.Name = "TopMargin";
            // 
            // BottomMargin
            // 
            this.BottomMargin.HeightF = 7.305569F;
            this.BottomMargin.Name = "BottomMargin";
            // 
            // Detail
            // 
            this.Detail.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel6,
            this.xrLabel5});
            this.Detail.HeightF = 23F;
            this.Detail.Name = "Detail";
            // 
            // xrLabel6
            // 
            this.xrLabel6.ExpressionBindings.AddRange(new global::DevExpress.XtraReports.UI.ExpressionBinding[] {
            new global::DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[param_value]")});
            this.xrLabel6.Font = new global::DevExpress.Drawing.DXFont("Arial", 9F);
            this.xrLabel6.LocationFloat = new global::DevExpress.Utils.PointFloat(539.722F, 0F);
            this.xrLabel6.Multiline = true;
            this.xrLabel6.Name = "xrLabel6";
            this.xrLabel6.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel6.SizeF = new global::System.Drawing.SizeF(215.2776F, 23F);
            this.xrLabel6.StylePriority.UseFont = false;
            this.xrLabel6.Text = "xrLabel6";
            // 
            // xrLabel5
            // 
            this.xrLabel5.ExpressionBindings.AddRange(new global::DevExpress.XtraReports.UI.ExpressionBinding[] {
            new global::DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[param_name]")});
            this.xrLabel5.Font = new global::DevExpress.Drawing.DXFont("Arial", 9F, global::DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel5.LocationFloat = new global::DevExpress.Utils.PointFloat(200.6944F, 0F);
            this.xrLabel5.Multiline = true;
            this.xrLabel5.Name = "xrLabel5";
            this.xrLabel5.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel5.SizeF = new global::System.Drawing.SizeF(328.6111F, 23F);
            this.xrLabel5.StylePriority.UseFont = false;
            this.xrLabel5.Text = "xrLabel5";
            // 
            // sqlDataSource1
            // 
            this.sqlDataSource1.ConnectionName = "report2";
            this.sqlDataSource1.Name = "sqlDataSource1";
            columnExpression1.ColumnName = "task_id";
            table1.Name = "TaskExeResult";
            columnExpression1.Table = table1;
            column1.Expression = columnExpression1;
            columnExpression2.ColumnName = "task_name";
            columnExpression2.Table = table1;
            column2.Expression = columnExpression2;
            columnExpression3.ColumnName = "status";
            columnExpression3.Table = table1;
            column3.Expression = columnExpression3;
            columnExpression4.ColumnName = "info_id";
            columnExpression4.Table = table1;
            column4.Expression = columnExpression4;
            columnExpression5.ColumnName = "info_name";
            columnExpression5.Table = table1;
            column5.Expression = columnExpression5;
            columnExpression6.ColumnName = "param_name";
            columnExpression6.Table = table1;
            column6.Expression = columnExpression6;
            columnExpression7.ColumnName = "param_value";
            columnExpression7.Table = table1;
            column7.Expression = columnExpression7;
            selectQuery1.Columns.Add(column1);
            selectQuery1.Columns.Add(column2);
            selectQuery1.Columns.Add(column3);
            selectQuery1.Columns.Add(column4);
            selectQuery1.Columns.Add(column5);
            selectQuery1.Columns.Add(column6);
            selectQuery1.Columns.Add(column7);
            selectQuery1.Name = "TaskExeResult";
            selectQuery1.Tables.Add(table1);
            this.sqlDataSource1.Queries.AddRange(new global::DevExpress.DataAccess.Sql.SqlQuery[] {
            selectQuery1});
            this.sqlDataSource1.ResultSchemaSerializable = resources.GetString("sqlDataSource1.ResultSchemaSerializable");
            // 
            // GroupHeader1
            // 
            this.GroupHeader1.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel4});
            this.GroupHeader1.GroupFields.AddRange(new global::DevExpress.XtraReports.UI.GroupField[] {
            new global::DevExpress.XtraReports.UI.GroupField("info_id", global::DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader1.HeightF = 24.30556F;
            this.GroupHeader1.Name = "GroupHeader1";
            // 
            // xrLabel4
            // 
            this.xrLabel4.ExpressionBindings.AddRange(new global::DevExpress.XtraReports.UI.ExpressionBinding[] {
            new global::DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[info_name]")});
            this.xrLabel4.Font = new global::DevExpress.Drawing.DXFont("Arial", 9F, global::DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel4.LocationFloat = new global::DevExpress.Utils.PointFloat(131.25F, 0F);
            this.xrLabel4.Multiline = true;
            this.xrLabel4.Name = "xrLabel4";
            this.xrLabel4.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel4.SizeF = new global::System.Drawing.SizeF(328.4722F, 23F);
            this.xrLabel4.StylePriority.UseFont = false;
            this.xrLabel4.Text = "xrLabel4";
            // 
            // GroupHeader2
            // 
            this.GroupHeader2.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel3,
            this.xrSubreport1,
            this.xrLabel2,
            this.xrLabel1});
            this.GroupHeader2.GroupFields.AddRange(new global::DevExpress.XtraReports.UI.GroupField[] {
            new global::DevExpress.XtraReports.UI.GroupField("task_id", global::DevExpress.XtraReports.UI.XRColumnSortOrder.Ascending)});
            this.GroupHeader2.HeightF = 28.47223F;
            this.GroupHeader2.Level = 1;
            this.GroupHeader2.Name = "GroupHeader2";
            // 
            // xrLabel3
            // 
            this.xrLabel3.ExpressionBindings.AddRange(new global::DevExpress.XtraReports.UI.ExpressionBinding[] {
            new global::DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[status]")});
            this.xrLabel3.Font = new global::DevExpress.Drawing.DXFont("Arial", 9F);
            this.xrLabel3.LocationFloat = new global::DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel3.Multiline = true;
            this.xrLabel3.Name = "xrLabel3";
            this.xrLabel3.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel3.SizeF = new global::System.Drawing.SizeF(100F, 23F);
            this.xrLabel3.StylePriority.UseFont = false;
            this.xrLabel3.Text = "xrLabel3";
            this.xrLabel3.Visible = false;
            this.xrLabel3.BeforePrint += new global::DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrLabel3_BeforePrint);
            // 
            // xrSubreport1
            // 
            this.xrSubreport1.LocationFloat = new global::DevExpress.Utils.PointFloat(231.25F, 0F);
            this.xrSubreport1.Name = "xrSubreport1";
            this.xrSubreport1.ParameterBindings.Add(new global::DevExpress.XtraReports.UI.ParameterBinding("status", this.status));
            this.xrSubreport1.ReportSource = new global::ValveReportLibs.ReportTemplates.TaskExeStatusReport();
            this.xrSubreport1.SizeF = new global::System.Drawing.SizeF(181.9445F, 23F);
            this.xrSubreport1.BeforePrint += new global::DevExpress.XtraReports.UI.BeforePrintEventHandler(this.xrSubreport1_BeforePrint);
            // 
            // status
            // 
            this.status.Description = "Parameter1";
            this.status.Name = "status";
            staticListLookUpSettings1.LookUpValues.Add(new global::DevExpress.XtraReports.Parameters.LookUpValue("subStatus", null));
            this.status.ValueSourceSettings = staticListLookUpSettings1;
            // 
            // xrLabel2
            // 
            this.xrLabel2.Font = new global::DevExpress.Drawing.DXFont("Arial", 9F, global::DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel2.LocationFloat = new global::DevExpress.Utils.PointFloat(131.25F, 0F);
            this.xrLabel2.Multiline = true;
            this.xrLabel2.Name = "xrLabel2";
            this.xrLabel2.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel2.SizeF = new global::System.Drawing.SizeF(100F, 23F);
            this.xrLabel2.StylePriority.UseFont = false;
            this.xrLabel2.StylePriority.UseTextAlignment = false;
            this.xrLabel2.Text = "Status:";
            this.xrLabel2.TextAlignment = global::DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
            // 
            // xrLabel1
            // 
            this.xrLabel1.ExpressionBindings.AddRange(new global::DevExpress.XtraReports.UI.ExpressionBinding[] {
            new global::DevExpress.XtraReports.UI.ExpressionBinding("BeforePrint", "Text", "[task_name]")});
            this.xrLabel1.Font = new global::DevExpress.Drawing.DXFont("Arial", 9.75F, global::DevExpress.Drawing.DXFontStyle.Bold);
            this.xrLabel1.LocationFloat = new global::DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLabel1.Multiline = true;
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrLabel1.SizeF = new global::System.Drawing.SizeF(131.25F, 23F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.Text = "xrLabel1";
            // 
            // groupFooterBand1
            // 
            this.groupFooterBand1.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
            this.xrLine1});
            this.groupFooterBand1.HeightF = 25.77777F;
            this.groupFooterBand1.Level = 1;
            this.groupFooterBand1.Name = "groupFooterBand1";
            // 
            // xrLine1
            // 
            this.xrLine1.ForeColor = global::System.Drawing.Color.WhiteSmoke;
            this.xrLine1.LocationFloat = new global::DevExpress.Utils.PointFloat(0F, 0F);
            this.xrLine1.Name = "xrLine1";
            this.xrLine1.SizeF = new global::System.Drawing.SizeF(754.9998F, 23F);
            this.xrLine1.StylePriority.UseForeColor = false;
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
            this.xrPageInfo1});
            this.PageFooter.HeightF = 39.33334F;
            this.PageFooter.Name = "PageFooter";
            // 
            // xrPageInfo1
            // 
            this.xrPageInfo1.LocationFloat = new global::DevExpress.Utils.PointFloat(549.0833F, 10F);
            this.xrPageInfo1.Name = "xrPageInfo1";
            this.xrPageInfo1.Padding = new global::DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 100F);
            this.xrPageInfo1.SizeF = new global::System.Drawing.SizeF(100F, 23F);
            // 
            // PageHeader
            // 
            this.PageHeader.Controls.AddRange(new global::DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox3});
            this.PageHeader.HeightF = 42.91861F;
            this.PageHeader.Name = "PageHeader";
            // 
            // xrPictureBox3
            // 
            this.xrPictureBox3.ImageSource = new global::DevExpress.XtraPrinting.Drawing.ImageSource("img", resources.GetString("xrPictureBox3.ImageSource"));
            this.xrPictureBox3.LocationFloat = new global::DevExpress.Utils.PointFloat(621.6663F, 0F);
            this.xrPictureBox3.Name = "xrPictureBox3";
            this.xrPictureBox3.SizeF = new global::System.Drawing.SizeF(133.3333F, 42.91861F);
            this.xrPictureBox3.Sizing = global::DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            // 
            // TaskExecutionResultReport
            // 
            this.Bands.AddRange(new global::DevExpress.XtraReports.UI.Band[] {
            this.TopMargin,
            this.BottomMargin,
            this.Detail,
            this.GroupHeader1,
            this.GroupHeader2,
            this.groupFooterBand1,
            this.PageFooter,
            this.PageHeader});
            this.ComponentStorage.AddRange(new global::System.ComponentModel.IComponent[] {
            this.sqlDataSource1});
            this.DataMember = "TaskExeResult";
            this.DataSource = this.sqlDataSource1;
            this.Font = new global::DevExpress.Drawing.DXFont("Arial", 9.75F);
            this.Margins = new global::DevExpress.Drawing.DXMargins(53F, 42F, 22.91667F, 7.305569F);
            this.ParameterPanelLayoutItems.AddRange(new global::DevExpress.XtraReports.Parameters.ParameterPanelLayoutItem[] {
            new global::DevExpress.XtraReports.Parameters.ParameterLayoutItem(this.status, global::DevExpress.XtraReports.Parameters.Orientation.Horizontal)});
            this.Parameters.AddRange(new global::DevExpress.XtraReports.Parameters.Parameter[] {
            this.status});
            this.Version = "23.1";
            this.BeforePrint += new global::DevExpress.XtraReports.UI.BeforePrintEventHandler(this.TaskExecutionResultReport_BeforePrint);
            ((global::System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
}

#pragma warning restore BL0001
