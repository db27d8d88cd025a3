using Fdt.Dtm.CommonComponent.Infrastructure.DtmOperations;
using Fdt.Dtm.Reporting;
using SydaRio.DtmManager;
using SydaRio.DtmManager.FdtIntegration;
using SydaRio.DtmManager.Parameter;
using SydaRio.DtmManager.ParameterExposure.Reporting;
using System;
using Fdt;
using ApplicationException = Fdt.Exceptions.ApplicationException;
using IApplicationExceptionModel = Fdt.Exceptions.IApplicationExceptionModel;

namespace Solreria.LordaRia.Dtm.ParameterExposure
{
    // Summary:
    //     Base implementation of the DTM reporting.
    public partial class Reporting : ReportingBase
    {

        #region protected functions  

        /// <summary>
        /// Report generation runs synchronously, so GenerateReport completes before the operation
        /// is returned to the caller.
        /// </summary>
        public Reporting(DeviceModelBase deviceModel) : base(deviceModel, Fdt.Dtm.CommonComponent.Contract.DtmOperations.DtmOperationExecutionType.Synchron)
        {
        }
        /// <summary>
        /// In this function the report must be defined. Use the following code to create a simple report.
        /// <code>
        /// // Create the report
        /// ExecutableReportInfo reportInfo = new ExecutableReportInfo(<proper report id>, <proper report name>, <true if online data are contained, otherwise false>);
        /// reportInfo.LinkedFunctionId = <proper function id>;
        ///
        /// // Add the column information, only needed for tables
        /// reportInfo.AddColumn(<proper column width in percent of the available width>, <column name>);
        ///
        /// // Add the report to the report group
        /// AddExecutableReport(<parent report group, NULL if report is top level report>, <report>);
        ///
        /// // Create buildin report in a child report group
        /// ReportGroup childBuildinReportGroup = GetChildReportGroup(<proper group id>, <proper group name>, true);
        /// // Create a buildin report in the child group
        /// AddBuildinReportInformation(new BuildinReportInfo(<report id>, BuildinReportType.<proper type>), childBuildinReportGroup);
        /// </code>
        /// <note type="implementnotes">A simple report can be generated with this function.
        /// Otherwise override for more advanced scenarios.</note>
        /// </summary>
        protected override void InitializeReportInfo()
        {
            // Only the offline dataset is reported, and containsOnlineData is false to match, so
            // the report needs no device connection.
            CreateExecuteReport(DeviceModel.OfflineDataset, (int)LordaRiaFunctions.OfflineParameters,
                false, (int)LordaRiaReports.OfflineParametersReport);

        }

        /// <summary>
        /// Create execute report
        /// </summary>
        /// <param name="parameterModel">Parameter model</param>
        /// <param name="linkedFunctionId"> Linked function id</param>
        /// <param name="containsOnlineData">Contains online data</param>
        /// <param name="reportId">Report id</param>
        private void CreateExecuteReport(ParameterModelCore parameterModel, int linkedFunctionId, bool containsOnlineData, int reportId)
        {
            // The report gets a working copy of the parameter model, so values read while
            // generating do not touch the live dataset.
            var report = new ExecutableReportInfo(reportId, C("Configuration parameters"), containsOnlineData, parameterModel.CreateWorkingCopy());

            // Links the report to the function id passed in, which ties it to the offline
            // parameters function.
            report.LinkedFunctionId = linkedFunctionId;

            report.DescriptionToken = C("Configuration parameters report");

            // The layout may be null; in that case the report gets no page parameter groups and
            // only the columns below.
            var uiLayout = CreateUiLayout(reportId);

            if (uiLayout != null)
            {
                foreach (var group in uiLayout)
                {
                    // Groups are added in layout order, which sets the order of sections in the
                    // report.
                    report.AddPageParametersGroupInfo(group);
                }
            }

            // Column widths are relative weights: 2, 17 and 3 give a total of 22, so Value takes
            // about 77 percent of the width.
            report.AddColumn(2, T("Parameter"));
            report.AddColumn(17, T("Value"));
            report.AddColumn(3, T("Unit"));

            // A null parent group makes this a top-level report.
            AddExecutableReport(null, report);
        }

        /// <summary>
        /// Create parameter property mapper
        /// </summary>
        /// <returns>Parameter property mapper</returns>
        protected override IParameterPropertyMapper CreateParameterPropertyMapper()
        {
            // The mapper uses the device model's resources and current culture, so parameter
            // labels and values follow the device model's language.
            return new DefaultParameterPropertyMapper(DeviceModel.ResourceProvider, DeviceModel.CurrentCulture);
        }

        protected override void GenerateReport(ManualDtmOperation<string> operation,
            int reportId,
            System.Uri directoryPath,
            DtmOperationCancellationToken cancel,
            ProgressCallback progress,
            object asyncState)
        {

            // Passes straight to the base class and adds no behaviour of its own.
            base.GenerateReport(operation, reportId, directoryPath, cancel, progress, asyncState);
        }

        #endregion
    }
}
