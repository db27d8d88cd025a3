// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports), outside code not served by any registry.
using System;
using System.Collections.Generic;
using System.Linq;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;

namespace GrapeCity.ActiveReports
{
    /// <summary>Lays the sections out page by page.</summary>
    internal class SectionLayout
    {
        private readonly SectionReport m_report;
        private readonly float m_paperWidth, m_paperHeight;
        private readonly PageHeader m_header;
        private readonly PageFooter m_footer;
        private Page m_page;
        private float m_cursor;

        public SectionLayout(SectionReport report)
        {
            m_report = report;
            var settings = report.PageSettings;
            bool landscape = settings.Orientation == PageOrientation.Landscape;
            m_paperWidth = landscape ? settings.PaperHeight : settings.PaperWidth;
            m_paperHeight = landscape ? settings.PaperWidth : settings.PaperHeight;
            m_header = report.Sections.OfType<PageHeader>().FirstOrDefault();
            m_footer = report.Sections.OfType<PageFooter>().FirstOrDefault();
        }

        private Margins Margins { get { return m_report.PageSettings.Margins; } }
        private float BodyTop { get { return Margins.Top + (m_header != null ? m_header.Height : 0); } }
        private float BodyHeight
        {
            get { return Math.Max(0.5f, m_paperHeight - Margins.Top - Margins.Bottom - (m_header != null ? m_header.Height : 0) - (m_footer != null ? m_footer.Height : 0)); }
        }

        private void NewPage()
        {
            m_page = new Page(m_paperWidth, m_paperHeight);
            m_report.Document.Pages.Add(m_page);
            m_cursor = 0;
            if (m_header != null)
            {
                m_header.OnFormat();
                PlaceAll(m_header.Controls, Margins.Top, 0, float.MaxValue);
            }
            if (m_footer != null)
            {
                m_footer.OnFormat();
                PlaceAll(m_footer.Controls, m_paperHeight - Margins.Bottom - m_footer.Height, 0, float.MaxValue);
            }
        }

        private void PlaceAll(IEnumerable<ARControl> controls, float pageTop, float from, float to)
        {
            foreach (var control in controls.Where(c => c.Visible && c.Top >= from && c.Top < to))
                control.Render(m_page, Margins.Left + control.Left, pageTop + control.Top - from);
        }

        public void PrintDetail(Detail detail)
        {
            detail.OnFormat();
            var controls = detail.Controls.Where(c => c.Visible).ToList();
            float end = Math.Max(detail.Height, controls.Count == 0 ? 0 : controls.Max(c => c.Top + c.Height));
            var breaks = controls.OfType<PageBreak>().Select(b => b.Top).Where(t => t > 0 && t < end).Distinct().OrderBy(t => t).ToList();
            breaks.Add(end);
            float start = 0;
            if (m_page == null) NewPage();
            foreach (var bandEnd in breaks)
            {
                PrintBand(controls, start, bandEnd);
                start = bandEnd;
                // A break with nothing to show after it starts no page.
                if (bandEnd < end && HasContent(controls, bandEnd, end)) NewPage();
            }
        }

        private static bool HasContent(List<ARControl> controls, float from, float to)
        {
            return controls.Any(c => c.HasOutput && c.Top >= from && c.Top < to);
        }

        /// <summary>Flows the part of the detail from 'from' to 'to' (inches) over pages, never cutting a control that fits on a page.</summary>
        private void PrintBand(List<ARControl> controls, float from, float to)
        {
            float offset = from;
            while (offset < to)
            {
                float room = BodyHeight - m_cursor;
                float cut = Math.Min(to, offset + room);
                foreach (var c in controls)
                    if (c.Top > offset && c.Top < cut && c.Top + c.Height > cut && c.Height <= BodyHeight)
                        cut = c.Top;
                if (cut <= offset)
                {
                    if (m_cursor > 0) { NewPage(); continue; }
                    cut = Math.Min(to, offset + room);
                }
                PlaceAll(controls, BodyTop + m_cursor, offset, cut);
                m_cursor += cut - offset;
                offset = cut;
                if (offset >= to) break;
                if (!HasContent(controls, offset, to))
                {
                    // Nothing to show is left: the page is full, and the next band or record starts a new one.
                    m_cursor = BodyHeight;
                    break;
                }
                NewPage();
            }
        }

        public void Finish()
        {
            if (m_page == null) NewPage();
        }
    }
}
