// Stand-in for SydaRio.DtmManager.ParameterExposure.Reporting.ReportGroup of the outside DTM framework: a named group of
// reports in the report tree a DTM offers.

using System.Collections.Generic;
using SydaRio.DtmManager.Globalization;

namespace SydaRio.DtmManager.ParameterExposure.Reporting
{
    public class ReportGroup
    {
        public ReportGroup(int id, TextToken name)
        {
            Id = id;
            Name = name;
            Reports = new List<ExecutableReportInfo>();
        }

        public int Id { get; private set; }

        public TextToken Name { get; private set; }

        public IList<ExecutableReportInfo> Reports { get; private set; }
    }
}
