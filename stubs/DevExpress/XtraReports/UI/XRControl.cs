// Stand-in for DevExpress.XtraReports.UI.XRControl (DevExpress reporting suite, not served).
using System.ComponentModel;
using System.Drawing;
using DevExpress.Drawing;
using DevExpress.Utils;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    /// <summary>A report element at a location with a size (report units, 1/100 inch) that prints into a band.</summary>
    public class XRControl : Component
    {
        public string Name { get; set; }
        public PointFloat LocationFloat { get; set; }
        public PointFloat LocationF { get => LocationFloat; set => LocationFloat = value; }
        public SizeF SizeF { get; set; } = new SizeF(100F, 23F);
        public float HeightF { get => SizeF.Height; set => SizeF = new SizeF(SizeF.Width, value); }
        /// <summary>Null inherits the report's font.</summary>
        public DXFont Font { get; set; }
        public Color ForeColor { get; set; } = Color.Empty;
        public Color BorderColor { get; set; } = Color.Black;
        public BorderSide Borders { get; set; } = BorderSide.None;
        public float BorderWidth { get; set; } = 1F;
        public PaddingInfo Padding { get; set; }
        public string Text { get; set; } = "";
        public TextAlignment TextAlignment { get; set; } = TextAlignment.TopLeft;
        public bool Multiline { get; set; }
        public bool WordWrap { get; set; } = true;
        public bool AutoWidth { get; set; }
        public bool CanShrink { get; set; }
        public bool KeepTogether { get; set; }
        public bool Visible { get; set; } = true;
        public DXStringTrimming TextTrimming { get; set; }
        public StylePriority StylePriority { get; } = new StylePriority();
        public ExpressionBindingCollection ExpressionBindings { get; } = new ExpressionBindingCollection();

        public event BeforePrintEventHandler BeforePrint;

        /// <summary>Applies the "BeforePrint" expression bindings, then raises BeforePrint; false when a handler cancels.</summary>
        internal bool PrepareToPrint(RenderContext ctx)
        {
            // Only BeforePrint bindings that set Text or Visible take effect in this stub; in
            // DevExpress an expression binding can set other bindable properties too, such as
            // ForeColor, and its expression uses the full expression language.
            foreach (var binding in ExpressionBindings)
            {
                if (binding.EventName != "BeforePrint") continue;
                var value = ctx.Report.Evaluate(binding.Expression, ctx.Row);
                if (binding.PropertyName == "Text") Text = value?.ToString() ?? "";
                else if (binding.PropertyName == "Visible" && value is bool b) Visible = b;
            }
            var e = new CancelEventArgs();
            BeforePrint?.Invoke(this, e);
            return !e.Cancel;
        }

        /// <summary>Lays out the control with its top-left corner at (0,0); null prints nothing.</summary>
        internal virtual RenderBlock Render(RenderContext ctx) => null;

        /// <summary>Borders of the control box.</summary>
        internal void RenderFrame(RenderBlock block, float height)
        {
            var w = SizeF.Width;
            void Side(BorderSide side, float x1, float y1, float x2, float y2)
            {
                if ((Borders & side) != 0) block.Items.Add(new LineItem { Points = new[] { new PointF(x1, y1), new PointF(x2, y2) }, Color = BorderColor, Width = BorderWidth });
            }
            Side(BorderSide.Top, 0, 0, w, 0);
            Side(BorderSide.Bottom, 0, height, w, height);
            Side(BorderSide.Left, 0, 0, 0, height);
            Side(BorderSide.Right, w, 0, w, height);
        }
    }
}
