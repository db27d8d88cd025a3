// Stand-in for GrapeCity ActiveReports (GrapeCity.ActiveReports.Document.Section), outside code not served by any registry.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace GrapeCity.ActiveReports.Document.Section
{
    /// <summary>The pages of a document; AddRange appends another document's pages after them.</summary>
    public class PagesCollection : Collection<Page>
    {
        public void AddRange(IEnumerable<Page> pages)
        {
            foreach (var page in new List<Page>(pages))
                Add(page);
        }
    }
}
