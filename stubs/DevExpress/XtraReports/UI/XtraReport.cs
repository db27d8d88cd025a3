// Stand-in for DevExpress.XtraReports.UI.XtraReport (DevExpress reporting suite, not served).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using DevExpress.Drawing;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Parameters;

namespace DevExpress.XtraReports.UI
{
    /// <summary>
    /// A banded report: CreateDocument lays out its bands over the rows of DataSource (grouped by the group
    /// headers' fields) into Letter pages; ExportToPdf writes those pages as PDF.
    /// </summary>
    public class XtraReport : Band, ISupportInitialize
    {
        public XtraReport()
        {
            Font = new DXFont("Arial", 9.75F);
        }

        public BandCollection Bands { get; } = new BandCollection();
        public ParameterCollection Parameters { get; } = new ParameterCollection();
        public ParameterPanelLayoutItemCollection ParameterPanelLayoutItems { get; } = new ParameterPanelLayoutItemCollection();
        public ComponentStorageCollection ComponentStorage { get; } = new ComponentStorageCollection();
        /// <summary>An enumerable gives one detail row per item; anything else prints the detail band once.</summary>
        public object DataSource { get; set; }
        /// <summary>
        /// DataMember is stored but never read in this stub; DevExpress uses it to pick the list
        /// that the report iterates, such as one table of a DataSet.
        /// </summary>
        public string DataMember { get; set; }
        public DXMargins Margins { get; set; } = new DXMargins(100F, 100F, 100F, 100F);
        public string Version { get; set; }
        /// <summary>Letter paper in report units (1/100 inch).</summary>
        internal float PageWidth { get; set; } = 850F;
        internal float PageHeight { get; set; } = 1100F;
        public PageList Pages { get; } = new PageList();
        public PrintingSystem PrintingSystem { get; } = new PrintingSystem();

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Value of an expression: "?Name" a parameter, "[Field]" a member of the row, 'text' a literal.</summary>
        internal object Evaluate(string expression, object row)
        {
            var expr = (expression ?? "").Trim();
            // Only these three forms are recognised in this stub, and anything else comes back as
            // its own text; DevExpress parses a full expression language with operators and
            // functions.
            if (expr.StartsWith("?")) return Parameters[expr.Substring(1)]?.Value;
            if (expr.StartsWith("[") && expr.EndsWith("]")) return GetMember(row, expr.Substring(1, expr.Length - 2));
            if (expr.Length >= 2 && expr.StartsWith("'") && expr.EndsWith("'")) return expr.Substring(1, expr.Length - 2);
            return expr;
        }

        internal static object GetMember(object row, string name)
        {
            if (row == null || string.IsNullOrEmpty(name)) return null;
            if (row is IDictionary dict) return dict.Contains(name) ? dict[name] : null;
            var prop = row.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            return prop?.GetValue(row);
        }

        private List<object> GetRows()
        {
            if (DataSource is IEnumerable items && DataSource is not string)
                return items.Cast<object>().ToList();
            return new List<object> { null };
        }

        /// <summary>Raises BeforePrint and lays out the report header and the groups with their detail rows.</summary>
        internal List<RenderBlock> RenderFlow()
        {
            var blocks = new List<RenderBlock>();
            var ctx = new RenderContext { Report = this };
            if (!PrepareToPrint(ctx)) return blocks;
            void Emit(Band band, object row)
            {
                if (band == null) return;
                ctx.Row = row;
                var block = band.RenderBand(ctx);
                if (block != null) blocks.Add(block);
            }

            // Report footer bands are never laid out in this stub, while DevExpress prints a
            // report footer after the last group.
            foreach (var band in Bands.OfType<ReportHeaderBand>()) Emit(band, null);

            var headers = Bands.OfType<GroupHeaderBand>().OrderByDescending(h => h.Level).ToList();
            var footers = Bands.OfType<GroupFooterBand>().ToList();
            var rows = GetRows();
            if (headers.Count > 0 && rows.Any(r => r != null))
            {
                IOrderedEnumerable<object> ordered = rows.OrderBy(_ => 0);
                // Fields sorted Descending are left unsorted in this stub, whereas DevExpress
                // sorts them in descending order.
                foreach (var field in headers.SelectMany(h => h.GroupFields).Where(f => f.SortOrder == XRColumnSortOrder.Ascending))
                {
                    var name = field.FieldName;
                    ordered = ordered.ThenBy(r => GetMember(r, name) as IComparable);
                }
                rows = ordered.ToList();
            }

            string Key(object row, GroupHeaderBand header) =>
                string.Join("\u0001", header.GroupFields.Select(f => Convert.ToString(GetMember(row, f.FieldName))));
            GroupFooterBand FooterOf(GroupHeaderBand header) => footers.FirstOrDefault(f => f.Level == header.Level);

            object previous = null;
            for (int i = 0; i < rows.Count; i++)
            {
                var row = rows[i];
                int changed = 0;
                if (i > 0)
                {
                    changed = headers.Count;
                    for (int k = 0; k < headers.Count; k++)
                        if (Key(row, headers[k]) != Key(previous, headers[k])) { changed = k; break; }
                    for (int k = headers.Count - 1; k >= changed; k--) Emit(FooterOf(headers[k]), previous);
                }
                for (int k = changed; k < headers.Count; k++) Emit(headers[k], row);
                foreach (var detail in Bands.OfType<DetailBand>()) Emit(detail, row);
                previous = row;
            }
            if (rows.Count > 0)
                for (int k = headers.Count - 1; k >= 0; k--) Emit(FooterOf(headers[k]), previous);

            return blocks;
        }

        /// <summary>The report laid out as one block, as printed by an XRSubreport.</summary>
        internal RenderBlock RenderInline()
        {
            var block = new RenderBlock();
            float y = 0;
            foreach (var b in RenderFlow())
            {
                block.Add(b, Margins.Left, y);
                y += b.Height;
            }
            block.Height = y;
            return block;
        }

        /// <summary>Builds the pages: page header at the top of each page, bands flowing down, page footer and margin bands on every page.</summary>
        public void CreateDocument()
        {
            Pages.Clear();
            float contentTop = Margins.Top, contentBottom = PageHeight - Margins.Bottom;
            var pageHeader = Bands.OfType<PageHeaderBand>().FirstOrDefault();
            var pageFooter = Bands.OfType<PageFooterBand>().FirstOrDefault();
            float footerHeight = pageFooter?.HeightF ?? 0;
            var ctx = new RenderContext { Report = this };
            Page page = null;
            float y = 0, pageStart = 0;

            void Put(RenderBlock block, float top)
            {
                foreach (var item in block.Items)
                {
                    item.Translate(Margins.Left, top);
                    page.Items.Add(item);
                }
            }
            void NewPage()
            {
                page = new Page(PageWidth, PageHeight);
                Pages.Add(page);
                y = contentTop;
                var header = pageHeader?.RenderBand(ctx);
                if (header != null) { Put(header, y); y += header.Height; }
                pageStart = y;
            }
            void PlaceSegment(RenderBlock segment)
            {
                if (page == null) NewPage();
                while (true)
                {
                    float available = contentBottom - footerHeight - y;
                    if (segment.Height <= available + 0.01f || available < 1f) { Put(segment, y); y += segment.Height; return; }
                    if (y > pageStart + 0.01f) { NewPage(); continue; }
                    var rest = segment.SplitAt(available);
                    Put(segment, y);
                    NewPage();
                    segment = rest;
                }
            }

            foreach (var block in RenderFlow())
            {
                var segments = new List<RenderBlock> { block };
                var current = block;
                while (current.Breaks.Count > 0)
                {
                    current = current.SplitAt(current.Breaks.Min());
                    segments.Add(current);
                }
                for (int k = 0; k < segments.Count; k++)
                {
                    if (k > 0) NewPage();
                    PlaceSegment(segments[k]);
                }
            }
            if (page == null) NewPage();

            for (int i = 0; i < Pages.Count; i++)
            {
                page = Pages[i];
                page.Number = i + 1;
                page.Total = Pages.Count;
                var footer = pageFooter?.RenderBand(ctx);
                if (footer != null) Put(footer, contentBottom - footer.Height);
                foreach (var band in Bands.OfType<TopMarginBand>())
                {
                    var b = band.RenderBand(ctx);
                    if (b != null) Put(b, 0);
                }
                foreach (var band in Bands.OfType<BottomMarginBand>())
                {
                    var b = band.RenderBand(ctx);
                    if (b != null) Put(b, contentBottom);
                }
            }
        }

        /// <summary>Writes the pages (built first if CreateDocument has not run) to the stream as PDF, leaving it open.</summary>
        public void ExportToPdf(Stream stream)
        {
            if (Pages.Count == 0) CreateDocument();
            PdfWriter.Export(Pages, PrintingSystem.ContinuousPageNumbering, stream);
        }
    }
}
