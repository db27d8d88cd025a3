using System.Collections.Generic;
using DataAnalysisModule;

namespace SytaNix
{
    /// <summary>
    /// The result table of the stepTest entries.
    /// </summary>
    public class StepTestResultForm : TestResultForm
    {
        public StepTestResultForm(List<SignatureResultEntry> entries)
            : base(ViewDiagResultConst.stepTest, entries)
        {
        }
    }
}
