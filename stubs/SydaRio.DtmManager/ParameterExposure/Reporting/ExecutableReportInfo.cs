// Stand-in for SydaRio.DtmManager.ParameterExposure.Reporting.ExecutableReportInfo of the outside DTM framework: a report
// the DTM can generate: id, name, description, the parameter model it shows, its columns and its
// sections.

using System.Collections.Generic;
using SydaRio.DtmManager.Globalization;
using SydaRio.DtmManager.Parameter;

namespace SydaRio.DtmManager.ParameterExposure.Reporting
{
    public class ExecutableReportInfo
    {
        private readonly List<KeyValuePair<int, TextToken>> _columns = new List<KeyValuePair<int, TextToken>>();
        private readonly List<PageParametersGroupInfo> _pageParametersGroups = new List<PageParametersGroupInfo>();

        public ExecutableReportInfo(int reportId, TextToken name, bool containsOnlineData, ParameterModelCore parameterModel)
        {
            ReportId = reportId;
            Name = name;
            ParameterModel = parameterModel;
        }

        public int ReportId { get; private set; }

        public TextToken Name { get; private set; }

        public ParameterModelCore ParameterModel { get; private set; }

        public int LinkedFunctionId { get; set; }

        public TextToken DescriptionToken { get; set; }

        /// <summary>Column width weights with their headers, in the order added.</summary>
        public IList<KeyValuePair<int, TextToken>> Columns
        {
            get { return _columns; }
        }

        public IList<PageParametersGroupInfo> PageParametersGroups
        {
            get { return _pageParametersGroups; }
        }

        public void AddColumn(int width, TextToken header)
        {
            _columns.Add(new KeyValuePair<int, TextToken>(width, header));
        }

        public void AddPageParametersGroupInfo(PageParametersGroupInfo group)
        {
            _pageParametersGroups.Add(group);
        }
    }
}
