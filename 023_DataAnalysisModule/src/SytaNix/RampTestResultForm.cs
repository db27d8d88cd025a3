using System.Collections.Generic;
using DataAnalysisModule;

namespace SytaNix
{
    /// <summary>
    /// The result table of the rampTest entries.
    /// </summary>
    public class RampTestResultForm : TestResultForm
    {
        public RampTestResultForm(List<SignatureResultEntry> entries)
            : base(ViewDiagResultConst.rampTest, entries)
        {
        }
    }
}
