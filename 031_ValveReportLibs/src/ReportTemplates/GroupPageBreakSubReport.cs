/*
 * Defines a DevExpress subreport whose only content is a detail band that draws a silver divider
 * line followed by a page break, so output after each rendering of it starts on a new page.
 */
#nullable disable
using System.Drawing;
using DevExpress.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace ValveReportLibs.ReportTemplates;

/// <summary>
/// SubReport分页报表设计
/// </summary>
public class GroupPageBreakSubReport : XtraReport
{
    /// <inheritdoc />
    public GroupPageBreakSubReport()
    {
        InitializeComponent();
    }

    /// <summary>
    /// 释放正在使用的所有资源。
    /// </summary>
    /// <param Name="disposing">如果应释放托管资源，则为 true；否则为 false。</param>
    protected override void Dispose(bool disposing)
    {
        // InitializeComponent never assigns components, so it stays null and this check skips
        // disposing it.
        if (disposing && components is not null) components.Dispose();
        base.Dispose(disposing);
    }

    #region 报表设计控件
    private System.ComponentModel.IContainer components = null;
    private TopMarginBand TopMargin;
    private BottomMarginBand BottomMargin;
    private DetailBand Detail;
    private XRLine xrLine1;
    /// <summary>
    /// Placed at Y 20, the bottom edge of the 20-high detail band, so the break comes after the
    /// line.
    /// </summary>
    private XRPageBreak xrPageBreak1;
    #endregion

    #region Component Designer generated code
    /// <summary>
    /// 设计器支持所需的方法 - 不要修改
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
        TopMargin = new TopMarginBand();
        BottomMargin = new BottomMarginBand();
        Detail = new DetailBand();
        xrLine1 = new XRLine();
        xrPageBreak1 = new XRPageBreak();
        ((System.ComponentModel.ISupportInitialize)this).BeginInit();
        // 
        // TopMargin
        // 
        this.TopMargin.HeightF = 0F;
        this.TopMargin.Name = "TopMargin";
        // 
        // BottomMargin
        // 
        this.BottomMargin.HeightF = 0F;
        this.BottomMargin.Name = "BottomMargin";
        // 
        // Detail
        // 
        this.Detail.Controls.AddRange(new XRControl[] {
        this.xrLine1,
        this.xrPageBreak1});
        this.Detail.HeightF = 20F;
        this.Detail.Name = "Detail";
        this.Detail.SnapLinePadding = new PaddingInfo(0, 0, 0, 0, 100F);
        // 
        // xrLine1
        // 
        this.xrLine1.ForeColor = Color.Silver;
        this.xrLine1.LocationFloat = new DevExpress.Utils.PointFloat(12F, 0F);
        this.xrLine1.Name = "xrLine1";
        this.xrLine1.SizeF = new SizeF(780F, 20F);
        this.xrLine1.StylePriority.UseForeColor = false;
        // 
        // xrPageBreak1
        // 
        this.xrPageBreak1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 20F);
        this.xrPageBreak1.Name = "xrPageBreak1";
        // 
        // GroupPageBreakSubReport
        // 
        this.Bands.AddRange(new Band[] {
        this.TopMargin,
        this.BottomMargin,
        this.Detail});
        this.Font = new DXFont("Arial", 9.75F);
        base.Margins = new DXMargins(0F, 58F, 0F, 0F);
        this.Version = "23.1";
        ((System.ComponentModel.ISupportInitialize)this).EndInit();
    }
    #endregion
}
