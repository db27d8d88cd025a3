/*
 * Prints task execution results grouped by task and info, passing each task's status into a nested
 * status report: a hidden label captures the status text, and the subreport handler forwards it as
 * the subStatus parameter.
 */
using System.ComponentModel;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace ValveReportLibs.ReportTemplates
{
    /// <summary>
    /// The task execution result query report
    /// </summary>
    public partial class TaskExecutionResultReport : XtraReport
    {
        /// <summary>
        /// Last status text read by the hidden label; the subreport handler reads it afterwards.
        /// </summary>
        private string _taskExeStatus;

        public TaskExecutionResultReport()
        {
            InitializeComponent();
        }

        private void TaskExecutionResultReport_BeforePrint(object sender, CancelEventArgs e)
        {
        }

        private void xrSubreport1_BeforePrint(object sender, CancelEventArgs e)
        {
            var subReport = ((XRSubreport)sender).ReportSource;
            // Clearing first keeps exactly one subStatus parameter each time the subreport prints.
            subReport.Parameters.Clear();
            subReport.Parameters.Add(new DevExpress.XtraReports.Parameters.Parameter
                { Name = "subStatus", Value = _taskExeStatus });
        }

        private void xrLabel3_BeforePrint(object sender, CancelEventArgs e)
        {
            _taskExeStatus = ((XRLabel)sender).Text;
        }
    }
}
