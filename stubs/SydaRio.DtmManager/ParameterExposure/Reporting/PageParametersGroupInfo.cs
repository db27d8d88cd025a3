// Stand-in for SydaRio.DtmManager.ParameterExposure.Reporting.PageParametersGroupInfo of the outside DTM framework: one
// section of a report: a labelled list of parameter ids laid out like a page of the user interface.

using System.Collections.Generic;
using SydaRio.DtmManager.Globalization;

namespace SydaRio.DtmManager.ParameterExposure.Reporting
{
    public class PageParametersGroupInfo
    {
        public PageParametersGroupInfo(TextToken label, IEnumerable<string> parameterIds)
        {
            Label = label;
            ParameterIds = new List<string>(parameterIds);
        }

        public TextToken Label { get; private set; }

        public IList<string> ParameterIds { get; private set; }
    }
}
