/*
 * Renders a report class chosen by name into a single PDF held in a memory stream. CreatePDF scans
 * the executing assembly for the class whose simple name equals reportName, and for fifteen
 * sub-report classes with fixed names. It then builds one instance of the named class per entry of
 * an AsyncMultiRequestDTO, translating the entry and handing it the sub-report types before
 * rendering. Pages of every later report are appended to the first report, which is exported as
 * PDF. Lookup and rendering failures are logged through ReportError, which returns null in place
 * of a stream.
 */
using DevExpress.XtraReports.UI;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ValveReportLibs.Auth;
using ValveReportLibs.EntityRequest;
using ValveReportLibs.Localization;
using ValveReportLibs.ReportTemplates;
using ValveReportLibs.Utils;

namespace ValveReportLibs
{
    /// <summary>
    /// Keeps no per-call state; everything CreatePDF builds lives in local variables.
    /// </summary>
    public class ValveReport : IValveReport
    {

        private readonly IConfiguration _config;
        private readonly ICurrentUser _currentUser;
        /// <summary>
        /// The log category is BaseReport, not this class; ReportError is its only use here.
        /// </summary>
        private readonly ILogger<BaseReport> _logger;
        public ValveReport(IConfiguration config, ILogger<BaseReport> logger, ICurrentUser currentUser) {
            _config = config;
            _logger = logger;
            _currentUser = currentUser;
        }

      
     
        /// <summary>
        /// reportName is compared to Type.Name with ordinal, case-sensitive equality and no
        /// namespace. requestObject must be an AsyncMultiRequestDTO with at least one entry,
        /// otherwise the result is null. Callers must expect null on failure and must dispose the
        /// returned stream.
        /// </summary>
        public System.IO.MemoryStream CreatePDF(string reportName, object requestObject)
        {
            // Only this library's own assembly is searched, so the report and sub-report classes
            // must be compiled into it.
            Type[] types = Assembly.GetExecutingAssembly().GetTypes();
            string errorMsg;
            Type? geneType = null;
            Type? geneTypeGroup3SubReport = null;
            Type? geneTypeGroup2SubReport = null;
            Type? geneTypeGroup1SubReport = null;
            Type? geneTypeGroup4SubReport = null;
            Type? geneTypeGroupChartSubReport = null;
            Type? geneTypeGroupTimeChartSubReport = null;
            Type? geneTypeGroupOvdKpiChartSubReport = null;
            Type? geneTypeGroupPageBreakSubReport = null;
            Type? geneTypeGroupTabHeaderSubReport = null;
            Type? geneTypeGroupTabRowSubReport = null;
            Type? geneTypeGroupSeqParamSubReport =null;
            Type? geneTypeGroupConfig2SubReport = null;
            Type? geneTypeGroupConfig3SubReport = null;
            Type? geneTypeGroupConfigIVSubReport = null;
            Type? geneTypeGroupConfig4SubReport = null;

            // Each type fills at most one slot. When two classes share a matched name, the one
            // later in GetTypes order replaces the earlier one, unless the scan has already
            // stopped.
            foreach (Type type in types)
            {
                // Because this check comes first, passing a sub-report name such as
                // "Group3SubReport" fills geneType and leaves that sub-report slot empty, which
                // ends in the template error below.
                if (type.IsClass && reportName == type.Name)
                {
                    geneType = type;
                }
                else if (type.IsClass && "Group3SubReport" == type.Name)
                {
                    geneTypeGroup3SubReport = type;
                }
                else if (type.IsClass && "Group2SubReport" == type.Name)
                {
                    geneTypeGroup2SubReport = type;
                }
                else if (type.IsClass && "Group1SubReport" == type.Name)
                {
                    geneTypeGroup1SubReport = type;
                }
                else if (type.IsClass && "Group4SubReport" == type.Name)
                {
                    geneTypeGroup4SubReport = type;
                }
                else if (type.IsClass && "GroupChartSubReport" == type.Name)
                {
                    geneTypeGroupChartSubReport = type;
                }
                else if (type.IsClass && "GroupTimeChartSubReport" == type.Name)
                {
                    geneTypeGroupTimeChartSubReport = type;
                }
                else if (type.IsClass && "GroupOvdKpiChartSubReport" == type.Name)
                {
                    geneTypeGroupOvdKpiChartSubReport = type;
                }
                else if (type.IsClass && "GroupPageBreakSubReport" == type.Name)
                {
                    geneTypeGroupPageBreakSubReport = type;
                }
                else if (type.IsClass && "GroupTabHeaderSubReport" == type.Name)
                {
                    geneTypeGroupTabHeaderSubReport = type;
                }
                else if (type.IsClass && "GroupTabRowSubReport" == type.Name)
                {
                    geneTypeGroupTabRowSubReport = type;
                }
                else if (type.IsClass && "GroupSeqParamSubReport" == type.Name)
                {
                    geneTypeGroupSeqParamSubReport = type;
                }
                else if (type.IsClass && "GroupConfig2SubReport" == type.Name)
                {
                    geneTypeGroupConfig2SubReport = type;
                }
                else if (type.IsClass && "GroupConfig3SubReport" == type.Name)
                {
                    geneTypeGroupConfig3SubReport = type;
                }
                else if (type.IsClass && "GroupConfigIVSubReport" == type.Name)
                {
                    geneTypeGroupConfigIVSubReport = type;
                }
                else if (type.IsClass && "GroupConfig4SubReport" == type.Name)
                {
                    geneTypeGroupConfig4SubReport = type;
                }


                // Stops scanning once all sixteen slots are filled; when any class is absent, the
                // loop visits every type.
                if (geneType != null && geneTypeGroup3SubReport != null && geneTypeGroup2SubReport != null &&
                    geneTypeGroupChartSubReport != null && geneTypeGroup1SubReport != null &&
                    geneTypeGroup4SubReport != null && geneTypeGroupPageBreakSubReport != null && geneTypeGroupTabHeaderSubReport !=null &&
                    geneTypeGroupTabRowSubReport != null && geneTypeGroupSeqParamSubReport != null && geneTypeGroupConfig2SubReport != null &&
                    geneTypeGroupConfig4SubReport != null &&
                    geneTypeGroupConfig3SubReport != null && geneTypeGroupConfigIVSubReport != null && geneTypeGroupTimeChartSubReport != null
                    && geneTypeGroupOvdKpiChartSubReport != null
                    )
                {
                    break;
                }
            }

            // A missing named report gives the "can not find report" message. A named report that
            // is present with any sub-report missing gives the "not get report template" message.
            // Both are logged by the ReportError call at the bottom.
            if (geneType != null)
            {
                if (geneTypeGroup3SubReport != null && geneTypeGroup2SubReport != null && geneTypeGroupChartSubReport != null &&
                    geneTypeGroup1SubReport != null && geneTypeGroup4SubReport != null && geneTypeGroupPageBreakSubReport != null &&
                    geneTypeGroupTabHeaderSubReport != null &&geneTypeGroupTabRowSubReport != null && geneTypeGroupSeqParamSubReport != null &&
                    geneTypeGroupConfig2SubReport != null &&
                    geneTypeGroupConfig4SubReport != null && geneTypeGroupConfig3SubReport != null && geneTypeGroupConfigIVSubReport != null &&
                    geneTypeGroupTimeChartSubReport != null && geneTypeGroupOvdKpiChartSubReport != null
                )
                {
                    // A request of any other type, a null request, or null or empty MultiRequests
                    // all lead to the bare null return below, which logs nothing.
                    var multiRepReq = requestObject as AsyncMultiRequestDTO;

                    List<MultiRequestDTO> reqs=null;
                    if (multiRepReq != null)
                    {
                        reqs = multiRepReq.MultiRequests;
                    }
                    if (reqs != null && reqs.Count > 0)
                    {
                        List<GroupReport> reportList = new List<GroupReport>();
                        foreach (MultiRequestDTO reqponse in reqs)
                        {
                            // Each entry gets its own Translation, which is disposed once
                            // DoTranslate has run and before the report is created.
                            using (var trans = new  Localization.Translation())
                            {
                                MultiRequestDTO? reqTrans = reqponse;
                                if (reqTrans != null) trans.DoTranslate(ref reqTrans);
                            }

                            // Activator needs a public parameterless constructor; without one it
                            // throws, and that exception is not caught here. An instance that is
                            // not a GroupReport is skipped without any log entry.
                            if (Activator.CreateInstance(geneType) is not XtraReport hxr || hxr is not GroupReport xr) continue;
                            // The request, sub-report types and footer are assigned before
                            // CreateDocument builds the pages, so they are in place while the
                            // report renders.
                            xr._req = reqponse;
                            xr._groupReporttype3 = geneTypeGroup3SubReport;
                            xr._groupReporttype2 = geneTypeGroup2SubReport;
                            xr._groupReporttype1 = geneTypeGroup1SubReport;
                            xr._groupReporttype4 = geneTypeGroup4SubReport;
                            xr._groupReporttypeChart = geneTypeGroupChartSubReport;
                            xr._groupReporttypePageBreak = geneTypeGroupPageBreakSubReport;
                            xr._groupReporttypeTabHeader = geneTypeGroupTabHeaderSubReport;
                            xr._groupReporttypeTabRow = geneTypeGroupTabRowSubReport;
                            xr._groupReporttypeSeqParam = geneTypeGroupSeqParamSubReport;
                            xr._groupReporttypeConfig2 = geneTypeGroupConfig2SubReport;
                            xr._groupReporttypeConfig3 = geneTypeGroupConfig3SubReport;
                            xr._groupReporttypeConfig4 = geneTypeGroupConfig4SubReport;
                            xr._groupReporttypeConfigIV = geneTypeGroupConfigIVSubReport;
                            xr._groupReporttypeTimeChart = geneTypeGroupTimeChartSubReport;
                            xr._groupReporttypeOvdKpiChart = geneTypeGroupOvdKpiChartSubReport;
                            // Every entry gets the footer of the outer request, not a footer of
                            // its own.
                            xr._pageFooter = multiRepReq?.PageFooter;
                            // A failure in any entry stops the whole call: the error is logged,
                            // null is returned and reports already rendered are discarded.
                            try
                            {
                                xr.CreateDocument();
                            }
                            catch (System.InvalidOperationException ex)
                            {
                                errorMsg ="Get InvalidOperationException msg:"+ ex.Message;
                                
                                return ReportError(errorMsg);
                            } catch (Exception ex)
                            {
                                errorMsg = "Get InvalidOperationException msg:" + ex.Message;
                                return ReportError(errorMsg);
                            }
                            reportList.Add(xr);
                        }

                        // Worked example: entries rendering 2, 3 and 1 pages leave the first
                        // report with 6 pages in request order. With a single report, nothing is
                        // appended.
                        GroupReport? resultRep = null;
                        if (reportList.Count > 0)
                        {
                            resultRep = reportList[0];
                        }

                        if (reportList.Count >= 2 && resultRep != null)
                        {
                            for (int i = 1; i < reportList.Count; i++)
                            {
                                var idxRep = reportList[i];
                                for (int j = 0; j < idxRep.Pages.Count; j++)
                                {
                                    resultRep.Pages.Add(idxRep.Pages[j]);
                                }
                            }
                            // Numbers pages across the merged set, so in the example the last page
                            // reads 6 instead of restarting at 1.
                            resultRep.PrintingSystem.ContinuousPageNumbering = true;
                        }

                        // When every entry was skipped, resultRep is null and export is skipped,
                        // so an empty stream is returned rather than null.
                        MemoryStream reportStream = new System.IO.MemoryStream();
                        {
                            try {
                                if(resultRep!=null)resultRep.ExportToPdf(reportStream);
                                // The stream is left open and handed to the caller, which
                                // owns it from here on.
                                return reportStream; 
                            }
                            catch (System.InvalidOperationException ex) {
                                errorMsg = "Get InvalidOperationException msg:" + ex.Message;
                                return ReportError(errorMsg);
                            }
                            catch (Exception ex) {
                                errorMsg = "Get InvalidOperationException msg:" + ex.Message;
                                return ReportError(errorMsg);
                            }

                        }

                    }
                    else
                    {
                        // No usable entries: returns null directly, bypassing ReportError, so
                        // nothing is logged.
                        return null;
                    }
                }
                else
                {
                    errorMsg = reportName + " not get report template";
                }
            }
            else
            {
                errorMsg = "can not find report' " + reportName + " ' ,please check report name";
            }

            // Logs whichever lookup message was set above; only the two not-found branches reach
            // this line.
            return ReportError(errorMsg);

        }

        /// <summary>
        /// Logs a non-empty message at error level and always returns null, so callers can return
        /// its result directly as the failed stream.
        /// </summary>
        private System.IO.MemoryStream ReportError(string errorMsg)
        {
            if (!string.IsNullOrEmpty(errorMsg))
            {
                _logger.LogError(errorMsg);
            }

            return null;
        }
    }
}
