// Stand-in for DevExpress.XtraReports.UI.XRLabel (DevExpress reporting suite, not served).
using System;
using System.Drawing;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A text box: wraps its text to its width and grows downwards to fit it.</summary>
    public class XRLabel : XRControl
    {
        internal override RenderBlock Render(RenderContext ctx)
        {
            var font = Font ?? ctx.Report.Font;
            float left = Padding.ToUnits(Padding.Left), right = Padding.ToUnits(Padding.Right);
            float top = Padding.ToUnits(Padding.Top), bottom = Padding.ToUnits(Padding.Bottom);
            bool wrap = WordWrap && !AutoWidth;
            float width = SizeF.Width;
            var lines = PdfWriter.Wrap(Text, font, width - left - right, wrap, Multiline);
            if (AutoWidth)
                foreach (var line in lines) width = Math.Max(width, PdfWriter.MeasureWidth(line, font) + left + right);
            float textHeight = lines.Count * PdfWriter.LineHeight(font) + top + bottom;
            float height = Math.Max(SizeF.Height, textHeight);
            // In this stub CanShrink collapses the label only when Text is empty, unlike
            // DevExpress, where it shrinks any label whose text needs less than its set height.
            if (CanShrink && string.IsNullOrEmpty(Text)) height = 0;
            var block = new RenderBlock { Height = height };
            RenderFrame(block, height);
            block.Items.Add(new TextItem
            {
                Box = new RectangleF(left, top, width - left - right, height - top - bottom),
                Lines = lines,
                Font = font,
                Color = ForeColor.IsEmpty ? Color.Black : ForeColor,
                Alignment = TextAlignment
            });
            return block;
        }
    }
}
