// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.SectionReportModel), outside code not served by any registry.
using System;
using System.ComponentModel;

namespace GrapeCity.ActiveReports.SectionReportModel
{
    /// <summary>A band of the report with its controls; Format is raised each time the band is laid out.</summary>
    public abstract class Section : Component
    {
        private readonly ControlCollection m_controls = new ControlCollection();

        public string Name { get; set; }
        public float Height { get; set; }
        public ControlCollection Controls { get { return m_controls; } }

        public event EventHandler Format;

        internal void OnFormat()
        {
            Format?.Invoke(this, EventArgs.Empty);
        }
    }
}
