// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports), outside code not served by any registry.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.Document.Section;
using GrapeCity.ActiveReports.SectionReportModel;

namespace GrapeCity.ActiveReports
{
    /// <summary>
    /// A report made of a page header, detail and page footer. Run() raises ReportStart, DataInitialize and FetchData,
    /// prints the detail once per record (once when no handler sets EOF to false) and lays the sections out on pages
    /// into Document.Pages: header at the top margin, footer above the bottom margin, the detail flowed between them,
    /// a new page at every PageBreak and wherever the next control no longer fits.
    /// </summary>
    public class SectionReport : Component, ISupportInitialize
    {
        private const int MaxRecords = 10000;
        private readonly SectionCollection m_sections = new SectionCollection();
        private readonly PageSettings m_pageSettings = new PageSettings();
        private readonly DDCssLib.StyleSheet m_styleSheet = new DDCssLib.StyleSheet();
        private readonly SectionDocument m_document = new SectionDocument();

        public SectionCollection Sections { get { return m_sections; } }
        public PageSettings PageSettings { get { return m_pageSettings; } }
        public DDCssLib.StyleSheet StyleSheet { get { return m_styleSheet; } }
        public SectionDocument Document { get { return m_document; } }
        public float PrintWidth { get; set; } = 6.5f;
        public bool MasterReport { get; set; }

        public event EventHandler ReportStart;
        public event EventHandler DataInitialize;
        public event FetchEventHandler FetchData;

        public delegate void FetchEventHandler(object sender, FetchEventArgs eArgs);

        /// <summary>Data fetch of one record; a handler sets EOF to false while there are more records.</summary>
        public class FetchEventArgs : EventArgs
        {
            public bool EOF { get; set; } = true;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>Builds the document's pages anew.</summary>
        public void Run()
        {
            ReportStart?.Invoke(this, EventArgs.Empty);
            DataInitialize?.Invoke(this, EventArgs.Empty);
            m_document.Pages.Clear();
            var layout = new SectionLayout(this);
            for (int record = 0; record < MaxRecords; record++)
            {
                var fetch = new FetchEventArgs();
                FetchData?.Invoke(this, fetch);
                foreach (var detail in m_sections.OfType<Detail>())
                    layout.PrintDetail(detail);
                if (fetch.EOF) break;
            }
            layout.Finish();
        }
    }
}
