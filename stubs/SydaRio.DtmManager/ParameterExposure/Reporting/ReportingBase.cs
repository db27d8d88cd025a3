// Stand-in for SydaRio.DtmManager.ParameterExposure.Reporting.ReportingBase of the outside DTM framework: the base of the
// reports of a DTM. A derived class lists its reports in InitializeReportInfo; generating a report
// writes it as an HTML table (one row a parameter: label, value, unit) into the given folder and
// ends with the file's path.

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Fdt;
using Fdt.Dtm.CommonComponent.Contract.DtmOperations;
using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using SydaRio.DtmManager.FdtIntegration;
using SydaRio.DtmManager.Globalization;
using SydaRio.DtmManager.Parameter.Interfaces;
using SydaRio.DtmManager.Parameter.Interfaces.Base;

namespace SydaRio.DtmManager.ParameterExposure.Reporting
{
    public abstract class ReportingBase
    {
        private readonly DtmOperationExecutionType _executionType;
        private readonly List<ExecutableReportInfo> _reports = new List<ExecutableReportInfo>();
        private bool _initialized;

        protected ReportingBase(DeviceModelBase deviceModel, DtmOperationExecutionType executionType)
        {
            DeviceModel = deviceModel;
            _executionType = executionType;
        }

        protected DeviceModelBase DeviceModel { get; private set; }

        public IEnumerable<ExecutableReportInfo> ExecutableReports
        {
            get
            {
                if (!_initialized)
                {
                    _initialized = true;
                    InitializeReportInfo();
                }

                return _reports;
            }
        }

        public ManualDtmOperation<string> BeginGenerateReport(int reportId, Uri directoryPath, ProgressCallback progress, object asyncState)
        {
            return OperationRunner.Run(DeviceModel.DtmComponent.DtmOperation, _executionType, new ManualDtmOperation<string>(asyncState),
                                       op => GenerateReport(op, reportId, directoryPath, op.CancellationToken, progress ?? ((info, state) => { }), asyncState));
        }

        protected abstract void InitializeReportInfo();

        protected virtual IParameterPropertyMapper CreateParameterPropertyMapper()
        {
            return new DefaultParameterPropertyMapper(DeviceModel.ResourceProvider, DeviceModel.CurrentCulture);
        }

        /// <summary>The sections of a report; none by default, so the report lists all parameters.</summary>
        protected virtual IEnumerable<PageParametersGroupInfo> CreateUiLayout(int reportId)
        {
            return null;
        }

        protected void AddExecutableReport(ReportGroup parentGroup, ExecutableReportInfo report)
        {
            _reports.Add(report);
        }

        protected static TextToken T(string token)
        {
            return new TextToken(token, false);
        }

        protected static TextToken C(string text)
        {
            return new TextToken(text, true);
        }

        protected virtual void GenerateReport(ManualDtmOperation<string> operation, int reportId, Uri directoryPath,
                                              DtmOperationCancellationToken cancel, ProgressCallback progress, object asyncState)
        {
            ExecutableReportInfo report = ExecutableReports.FirstOrDefault(candidate => candidate.ReportId == reportId);
            if (report == null)
            {
                operation.SetException(new ArgumentException("Unknown report id: " + reportId, "reportId"));
                return;
            }

            IParameterPropertyMapper mapper = CreateParameterPropertyMapper();
            ResourceProvider resources = DeviceModel.ResourceProvider;
            var html = new StringBuilder();
            html.Append("<html><body>");
            html.AppendFormat("<h1>{0}</h1>", Encode(resources.TranslateToken(report.Name)));
            if (report.DescriptionToken != null)
            {
                html.AppendFormat("<p>{0}</p>", Encode(resources.TranslateToken(report.DescriptionToken)));
            }

            var sections = report.PageParametersGroups.Count > 0
                ? report.PageParametersGroups.Select(group => new KeyValuePair<TextToken, IEnumerable<IParameter>>(
                    group.Label, group.ParameterIds.Select(id => report.ParameterModel.GetParameter(id)).Where(parameter => parameter != null)))
                : new[] { new KeyValuePair<TextToken, IEnumerable<IParameter>>(report.ParameterModel.DefaultParameterGroup.Label, report.ParameterModel.Parameters) };

            int totalWidth = Math.Max(1, report.Columns.Sum(column => column.Key));
            foreach (var section in sections)
            {
                if (cancel.IsCancellationRequested)
                {
                    operation.SetCancelled("Report generation cancelled.");
                    return;
                }

                if (section.Key != null)
                {
                    html.AppendFormat("<h2>{0}</h2>", Encode(resources.TranslateToken(section.Key)));
                }

                html.Append("<table><tr>");
                foreach (var column in report.Columns)
                {
                    html.AppendFormat("<th style=\"width:{0}%\">{1}</th>", 100 * column.Key / totalWidth, Encode(resources.TranslateToken(column.Value)));
                }

                html.Append("</tr>");
                foreach (IParameter parameter in section.Value)
                {
                    var properties = parameter as IBaseProperties;
                    if (properties != null && !properties.Visible)
                    {
                        continue;
                    }

                    html.AppendFormat("<tr><td>{0}</td><td>{1}</td><td>{2}</td></tr>",
                                      Encode(mapper.GetLabel(parameter)), Encode(mapper.GetValue(parameter)), Encode(mapper.GetUnit(parameter)));
                }

                html.Append("</table>");
            }

            html.Append("</body></html>");
            string path = Path.Combine(directoryPath.LocalPath, string.Format("Report_{0}.html", reportId));
            File.WriteAllText(path, html.ToString(), Encoding.UTF8);
            progress(new ProgressInfo(100), asyncState);
            operation.SetResult(path);
        }

        private static string Encode(string text)
        {
            return WebUtility.HtmlEncode(text ?? string.Empty);
        }
    }
}
