// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.SectionReportModel), outside code not served by any registry.
using System.Drawing;
using System.Globalization;
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports.SectionReportModel
{
    /// <summary>
    /// Shared part of the controls that show text: a CSS-like Style string ("font-family: Arial; font-size: 9pt;
    /// font-weight: bold; text-align: right; vertical-align: middle; color: Red") kept in step with Font.
    /// </summary>
    public abstract class TextControl : ARControl
    {
        private string m_style = "";
        private string m_family = "Arial";
        private float m_size = 10f;
        private FontStyle m_fontStyle = FontStyle.Regular;
        private Color m_color = Color.Black;
        private StringAlignment m_align = StringAlignment.Near;
        private StringAlignment m_valign = StringAlignment.Near;

        public string Text { get; set; }
        public PaddingEx Padding { get; set; }

        public string Style
        {
            get { return m_style; }
            set
            {
                m_style = value ?? "";
                foreach (var part in m_style.Split(';'))
                {
                    int colon = part.IndexOf(':');
                    if (colon < 0) continue;
                    string key = part.Substring(0, colon).Trim().ToLowerInvariant();
                    string val = part.Substring(colon + 1).Trim();
                    switch (key)
                    {
                        case "font-family": m_family = val; break;
                        case "font-size":
                            float size;
                            if (float.TryParse(val.Replace("pt", "").Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out size)) m_size = size;
                            break;
                        case "font-weight": m_fontStyle = val == "bold" ? m_fontStyle | FontStyle.Bold : m_fontStyle & ~FontStyle.Bold; break;
                        case "font-style": m_fontStyle = val == "italic" ? m_fontStyle | FontStyle.Italic : m_fontStyle & ~FontStyle.Italic; break;
                        case "text-decoration": m_fontStyle = val == "underline" ? m_fontStyle | FontStyle.Underline : m_fontStyle & ~FontStyle.Underline; break;
                        case "color": m_color = Color.FromName(val); break;
                        case "text-align": m_align = val == "right" ? StringAlignment.Far : val == "center" ? StringAlignment.Center : StringAlignment.Near; break;
                        case "vertical-align": m_valign = val == "bottom" ? StringAlignment.Far : val == "middle" ? StringAlignment.Center : StringAlignment.Near; break;
                    }
                }
            }
        }

        public Font Font
        {
            get { return new Font(m_family, m_size, m_fontStyle, GraphicsUnit.Point); }
            set
            {
                if (value == null) return;
                m_family = value.FontFamily.Name;
                m_size = value.SizeInPoints;
                m_fontStyle = value.Style;
            }
        }

        internal override void Render(Page page, float x, float y)
        {
            var box = new RectangleF(x, y, Width, Height);
            var inner = RectangleF.FromLTRB(box.Left + Padding.Left / 72f, box.Top + Padding.Top / 72f, box.Right - Padding.Right / 72f, box.Bottom - Padding.Bottom / 72f);
            if (!string.IsNullOrEmpty(Text))
                page.Items.Add(new TextItem(inner, Text, m_family, m_size, m_fontStyle, m_color, m_align, m_valign));
            AddSide(page, Border.TopStyle, box.Left, box.Top, box.Right, box.Top);
            AddSide(page, Border.BottomStyle, box.Left, box.Bottom, box.Right, box.Bottom);
            AddSide(page, Border.LeftStyle, box.Left, box.Top, box.Left, box.Bottom);
            AddSide(page, Border.RightStyle, box.Right, box.Top, box.Right, box.Bottom);
        }

        /// <summary>
        /// Every side with a style other than None becomes the same solid 0.75-point black line, so
        /// dashed or double styles and the border colour are ignored, unlike ActiveReports, which
        /// draws each side in its own style and colour.
        /// </summary>
        private static void AddSide(Page page, BorderLineStyle style, float x1, float y1, float x2, float y2)
        {
            if (style == BorderLineStyle.None) return;
            page.Items.Add(new LineItem(new PointF(x1, y1), new PointF(x2, y2), 0.75f, Color.Black));
        }
    }
}
