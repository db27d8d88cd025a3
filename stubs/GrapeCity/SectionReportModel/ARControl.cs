// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.SectionReportModel), outside code not served by any registry.
using System.ComponentModel;
using System.Drawing;
using GrapeCity.ActiveReports.Document.Section;

namespace GrapeCity.ActiveReports.SectionReportModel
{
    /// <summary>A control placed in a report section; position and size are in inches from the section's top left.</summary>
    public abstract class ARControl : Component, ISupportInitialize
    {
        private readonly Border m_border = new Border();

        public string Name { get; set; }
        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public Border Border { get { return m_border; } }

        public SizeF Size
        {
            get { return new SizeF(Width, Height); }
            set { Width = value.Width; Height = value.Height; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>False when the control draws nothing (a page break, a picture without image).</summary>
        internal virtual bool HasOutput { get { return true; } }

        /// <summary>Adds what this control shows to the page, its top left put at (x, y) inches on the page.</summary>
        internal abstract void Render(Page page, float x, float y);
    }
}
