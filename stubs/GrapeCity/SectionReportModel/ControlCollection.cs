// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.SectionReportModel), outside code not served by any registry.
using System.Collections.ObjectModel;

namespace GrapeCity.ActiveReports.SectionReportModel
{
    /// <summary>The controls of one section, in the order they were added.</summary>
    public class ControlCollection : Collection<ARControl>
    {
        public void AddRange(ARControl[] controls)
        {
            foreach (var control in controls)
                Add(control);
        }
    }
}
