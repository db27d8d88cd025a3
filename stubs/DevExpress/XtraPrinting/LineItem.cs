// Stand-in for DevExpress.XtraPrinting line bricks (DevExpress reporting suite, not served).
using System.Drawing;

namespace DevExpress.XtraPrinting
{
    /// <summary>An open or closed path of straight segments, optionally filled.</summary>
    internal class LineItem : PageItem
    {
        public PointF[] Points;
        public Color Color = Color.Black;
        public float Width = 1f;
        public bool Dashed;
        public bool Closed;
        public Color Fill = Color.Empty;
        public override float Top { get { float t = float.MaxValue; foreach (var p in Points) t = System.Math.Min(t, p.Y); return t; } }
        public override void Translate(float dx, float dy)
        {
            for (int i = 0; i < Points.Length; i++) Points[i] = new PointF(Points[i].X + dx, Points[i].Y + dy);
        }
    }
}
