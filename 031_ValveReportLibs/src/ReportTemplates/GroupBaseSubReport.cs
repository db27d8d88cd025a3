using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;
using DevExpress.XtraReports.UI;
using ValveReportLibs.Utils;
using System.Drawing.Imaging;
using ValveReportLibs.Models;

namespace ValveReportLibs.ReportTemplates;

#if WINRT
[WinRT.WinRTRuntimeClassName("Microsoft.UI.Xaml.Interop.IBindableIterable")]
[WinRT.WinRTExposedType(typeof(WinRT.ValveReportLibsVtableClasses.ValveReportLibs_ReportTemplates_Group4SubReportWinRTTypeDetails))]
#endif
public class GroupBaseSubReport : XtraReport
{
    private IContainer components = null;
    private TopMarginBand TopMargin;
    private BottomMarginBand BottomMargin;
    private DetailBand Detail;
    public List<TextStyle> _styles { get; set; }

    public GroupBaseSubReport()
    {
        _styles = new List<TextStyle>();
    }

    /// <summary>
    /// Applies the style at index to sender, which must be an XRLabel or the cast below throws. A
    /// missing or null style leaves the label unchanged.
    /// </summary>
    protected void SetLabelStyle(object sender, int index)
    {
        String color = "";
        bool? bold = false;
        bool? wrap = true;
        int? fontsize = 0;
        int? locXHorizon = 0;
        int? width = 0;
        String align = "";
        String padding = "";

        // A negative index returns before the cast, so any sender is accepted.
        if (index < 0)
        {
            return;
        }

        if (_styles.Count > index && _styles[index] != null)
        {
            if (_styles[index].Color != null)
            {
                color = _styles[index].Color;
            }

            if (_styles[index].Size != null)
            {
                fontsize = _styles[index].Size;
            }

            if (_styles[index].Bold != null)
            {
                bold = _styles[index].Bold;
            }

            if (_styles[index].LocX != null)
            {
                locXHorizon = _styles[index].LocX;
            }

            if (_styles[index].Width != null)
            {
                width = _styles[index].Width;
            }

            if (_styles[index].Wrap != null)
            {
                wrap = _styles[index].Wrap;
            }

            if (_styles[index].Alignment != null)
            {
                align = _styles[index].Alignment;
            }

            if (_styles[index].Padding != null)
            {
                padding = _styles[index].Padding;
            }
        }



        XRLabel l = (XRLabel)sender;
        // Colour and font are applied only together, and only when size is positive and colour is
        // non-empty. An unrecognised colour keeps ForeColor but still sets the font, and a null
        // Bold gives Regular.
        if (fontsize > 0 && !String.IsNullOrEmpty(color))
        {
            switch (color)
            {
                case "green":
                    l.ForeColor = Color.Green;
                    break;
                case "yellow":
                    l.ForeColor = Color.Yellow;
                    break;
                case "red":
                    l.ForeColor = Color.Red;
                    break;
                default:
                    break;
            }

            if (bold != null && bold == true)
            {
                l.Font = new DevExpress.Drawing.DXFont("Microsoft YaHei", (float)fontsize, DevExpress.Drawing.DXFontStyle.Bold);
            }
            else
            {
                l.Font = new DevExpress.Drawing.DXFont("Microsoft YaHei", (float)fontsize, DevExpress.Drawing.DXFontStyle.Regular);
            }
        }

        // Moves only X and keeps the current Y. Zero or negative values are ignored.
        if (locXHorizon > 0)
        {
            float v = l.LocationF.Y;
            l.LocationF = new DevExpress.Utils.PointFloat((float)locXHorizon, v);
        }

        if (width > 0)
        {
            float height = l.SizeF.Height;
            l.SizeF = new SizeF((float)width, height);
        }

        // Only an explicit false changes wrapping. True or null leaves the label as it is.
        if (wrap != null && wrap == false)
        {
            l.AutoWidth = true;
            l.WordWrap = false;
        }

        if (!String.IsNullOrEmpty(align))
        {
            // Only the exact, case-sensitive "TopLeft" is recognised.
            if ("TopLeft" == align)
            {
                l.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            }
        }

        if (!String.IsNullOrEmpty(padding))
        {
            // The expected format is left|right|top|bottom|dpi, for example "4|4|2|2|100". Empty
            // parts are dropped, so "4||2|2|100" has four parts and is ignored.
            String[] pads = padding.Split('|', StringSplitOptions.RemoveEmptyEntries);
            if (pads.Length == 5)
            {
                int left = 0;
                int right = 0;
                int top = 0;
                int bottom = 0;
                float dpi = 0;
                // If any of the first four parts is not an integer, padding stays unchanged.
                if (int.TryParse(pads[0], out left) && int.TryParse(pads[1], out right) && int.TryParse(pads[2], out top) && int.TryParse(pads[3], out bottom))
                {
                    dpi = Common.FloatCultureParse(pads[4]);
                    l.Padding = new PaddingInfo(left, right, top, bottom, dpi);
                }
            }
        }
    }


    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
        this.BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
        this.Detail = new DevExpress.XtraReports.UI.DetailBand();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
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
        this.Detail.HeightF = 20F;
        this.Detail.Name = "Detail";
        this.Detail.SnapLinePadding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 100F);
        // 
        // GroupBaseSubReport
        // 
        this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
        this.TopMargin,
        this.BottomMargin,
        this.Detail});
        this.Font = new DevExpress.Drawing.DXFont("Arial", 9.75F);
        this.Margins = new DevExpress.Drawing.DXMargins(0F, 58F, 0F, 0F);

        this.Version = "23.1";
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

    }
}
