// Stand-in for DevExpress.XtraReports.UI.Band (DevExpress reporting suite, not served).
using System;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A horizontal strip of a report holding controls; it is at least HeightF high and grows to fit them.</summary>
    public abstract class Band : XRControl
    {
        public XRControlCollection Controls { get; } = new XRControlCollection();
        public bool KeepTogetherWithDetailReports { get; set; }
        public PaddingInfo SnapLinePadding { get; set; }
        public MultiColumn MultiColumn { get; } = new MultiColumn();

        /// <summary>Raises the band's and then each control's BeforePrint (hidden controls too) and lays the printed controls out.</summary>
        internal RenderBlock RenderBand(RenderContext ctx)
        {
            if (!PrepareToPrint(ctx) || !Visible) return null;
            var block = new RenderBlock { Height = HeightF };
            foreach (var control in Controls)
            {
                if (!control.PrepareToPrint(ctx) || !control.Visible) continue;
                var child = control.Render(ctx);
                if (child == null) continue;
                block.Add(child, control.LocationFloat.X, control.LocationFloat.Y);
                block.Height = Math.Max(block.Height, control.LocationFloat.Y + child.Height);
            }
            return block;
        }
    }
}
