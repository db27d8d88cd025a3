/*
 * Plain data classes that carry report requests, chart axis and series settings, and template
 * layouts; they hold no logic beyond constructors that set defaults. ReportData fills
 * ChartAxisNames.AxisRange and ChartSeriesData.Color, and ReportTemplateProc fills TemplateData
 * from JSON with Json.NET.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using ValveReportLibs.Models;

namespace ReportAdapterLibrary.Models
{
    /// <summary>
    /// Dispose only suppresses finalization; the class holds no resources, so wrapping it in a
    /// using block releases nothing.
    /// </summary>
    public class BaseRequestDTO : IDisposable
    {
        public BaseRequestDTO()
        {
            ReportId = null;
            PageFooter = null;
        }
        public string ReportId { get; set; }
        public string PageFooter { get; set; }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }
    }//BaseRequestDTO

    public class ChartAxisNames
    {
        public string AxisX1Name { get; set; }
        public string AxisY1Name { get; set; }
        public string AxisX2Name { get; set; }
        public string AxisY2Name { get; set; }
        public string AxisX1I18nKey { get; set; }
        public string AxisY1I18nKey { get; set; }
        public string AxisX2I18nKey { get; set; }
        public string AxisY2I18nKey { get; set; }
        /// <summary>
        /// Pipe-separated range slots that ReportData.SetAxisRange builds by repeated appends, e.g.
        /// "||14|86||||"; it starts null, which the first append treats as an empty string.
        /// </summary>
        public string AxisRange { get; set; }
    }//ChartAxisNames

    public class ChartSeriesData
    {
        public string AxisX { get; set; }
        public string AxisY { get; set; }
        /// <summary>
        /// ConvertReportData fills this with one string of pipe-separated numbers such as
        /// "10.2|2.0|9.3".
        /// </summary>
        public string Points { get; set; }
        public string SeriesName { get; set; }
        public string I18nKey { get; set; }
        /// <summary>
        /// Set by ReportData.SetSeriesColor to a signed decimal ARGB value, or to an empty string
        /// when the series index is past the palette.
        /// </summary>
        public string Color { get; set; }
    }//ChartSeriesData

    public class ChartSeriesPoint
    {
        public double x { get; set; }
        public double y { get; set; }
    }//ChartSeriesPoint

    //  chart series configuration
    public class ChartSeriesCfg
    {
        public int AxisX { get; set; }
        public int AxisY { get; set; }
        public string SeriesName { get; set; }
    }//ChartSeriesCfg

    public class TemplateData
    {
        public TemplateData()
        {
            ReportType = null;
            // Lists start empty rather than null so callers can add to them at once; Json.NET
            // fills these existing lists, so they stay empty when the JSON omits the property.
            ReportTitles = new List<ReportTitle>();
            GroupData = new List<ReportGroup>();
        }
        public string ReportType { get; set; }          //dynamic_customized or general
        public List<ReportTitle> ReportTitles { get; set; }
        public List<ReportGroup> GroupData { get; set; }
    }//TemplateData

    public class ReportGroup
    {
        public ReportGroup()
        {
            GroupName = null;
            GroupId = 0;
            Key = null;
            i18nLableKey = null;
            RowData = new List<ReportRow>();
        }
        public int GroupId { get; set; }
        public string GroupName { get; set; }
        public string Key { get; set; }
        public string i18nLableKey { get; set; }
        public List<ReportRow> RowData { get; set; }
    }
}
