// Stand-in for Fdt.Dtm.Ui.ParametersSummaryStateChangedHandler of the FDT 2 standard: raised when
// the summed-up parameter validity changes.
using System;

namespace Fdt.Dtm.Ui
{
    public delegate void ParametersSummaryStateChangedHandler(Object sender, ParametersSummaryState state);
}
