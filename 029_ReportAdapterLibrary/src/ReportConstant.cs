/*
 * Shared string constants for report content: task names and outcomes, report titles and type,
 * trend-type labels, group type tags, sequencer section names and diagnostic plot names.
 */
namespace ReportAdapterLibrary
{
    /// <summary>
    /// Every member is const, so values are copied into calling assemblies at compile time and a
    /// change here takes effect there only after those callers are rebuilt.
    /// </summary>
    public class ReportConstant
    {
        // task status
        public const string TASK_STATUS_SUCCEEDED = "Succeeded";
        public const string TASK_STATUS_FAILED = "Failed";

        // task name
        public const string TASK_NAME_RUN_STEP_TEST = "Run Step Test";
        /// <summary>
        /// Task names are readable text with spaces; TASK_NAME_EXTENDED_SIGNATURE_DETAIL_GRAPH is a
        /// separate literal, not that name plus a suffix.
        /// </summary>
        public const string TASK_NAME_EXTENDED_SIGNATURE = "Extended Act. Signature";
        public const string TASK_NAME_EXTENDED_SIGNATURE_DETAIL_GRAPH = "Extended Act.Signature detail graph";
        public const string TASK_NAME_STANDARD_SIGNATURE = "Standard Signature";
        public const string TASK_NAME_RUN_RAMP_TEST = "Run Ramp Test";
        public const string TASK_NAME_CHANGE_MODE = "Change Mode";
        public const string TASK_NAME_AIR_ACTION = "Air Action";
        public const string TASK_NAME_FIND_STOPS = "Find Stops";
        public const string TASK_NAME_AUTO_TUNE = "Auto Tune";
        public const string TASK_NAME_CLEAR_FAULTS = "Clear Faults";
        public const string TASK_NAME_SET_TAG = "Set Tag";
        public const string TASK_NAME_SET_ADDRESS = "Set Address";
        public const string TASK_NAME_SET_AIR_ACTION = "Set Air Action";
        public const string TASK_NAME_RUN_SIGNATURE_TEST = "Run Signature Test";
        public const string TASK_NAME_SET_VALVE_TYPE = "Set Valve Type";

        // OVD KPI trend type
        public const string OVD_KPI_TREND_TYPE = "Historical Trend";
        /// <summary>
        /// Built by constant concatenation at compile time: "Historical Trend" + " 2Y Axis1" gives
        /// "Historical Trend 2Y Axis1".
        /// </summary>
        public const string OVD_KPI_TREND_TYPE_2YAXIS1 = OVD_KPI_TREND_TYPE + " 2Y Axis1";
        public const string OVD_KPI_TREND_TYPE_2YAXIS2  = OVD_KPI_TREND_TYPE + " 2Y Axis2";

        // Sequencer Report Title
        public const string SEQUENCER_REPORT_TITLE = "Sequencer Execution Report";
        public const string SEQUENCER_REPORT_SECOND_TITLE = "";
        public const string SEQUENCER_REPORT_TYPE = "general";

        public const string VALVE_REPORT_TITLE = "Valve Report";
        public const string VALVE_REPORT_SECOND_TITLE = "";

        // Group type
        public const string GROUP_TYPE_1 = "1";
        public const string GROUP_TYPE_2 = "2";
        public const string GROUP_TYPE_3 = "3";
        public const string GROUP_TYPE_4 = "4";

        /// <summary>
        /// Named group types are single tokens without spaces, unlike the display names elsewhere
        /// in this class.
        /// </summary>
        public const string GROUP_TYPE_SEQ_PARAM = "SeqParam";
        public const string GROUP_TYPE_TABLE_HEADER = "TableHeader";
        public const string GROUP_TYPE_TABLE_ROW = "TableRow";
        public const string GROUP_TYPE_CHART = "Chart";
        public const string GROUP_TYPE_TIME_CHART = "TimeChart";
        public const string GROUP_TYPE_OVD_KPI_CHART = "OVDKPIChart";
        public const string GROUP_TYPE_CONFIG2 = "Config2";
        public const string GROUP_TYPE_CONFIG3 = "Config3";
        public const string GROUP_TYPE_CONFIG4 = "Config4";
        public const string GROUP_TYPE_CONFIGIV = "ConfigIV";
        public const string GROUP_TYPE_PAGE_BREAK = "PageBreak";
        public const string GROUP_TYPE_DYNAMIC_TABLE_ROW = "DynamicTableRow";

        // Sequencer group name
        public const string SEQUENCER_GROUP_NAME_REPORT_INFO = "Report Info";
        public const string SEQUENCER_GROUP_NAME_POS_INFO = "Positioner Info";
        public const string SEQUENCER_GROUP_NAME_CONFIGURATION = "Configuration";
        public const string SEQUENCER_GROUP_NAME_TASK_EXEC_SUMMARY = "Task Execution Summary";

        // Diagnostic plots
        public const string DTM_DIAGNOSTIC_STANDARD_ACTUATOR_SIGNATURE = "Standard Actuator Signature";
        public const string DTM_DIAGNOSTIC_EXTENDED_ACTUATOR_SIGNATURE = "Extended Actuator Signature";
        public const string DTM_DIAGNOSTIC_STEP_TEST_INFORMATION = "Step Test Information";
        public const string DTM_DIAGNOSTIC_RAMP_TEST_INFORMATION = "Ramp Test Information";
        public const string DTM_DIAGNOSTIC_SMARTRECOVERY_RAMP_TEST = "SmartRecovery Ramp Test";
    }
}
