using System.Collections.Generic;
using DataAnalysisModule;

namespace SytaNix
{
    /// <summary>
    /// The result table of standard or extended signature entries, titled by the test name.
    /// </summary>
    public class SigTestResultForm : TestResultForm
    {
        public SigTestResultForm(string title, List<SignatureResultEntry> entries)
            : base(title, entries)
        {
        }
    }
}
