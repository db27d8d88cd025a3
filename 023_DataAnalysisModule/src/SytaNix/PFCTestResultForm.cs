using System.Collections.Generic;
using DataAnalysisModule;

namespace SytaNix
{
    /// <summary>
    /// The result table of the PFCTest entries.
    /// </summary>
    public class PFCTestResultForm : TestResultForm
    {
        public PFCTestResultForm(List<SignatureResultEntry> entries)
            : base(ViewDiagResultConst.PFCTest, entries)
        {
        }
    }
}
