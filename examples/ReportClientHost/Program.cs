/*
 * Builds one report request in memory and sends it to a report service. ReportData fills the start
 * of the report first, the program appends its own groups to the first request, and ReportData
 * helpers complete the chart's series colors and axis ranges. The whole request is then serialized
 * to JSON and passed to ReportAgent with the address and port from the arguments. The exit code is
 * 0 only when the returned PDF path exists on disk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ReportAdapterLibrary;
using ValveReportLibs.EntityRequest;
using ValveReportLibs.Models;

namespace ReportClientHost
{
    /// <summary>
    /// The client's part: fills a report with ReportData (the SVI3 start, a device group, a task table and a
    /// signature chart), turns it into the service's JSON and has ReportAgent create the PDF on the report service
    /// at the address and port given, printing the progress and the PDF path.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            // Exit code 2 means a usage error and 1 means no PDF. A missing folder argument
            // defaults to the current directory and a missing name to FV-4711.
            if (args.Length < 2)
            {
                Console.WriteLine("usage: ReportClientHost <service address> <port> [destination folder] [report name]");
                return 2;
            }
            // GetFullPath makes the folder absolute against the current directory; "." becomes the
            // working directory itself.
            string destination = Path.GetFullPath(args.Length > 2 ? args[2] : ".");
            string reportName = args.Length > 3 ? args[3] : "FV-4711";

            var report = new AsyncMultiRequestDTO();
            ReportData.InitDTMSVI3ReportData(ref report);
            // The Init call must leave at least one request in MultiRequests, or the index [0]
            // throws. The groups below are appended after whatever Init put into GroupData.
            List<ReportField> fields = report.MultiRequests[0].GroupData;
            fields.Add(new ReportField { GroupId = 1, GroupType = "3", GroupName = "General Information",
                FieldArray = new List<string> { "Device Tag", "FV-4711", "Device S/N", "0001", "Device ID", "4711" } });
            // The header and the row share GroupId 2 and GroupName. RowContent has one entry per
            // column of TableHeaders, five in each.
            fields.Add(new ReportField { GroupId = 2, GroupType = "TableHeader", GroupName = "Task Execution Summary",
                TableHeaders = new List<string> { "Task", "Start Time", "End Time", "Duration (s)", "Status" } });
            fields.Add(new ReportField { GroupId = 2, GroupType = "TableRow", GroupName = "Task Execution Summary",
                RowContent = new List<string> { "Standard Signature", "6/4/2025 1:33:50 PM", "6/4/2025 1:38:40 PM", "290", "Succeeded" } });

            // Points holds each run's pairs flat in one '|'-separated string, five pairs per run
            // here.
            var up = new ChartSeriesData { AxisX = "X1", AxisY = "Y1", SeriesName = "Last Run_Up", Points = "3.0|0|5.0|10|9.2|50|13.4|90|14.5|100" };
            var down = new ChartSeriesData { AxisX = "X1", AxisY = "Y1", SeriesName = "Last Run_Down", Points = "13.9|100|12.6|90|8.4|50|4.2|10|2.8|0" };
            var series = new List<ChartSeriesData> { up, down };
            // SetSeriesColor receives the list by ref and sets the colors before the series go
            // into the chart group.
            ReportData.SetSeriesColor(ref series);
            var axis = new ChartAxisNames { AxisX1Name = "Pressure(psi)", AxisY1Name = "Position(%)", AxisX2Name = "", AxisY2Name = "" };
            // The ranges are given as strings, minimum first, for the X axis and then for the Y
            // axis.
            ReportData.SetAxisRange(new[] { "3.0", "14.5" }, new[] { "0", "100" }, "Extended Act. Signature", ref axis);
            fields.Add(new ReportField { GroupId = 3, GroupType = "Chart", GroupName = "Standard Actuator Signature", Axis = axis, SeriesData = series });

            // ConvertReportData serializes the whole request, so it must come after the last group
            // has been added.
            string json = new ReportData().ConvertReportData(report);
            Console.WriteLine("Report {0} ({1}): {2} groups, {3} bytes of JSON", report.ReportId, report.PageFooter, fields.Count, json.Length);

            var agent = new ReportAgent();
            agent.OnProgress += (sender, e) => Console.WriteLine("  {0,3}% {1}", e.Progress, e.Message);
            // CreateReport returns the path it wrote to; success is judged by whether that file
            // exists.
            string pdf = agent.CreateReport(json, destination, reportName, args[0], args[1]);
            Console.WriteLine("PDF: {0} ({1})", pdf, File.Exists(pdf) ? new FileInfo(pdf).Length + " bytes" : "not written");
            return File.Exists(pdf) ? 0 : 1;
        }
    }
}
