// Stand-in for SydaRio.DtmManager.ParameterExposure.Reporting.ReportGroup of the outside DTM framework: a named group of
// reports in the report tree a DTM offers. The project's files only pass none (null) as a report's
// group, so no member is defined here.

namespace SydaRio.DtmManager.ParameterExposure.Reporting
{
    public class ReportGroup
    {
    }
}
