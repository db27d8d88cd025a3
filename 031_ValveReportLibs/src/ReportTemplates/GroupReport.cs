/*
 * Renders a grouped report whose rows come from the GroupData list of a MultiRequestDTO held in
 * _req, printing one dynamically chosen subreport per row. Before each document pass the report
 * rewinds its row cursor, binds GroupData as its data source and rewrites its title parameters
 * from the request. As each detail row prints, the subreport's BeforePrint pulls the next row
 * through GetNextRowData, picks a report type from the row's GroupType, creates an instance from
 * the matching Type property and hands it parameters, styles, series or table cells. The Type
 * properties and _req must therefore be set before the document is built, and _pageFooter fills
 * the bottom-margin label on every page.
 */
using DevExpress.XtraReports.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ValveReportLibs.EntityRequest;
using ValveReportLibs.Models;

namespace ValveReportLibs.ReportTemplates;

public partial class GroupReport : DevExpress.XtraReports.UI.XtraReport
{
    /// <summary>
    /// Cursor into GroupData for GetNextRowData. It is set to zero in the constructor and again
    /// before each document pass, so every pass of the same instance walks the list from the
    /// start.
    /// </summary>
    private int _rowIndex;

    /// <summary>
    /// Request read by every handler. Only a MultiRequestDTO is used, so null or any other object
    /// leaves the default data source and titles in place and makes each subreport row return early
    /// without assigning a report.
    /// </summary>
    public object _req { get; set; }
    /// <summary>
    /// Report types the subreport instantiates per row, each matched to one GroupType value in
    /// xrSubreport1_BeforePrint (this one to "3"). Each needs a public parameterless constructor,
    /// or Activator.CreateInstance throws; a type that is not an XtraReport leaves the subreport's
    /// previous report source in place.
    /// </summary>
    public Type _groupReporttype3 { get; set; }
    public Type _groupReporttype2 { get; set; }
    public Type _groupReporttype1 { get; set; }
    public Type _groupReporttype4 { get; set; }
    /// <summary>
    /// The three chart types receive the row's axis names and range as parameters. They receive its
    /// series data only when the created instance is the matching GroupChartSubReport,
    /// GroupTimeChartSubReport or GroupOvdKpiChartSubReport class.
    /// </summary>
    public Type _groupReporttypeChart { get; set; }
    public Type _groupReporttypeTimeChart { get; set; }
    public Type _groupReporttypeOvdKpiChart { get; set; }
    /// <summary>
    /// The page-break type is created without parameters or row data, and selecting it is what
    /// hides the group-footer line for that row.
    /// </summary>
    public Type _groupReporttypePageBreak { get; set; }
    /// <summary>
    /// Table header and row types receive column alignments plus either TableHeaders or RowContent.
    /// They receive them only when the created instance is GroupTabHeaderSubReport or
    /// GroupTabRowSubReport.
    /// </summary>
    public Type _groupReporttypeTabHeader { get; set; }
    public Type _groupReporttypeTabRow { get; set; }
    public Type _groupReporttypeSeqParam { get; set; }
    public Type _groupReporttypeConfig2 { get; set; }
    public Type _groupReporttypeConfig3 { get; set; }
    public Type _groupReporttypeConfigIV { get; set; }
    public Type _groupReporttypeConfig4 { get; set; }
    /// <summary>
    /// Footer text is copied into the bottom-margin label each time it prints. A null or empty
    /// value prints a blank label instead of the designer text.
    /// </summary>
    public string _pageFooter { get; set; }


    /// <summary>
    /// Builds the designer layout first, then starts with no request, no subreport types and no
    /// footer. The Chart and SeqParam types are not assigned here, but as reference-typed
    /// auto-properties they also start as null.
    /// </summary>
    public GroupReport()
    {
        // Must run before anything touches bands or parameters, because it creates them and
        // attaches the three BeforePrint handlers this class relies on.
        InitializeComponent();
        _req = null;
        _rowIndex = 0;
        _groupReporttype3 = null;
        _groupReporttype2 = null;
        _groupReporttype1 = null;
        _groupReporttype4 = null;
        _groupReporttypePageBreak = null;
        _groupReporttypeTabHeader = null;
        _groupReporttypeTabRow = null;
        _groupReporttypeConfig2 = null;
        _groupReporttypeConfig3 = null;
        _groupReporttypeConfig4 = null;
        _groupReporttypeConfigIV = null;
        _groupReporttypeTimeChart = null;
        _groupReporttypeOvdKpiChart = null;
        _pageFooter = null;
    }


    /// <summary>
    /// Runs at the start of each document build, before any band prints, so the cursor, data source
    /// and titles are in place when the detail rows later ask for their data.
    /// </summary>
    private void GroupReport_BeforePrint(object sender, CancelEventArgs e)
    {
        // Rewinding here lets the same instance be rendered more than once, with the subreport
        // walking GroupData from its first entry on every pass.
        _rowIndex = 0;
        // _req is read fresh on each pass, so a request assigned after construction but before the
        // document is built is picked up.
        var source = GetGroupReportData();
        if (source is not null)
        {
            // A null result keeps objectDataSource1, whose DataSourceType is null, as the data
            // source. Otherwise the GroupData list drives the detail rows and the GroupId grouping
            // and [GroupName] header set in the designer.
            DataSource = source;
        }

        // Runs after the data source swap. Its parameter values feed the ?ReportTitle and
        // ?SecondTitle bindings of the two report-header labels.
        SetReportTitle();
    }
    /// <summary>
    /// Replaces the report's parameters with values from the first ReportTitles entry. Further
    /// entries are ignored, and a request without titles leaves the designer parameters untouched.
    /// </summary>
    private void SetReportTitle()
    {
        // The pattern match guards the indexing below: ReportTitles[0] is read only when the list
        // exists and has at least one entry.
        if (_req is MultiRequestDTO req && req.ReportTitles is not null && req.ReportTitles.Count > 0)
        {
            // Clearing drops the designer's ReportTitle and SecondTitle parameters, so a null
            // title is absent afterwards rather than kept with an older value. Example: Title "A"
            // with SecondTitle null leaves one parameter, ReportTitle = "A".
            Parameters.Clear();
            if (req.ReportTitles[0].Title is not null)
            {
                Parameters.Add(new()
                {
                    Name = "ReportTitle",
                    Value = req.ReportTitles[0].Title
                });
            }
            // Checked independently of Title, so a request may supply either title on its own.
            if (req.ReportTitles[0].SecondTitle is not null)
            {
                Parameters.Add(new()
                {
                    Name = "SecondTitle",
                    Value = req.ReportTitles[0].SecondTitle
                });
            }
        }
    }

    /// <summary>
    /// Returns the list to bind as the report's data source, or null when _req is not a
    /// MultiRequestDTO. A null GroupData inside a valid request also comes back as null.
    /// </summary>
    private IList<ReportField>? GetGroupReportData()
    {
        var req = _req as MultiRequestDTO;
        if (req is null)
        {
            return null;
        }


        // GetNextRowData reads the same list again entry by entry, so the list's order decides
        // which subreport configuration each detail row's event uses.
        return req.GroupData;
    }

    /// <summary>
    /// Hands out GroupData entries one at a time and advances the shared _rowIndex cursor. Each
    /// call consumes one entry, so any other caller shifts which row the subreport sees next.
    /// Example: with three entries, successive calls return entries 0, 1 and 2, then null, leaving
    /// _rowIndex at 3 until the next document pass resets it.
    /// </summary>
    public object? GetNextRowData()
    {
        if (_req is null)
        {
            return null;
        }

        var req = _req as MultiRequestDTO;
        // A null list, an empty list or a cursor outside 0..Count-1 all give null rather than an
        // index exception, and the cursor is not advanced in those cases.
        if (req is null || req.GroupData is null || (req.GroupData.Count <= 0) || (_rowIndex < 0 || _rowIndex >= req.GroupData.Count))
            return null;

        var row = req.GroupData[_rowIndex];
        // The cursor is advanced only after a successful read, so it stops at Count once the list
        // is exhausted.
        _rowIndex++;

        return row;
    }


    /// <summary>
    /// Fires before the subreport prints in each detail row and replaces its report source with a
    /// fresh instance chosen by the row's GroupType. Most cases follow one order: create the
    /// instance, attach it, clear its parameters, then copy row data into parameters or into the
    /// instance's lists. The XRSubreport control is shared across rows, so a case that creates
    /// nothing leaves the previous row's source attached.
    /// </summary>
    private void xrSubreport1_BeforePrint(object sender, CancelEventArgs e)
    {
        var row = GetNextRowData();
        // Past the end of GroupData, or with no usable request, the handler returns without
        // changing the report source or the footer line.
        if (row is null)
        {
            return;
        }

        // A row that is not a ReportField becomes null here; its null GroupType then falls to the
        // default case and throws.
        var rowData = row as ReportField;

        // Holds the current source only until a case overwrites it with the new instance, which
        // the case then fills with parameters.
        var report = ((XRSubreport)sender).ReportSource;
        // Shown again for every row so that only a PageBreak row hides it. The group footer uses
        // the value left by the last detail row handled before the footer prints.
        xrLine1.Visible = true;

        // GroupType is matched exactly and case-sensitively against the listed values; anything
        // else, including null, reaches the default case and throws.
        switch (rowData?.GroupType)
        {
            // Two-field row: it needs at least two FieldArray entries, which become FieldData1 and
            // FieldData2.
            case "1":
                if (_groupReporttype1 is not null)
                {
                    // Activator.CreateInstance throws if the type has no public parameterless
                    // constructor. A type that is not an XtraReport yields null through the as
                    // cast, and the case ends without touching the subreport.
                    report = Activator.CreateInstance(_groupReporttype1) as XtraReport;
                    if (report is not null)
                    {
                        ((XRSubreport)sender).ReportSource = report;
                        // Cleared so that only the FieldData parameters added below exist on the
                        // new instance, whatever parameters its own layout declared.
                        report.Parameters.Clear();
                        // With fewer entries than needed, no parameters are added at all rather
                        // than a partial set; entries beyond the second are ignored.
                        if (rowData.FieldArray is not null && rowData.FieldArray.Count >= 2)
                        {
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData1",
                                Value = rowData.FieldArray[0]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData2",
                                Value = rowData.FieldArray[1]
                            });
                        }

                        if (rowData is not null)
                        {
                            // Styles reach the subreport only when the instance derives from
                            // GroupBaseSubReport. Its _styles list is emptied first and then
                            // filled, so it holds exactly the row's styles.
                            if (report is GroupBaseSubReport subReport && rowData.Styles is not null)
                            {
                                subReport._styles.Clear();
                                if (rowData.Styles is not null)
                                    subReport._styles.AddRange(rowData.Styles);
                            }
                        }
                    }
                }
                break;
            // Four-field row: FieldArray[0] through FieldArray[3] become FieldData1 through
            // FieldData4.
            case "2":
                if (_groupReporttype2 is not null)
                {
                    report = Activator.CreateInstance(_groupReporttype2) as XtraReport;
                    if (report is not null)
                    {
                        ((XRSubreport)sender).ReportSource = report;
                        report.Parameters.Clear();
                        // Example: a FieldArray of three entries fails this check, so the new
                        // instance prints with an empty parameter collection.
                        if (rowData.FieldArray is not null && rowData.FieldArray.Count >= 4)
                        {
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData1",
                                Value = rowData.FieldArray[0]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData2",
                                Value = rowData.FieldArray[1]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData3",
                                Value = rowData.FieldArray[2]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData4",
                                Value = rowData.FieldArray[3]
                            });
                        }
                        if (rowData is not null)
                        {
                            if (report is GroupBaseSubReport subReport && rowData.Styles is not null)
                            {
                                subReport._styles.Clear();
                                if (rowData.Styles is not null)
                                    subReport._styles.AddRange(rowData.Styles);
                            }
                        }
                    }
                }
                break;
            // Six-field row mapped to FieldData1 through FieldData6. Five or fewer entries add
            // none of them.
            case "3":
                if (_groupReporttype3 is not null)
                {
                    report = Activator.CreateInstance(_groupReporttype3) as XtraReport;
                    if (report is not null)
                    {
                        ((XRSubreport)sender).ReportSource = report;
                        report.Parameters.Clear();
                        if (rowData.FieldArray is not null && rowData.FieldArray.Count >= 6)
                        {
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData1",
                                Value = rowData.FieldArray[0]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData2",
                                Value = rowData.FieldArray[1]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData3",
                                Value = rowData.FieldArray[2]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData4",
                                Value = rowData.FieldArray[3]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData5",
                                Value = rowData.FieldArray[4]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData6",
                                Value = rowData.FieldArray[5]
                            });
                        }
                        if (rowData is not null)
                        {
                            if (report is GroupBaseSubReport subReport && rowData.Styles is not null)
                            {
                                subReport._styles.Clear();
                                if (rowData.Styles is not null)
                                    subReport._styles.AddRange(rowData.Styles);
                            }
                        }
                    }
                }
                break;
            // Eight-field row mapped to FieldData1 through FieldData8 under the same
            // all-or-nothing count check.
            case "4":
                if (_groupReporttype4 is not null)
                {
                    report = Activator.CreateInstance(_groupReporttype4) as XtraReport;
                    if (report is not null)
                    {
                        ((XRSubreport)sender).ReportSource = report;
                        report.Parameters.Clear();
                        // Example: eight entries give FieldData1 from index 0 through FieldData8
                        // from index 7.
                        if (rowData.FieldArray is not null && rowData.FieldArray.Count >= 8)
                        {
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData1",
                                Value = rowData.FieldArray[0]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData2",
                                Value = rowData.FieldArray[1]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData3",
                                Value = rowData.FieldArray[2]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData4",
                                Value = rowData.FieldArray[3]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData5",
                                Value = rowData.FieldArray[4]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData6",
                                Value = rowData.FieldArray[5]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData7",
                                Value = rowData.FieldArray[6]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData8",
                                Value = rowData.FieldArray[7]
                            });
                        }
                        if (rowData is not null)
                        {
                            if (report is GroupBaseSubReport subReport && rowData.Styles is not null)
                            {
                                subReport._styles.Clear();
                                if (rowData.Styles is not null)
                                    subReport._styles.AddRange(rowData.Styles);
                            }
                        }
                    }
                }
                break;
            // Chart row: its parameters come from the row's Axis object instead of FieldArray, and
            // its series data is copied only into a GroupChartSubReport instance.
            case "Chart":
                if (_groupReporttypeChart is not null)
                {
                    report = Activator.CreateInstance(_groupReporttypeChart) as XtraReport;
                    if (report is not null)
                    {
                        ((XRSubreport)sender).ReportSource = report;
                        report.Parameters.Clear();
                        // Without an Axis, the chart instance keeps an empty parameter collection
                        // after the clear above.
                        if (rowData.Axis is not null)
                        {
                            // Each axis name or range is added only when present, so a chart may
                            // receive any subset of the five parameters. For example, setting only
                            // AxisX1Name and AxisY1Name gives exactly those two.
                            if (rowData.Axis.AxisX1Name is not null)
                                report.Parameters.Add(new()
                                {
                                    Name = "AxisX1Name",
                                    Value = rowData.Axis.AxisX1Name
                                });

                            if (rowData.Axis.AxisY1Name is not null)
                                report.Parameters.Add(new()
                                {
                                    Name = "AxisY1Name",
                                    Value = rowData.Axis.AxisY1Name
                                });

                            if (rowData.Axis.AxisX2Name is not null)
                                report.Parameters.Add(new()
                                {
                                    Name = "AxisX2Name",
                                    Value = rowData.Axis.AxisX2Name
                                });

                            if (rowData.Axis.AxisY2Name is not null)
                                report.Parameters.Add(new()
                                {
                                    Name = "AxisY2Name",
                                    Value = rowData.Axis.AxisY2Name
                                });

                            if (rowData.Axis.AxisRange is not null)
                                report.Parameters.Add(new()
                                {
                                    Name = "AxisRange",
                                    Value = rowData.Axis.AxisRange
                                });
                        }
                        if (rowData is not null)
                        {
                            // The series list is emptied and refilled with the row's SeriesData; a
                            // null SeriesData leaves the list untouched.
                            if (report is GroupChartSubReport subReport && rowData.SeriesData is not null)
                            {
                                subReport._chartSeriesDatas.Clear();
                                subReport._chartSeriesDatas.AddRange(rowData.SeriesData);
                            }
                        }
                    }
                }
                break;
            // Time-based chart row, handled like Chart except that series data goes only into a
            // GroupTimeChartSubReport.
            case "TimeChart":
                if (_groupReporttypeTimeChart is not null)
                {
                    report = Activator.CreateInstance(_groupReporttypeTimeChart) as XtraReport;
                    if (report is not null)
                    {
                        ((XRSubreport)sender).ReportSource = report;
                        report.Parameters.Clear();
                        if (rowData.Axis is not null)
                        {
                            if (rowData.Axis.AxisX1Name is not null)
                                report.Parameters.Add(new()
                                {
                                    Name = "AxisX1Name",
                                    Value = rowData.Axis.AxisX1Name
                                });

                            if (rowData.Axis.AxisY1Name is not null)
                                report.Parameters.Add(new()
                                {
                                    Name = "AxisY1Name",
                                    Value = rowData.Axis.AxisY1Name
                                });

                            if (rowData.Axis.AxisX2Name is not null)
                                report.Parameters.Add(new()
                                {
                                    Name = "AxisX2Name",
                                    Value = rowData.Axis.AxisX2Name
                                });

                            if (rowData.Axis.AxisY2Name is not null)
                                report.Parameters.Add(new()
                                {
                                    Name = "AxisY2Name",
                                    Value = rowData.Axis.AxisY2Name
                                });

                            if (rowData.Axis.AxisRange is not null)
                                report.Parameters.Add(new()
                                {
                                    Name = "AxisRange",
                                    Value = rowData.Axis.AxisRange
                                });
                        }
                        if (rowData is not null)
                        {
                            if (report is GroupTimeChartSubReport subReport && rowData.SeriesData is not null)
                            {
                                subReport._chartSeriesDatas.Clear();
                                subReport._chartSeriesDatas.AddRange(rowData.SeriesData);
                            }
                        }
                    }
                }
                break;
            // KPI chart row, handled like Chart except that series data goes only into a
            // GroupOvdKpiChartSubReport.
            case "OVDKPIChart":
                if (_groupReporttypeOvdKpiChart is not null)
                {
                    report = Activator.CreateInstance(_groupReporttypeOvdKpiChart) as XtraReport;
                    if (report is not null)
                    {
                        ((XRSubreport)sender).ReportSource = report;
                        report.Parameters.Clear();
                        if (rowData.Axis is not null)
                        {
                            if (rowData.Axis.AxisX1Name is not null)
                                report.Parameters.Add(new()
                                {
                                    Name = "AxisX1Name",
                                    Value = rowData.Axis.AxisX1Name
                                });

                            if (rowData.Axis.AxisY1Name is not null)
                                report.Parameters.Add(new()
                                {
                                    Name = "AxisY1Name",
                                    Value = rowData.Axis.AxisY1Name
                                });

                            if (rowData.Axis.AxisX2Name is not null)
                                report.Parameters.Add(new()
                                {
                                    Name = "AxisX2Name",
                                    Value = rowData.Axis.AxisX2Name
                                });

                            if (rowData.Axis.AxisY2Name is not null)
                                report.Parameters.Add(new()
                                {
                                    Name = "AxisY2Name",
                                    Value = rowData.Axis.AxisY2Name
                                });

                            if (rowData.Axis.AxisRange is not null)
                                report.Parameters.Add(new()
                                {
                                    Name = "AxisRange",
                                    Value = rowData.Axis.AxisRange
                                });
                        }
                        if (rowData is not null)
                        {
                            if (report is GroupOvdKpiChartSubReport subReport && rowData.SeriesData is not null)
                            {
                                subReport._chartSeriesDatas.Clear();
                                subReport._chartSeriesDatas.AddRange(rowData.SeriesData);
                            }
                        }
                    }
                }
                break;
            // Page-break row: the instance is attached with its own parameters untouched and
            // receives no row data.
            case "PageBreak":
                if (_groupReporttypePageBreak is not null)
                {
                    report = Activator.CreateInstance(_groupReporttypePageBreak) as XtraReport;
                    if (report is not null)
                    {
                        ((XRSubreport)sender).ReportSource = report;
                        // Hides the group-footer line for this row only; the next row's handler
                        // shows it again.
                        xrLine1.Visible = false;
                    }
                }
                break;
            // Table header row: its parameters are not cleared here. Headers and alignments are
            // copied only into a GroupTabHeaderSubReport, and only when TableHeaders is present.
            case "TableHeader":
                if (_groupReporttypeTabHeader is not null)
                {
                    report = Activator.CreateInstance(_groupReporttypeTabHeader) as XtraReport;
                    if (report is not null)
                    {
                        ((XRSubreport)sender).ReportSource = report;
                        if (rowData is not null)
                        {
                            if (report is GroupTabHeaderSubReport subReport && rowData.TableHeaders is not null)
                            {
                                subReport._headers.Clear();
                                subReport._headers.AddRange(rowData.TableHeaders);
                                // Alignments are cleared even when the row has none, so a header
                                // row without Alignments ends with an empty list.
                                subReport._alignments.Clear();
                                if (rowData.Alignments is not null)
                                    subReport._alignments.AddRange(rowData.Alignments);
                            }
                        }
                    }
                }
                break;
            // Table body row: parameters are cleared, then RowContent and alignments go only into
            // a GroupTabRowSubReport, and only when RowContent is present.
            case "TableRow":
                if (_groupReporttypeTabRow is not null)
                {
                    report = Activator.CreateInstance(_groupReporttypeTabRow) as XtraReport;
                    if (report is not null)
                    {
                        ((XRSubreport)sender).ReportSource = report;
                        report.Parameters.Clear();
                        if (rowData is not null)
                        {
                            // With RowContent null, neither list is touched, including the
                            // alignments.
                            if (report is GroupTabRowSubReport subReport && rowData.RowContent is not null)
                            {
                                subReport._rowContent.Clear();
                                subReport._rowContent.AddRange(rowData.RowContent);
                                subReport._alignments.Clear();
                                if (rowData.Alignments is not null)
                                    subReport._alignments.AddRange(rowData.Alignments);
                            }
                        }
                    }
                }
                break;
            // Sequence-parameter row mapped like type "1": at least two FieldArray entries give
            // FieldData1 and FieldData2.
            case "SeqParam":
                if (_groupReporttypeSeqParam is not null)
                {
                    report = Activator.CreateInstance(_groupReporttypeSeqParam) as XtraReport;
                    if (report is not null)
                    {
                        ((XRSubreport)sender).ReportSource = report;
                        report.Parameters.Clear();
                        if (rowData.FieldArray is not null && rowData.FieldArray.Count >= 2)
                        {
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData1",
                                Value = rowData.FieldArray[0]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData2",
                                Value = rowData.FieldArray[1]
                            });
                        }

                        if (rowData is not null)
                        {
                            if (report is GroupBaseSubReport subReport && rowData.Styles is not null)
                            {
                                subReport._styles.Clear();
                                if (rowData.Styles is not null)
                                    subReport._styles.AddRange(rowData.Styles);
                            }
                        }
                    }
                }
                break;
            // Five-field row mapped to FieldData1 through FieldData5.
            case "Config2":
                if (_groupReporttypeConfig2 is not null)
                {
                    report = Activator.CreateInstance(_groupReporttypeConfig2) as XtraReport;
                    if (report is not null)
                    {
                        ((XRSubreport)sender).ReportSource = report;
                        report.Parameters.Clear();
                        // Needs five entries, one fewer than type "3", and is likewise all or
                        // nothing.
                        if (rowData.FieldArray is not null && rowData.FieldArray.Count >= 5)
                        {
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData1",
                                Value = rowData.FieldArray[0]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData2",
                                Value = rowData.FieldArray[1]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData3",
                                Value = rowData.FieldArray[2]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData4",
                                Value = rowData.FieldArray[3]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData5",
                                Value = rowData.FieldArray[4]
                            });
                        }
                        if (rowData is not null)
                        {
                            if (report is GroupBaseSubReport subReport && rowData.Styles is not null)
                            {
                                subReport._styles.Clear();
                                if (rowData.Styles is not null)
                                    subReport._styles.AddRange(rowData.Styles);
                            }
                        }
                    }
                }
                break;
            // Seven-field row mapped to FieldData1 through FieldData7.
            case "Config3":
                if (_groupReporttypeConfig3 is not null)
                {
                    report = Activator.CreateInstance(_groupReporttypeConfig3) as XtraReport;
                    if (report is not null)
                    {
                        ((XRSubreport)sender).ReportSource = report;
                        report.Parameters.Clear();
                        if (rowData.FieldArray is not null && rowData.FieldArray.Count >= 7)
                        {
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData1",
                                Value = rowData.FieldArray[0]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData2",
                                Value = rowData.FieldArray[1]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData3",
                                Value = rowData.FieldArray[2]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData4",
                                Value = rowData.FieldArray[3]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData5",
                                Value = rowData.FieldArray[4]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData6",
                                Value = rowData.FieldArray[5]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData7",
                                Value = rowData.FieldArray[6]
                            });
                        }
                        if (rowData is not null)
                        {
                            if (report is GroupBaseSubReport subReport && rowData.Styles is not null)
                            {
                                subReport._styles.Clear();
                                if (rowData.Styles is not null)
                                    subReport._styles.AddRange(rowData.Styles);
                            }
                        }
                    }
                }
                break;
            // Nine-field row mapped to FieldData1 through FieldData9.
            case "ConfigIV":
                if (_groupReporttypeConfigIV is not null)
                {
                    report = Activator.CreateInstance(_groupReporttypeConfigIV) as XtraReport;
                    if (report is not null)
                    {
                        ((XRSubreport)sender).ReportSource = report;
                        report.Parameters.Clear();
                        if (rowData.FieldArray is not null && rowData.FieldArray.Count >= 9)
                        {
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData1",
                                Value = rowData.FieldArray[0]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData2",
                                Value = rowData.FieldArray[1]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData3",
                                Value = rowData.FieldArray[2]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData4",
                                Value = rowData.FieldArray[3]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData5",
                                Value = rowData.FieldArray[4]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData6",
                                Value = rowData.FieldArray[5]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData7",
                                Value = rowData.FieldArray[6]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData8",
                                Value = rowData.FieldArray[7]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData9",
                                Value = rowData.FieldArray[8]
                            });
                        }
                        if (rowData is not null)
                        {
                            if (report is GroupBaseSubReport subReport && rowData.Styles is not null)
                            {
                                subReport._styles.Clear();
                                if (rowData.Styles is not null)
                                    subReport._styles.AddRange(rowData.Styles);
                            }
                        }
                    }
                }
                break;
            // Also nine fields, handled the same way as ConfigIV but created from its own report
            // type.
            case "Config4":
                if (_groupReporttypeConfig4 is not null)
                {
                    report = Activator.CreateInstance(_groupReporttypeConfig4) as XtraReport;
                    if (report is not null)
                    {
                        ((XRSubreport)sender).ReportSource = report;
                        report.Parameters.Clear();
                        // Example: a FieldArray of ten entries passes, and only the first nine
                        // become parameters.
                        if (rowData.FieldArray is not null && rowData.FieldArray.Count >= 9)
                        {
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData1",
                                Value = rowData.FieldArray[0]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData2",
                                Value = rowData.FieldArray[1]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData3",
                                Value = rowData.FieldArray[2]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData4",
                                Value = rowData.FieldArray[3]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData5",
                                Value = rowData.FieldArray[4]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData6",
                                Value = rowData.FieldArray[5]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData7",
                                Value = rowData.FieldArray[6]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData8",
                                Value = rowData.FieldArray[7]
                            });
                            report.Parameters.Add(new()
                            {
                                Name = "FieldData9",
                                Value = rowData.FieldArray[8]
                            });
                        }
                        if (rowData is not null)
                        {
                            if (report is GroupBaseSubReport subReport && rowData.Styles is not null)
                            {
                                subReport._styles.Clear();
                                if (rowData.Styles is not null)
                                    subReport._styles.AddRange(rowData.Styles);
                            }
                        }
                    }
                }
                break;
            // Reached for an unknown GroupType, a null GroupType or a row that is not a
            // ReportField; the exception propagates out of the print event.
            default:
                throw new InvalidOperationException("Invalid report type.");
        }

    }

    /// <summary>
    /// Fills the bottom-margin label, which prints on every page, from _pageFooter each time the
    /// label prints.
    /// </summary>
    private void xrLabel2_BeforePrint(object sender, System.ComponentModel.CancelEventArgs e)
    {
        
        // InitializeComponent attaches this handler only to xrLabel2, so sender is that label.
        XRLabel label = (XRLabel)sender;
        if (label is not null)
        {
            if(!String.IsNullOrEmpty(_pageFooter))
            {
                label.Text = _pageFooter;
            }
            else
            {
                // Setting an empty string, rather than skipping the assignment, keeps the designer
                // placeholder text from printing.
                label.Text = string.Empty;
            }
        }
    }
}
